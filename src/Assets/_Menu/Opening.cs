/*
 * Splash screen: Start asks for full-screen 1080x1920. Each OnGUI pass draws the splash image
 * under an invisible full-screen button that loads the main menu, then adds a blinking touch
 * prompt.
 */
using UnityEngine;

[System.Serializable]
public class Opening : MonoBehaviour
{

	//Colors and fonts
	
	public GUIStyle SpaceStyle;

	public GUIStyle ButtonStyle;

	//Textures

	public Texture OpeningTex;

	public float Duration = 1.0f;
	
	public void Start ()
	{
		Screen.SetResolution (1080, 1920, true);
	}
	
	public virtual void OnGUI ()
	{
		GUI.DrawTexture (new Rect (0, 0, 1080, 1920), OpeningTex);
		
		if (GUI.Button (new Rect (0, 0, 1080, 1920), "", ButtonStyle))
			Application.LoadLevel ("02_MainMenu");
		
		GUI.color = new Color (1, 1, 1, Mathf.PingPong (Time.time, Duration) / Duration);
		GUI.Label (new Rect (0, 1320, 1080, 600), "TOUCH THE SCREEN TO CONTINUE", SpaceStyle);
	}
}
