/*
 * End-of-round prompt for the hard level. Each OnGUI pass shows the saved ScoreLvl4 highscore over
 * a keyboard image. YES clears MainMenu.GameD4 and returns to the main menu; NO sets it and
 * reloads D4_Hard.
 */
using UnityEngine;

[System.Serializable]
public class R4_Hard : MonoBehaviour
{

	//Colors and fonts
	
	public GUIStyle MenuBorderStyle;

	public GUIStyle OpeningStyle;

	public GUIStyle MenuStartNextStyle;

	public GUIStyle HighScoreStyle;

	//Textures

	public Texture Keyboard;

	public virtual void OnGUI () 
	{
		GUI.Box(new Rect(0, 260, 1080, 860), "", MenuBorderStyle);
		// ScoreLvl4 is the key the main menu scoreboard lists as HARD; GetInt gives 0 until it is
		// saved.
		GUI.Label (new Rect (50, 50, 400, 100),  "LEVEL HIGHSCORE : " + PlayerPrefs.GetInt("ScoreLvl4"), HighScoreStyle);
		GUI.DrawTexture (new Rect (0, 1120, 1080, 800), Keyboard);
		GUI.Label (new Rect (50, 310, 980, 760), "DO YOU WANT TO TRY ANOTHER DIFFICULTY?", OpeningStyle);
		
		if (GUI.Button(new Rect(0, 920, 540, 200), "YES", MenuStartNextStyle))
			{
				MainMenu.GameD4 = false;
				Application.LoadLevel ("02_MainMenu");
			}
			if (GUI.Button(new Rect(540, 920, 540, 200), "NO", MenuStartNextStyle))
			{	
				
				MainMenu.GameD4 = true;
				Application.LoadLevel ("D4_Hard");
			}
    }
}
