/*
 * Draws a fixed charge meter on every GUI pass: the border texture, with seven copies of the line
 * texture set inside it.
 */
using UnityEngine;
using System;

[Serializable]
public class Charger : MonoBehaviour
{
	public Texture ChargeBorder;
	public Texture ChargeLine;

	[NonSerialized]
	public static int FirstUse = 0;

	[NonSerialized]
	public static int k = 0;

	void Start()
	{
		
	}
	
	void OnGUI()
	{	
		GUI.DrawTexture(new Rect(725, 25, 305, 100), ChargeBorder);
		
		// The bars are 35 wide and placed 40 apart, so together they span x 740 to 1015, inside
		// the border's span of 725 to 1030.
		GUI.DrawTexture(new Rect(980, 40, 35, 70), ChargeLine);
		GUI.DrawTexture(new Rect(940, 40, 35, 70), ChargeLine);
		GUI.DrawTexture(new Rect(900, 40, 35, 70), ChargeLine);
		GUI.DrawTexture(new Rect(860, 40, 35, 70), ChargeLine);
		GUI.DrawTexture(new Rect(820, 40, 35, 70), ChargeLine);
		GUI.DrawTexture(new Rect(780, 40, 35, 70), ChargeLine);
		GUI.DrawTexture(new Rect(740, 40, 35, 70), ChargeLine);
	}
}
