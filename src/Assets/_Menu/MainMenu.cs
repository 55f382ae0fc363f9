/*
 * Draws the whole main menu every OnGUI pass. Four bool flags (PlayButton, ScoreboardButton,
 * CreditsButton, HowToPlayButton) choose what appears: with all four false the main page shows,
 * Play toggles a difficulty list beside the menu, and the other three replace the menu with a page
 * whose back button clears the flag. Picking a difficulty sets one static GameD flag and loads
 * that level's scene; the per-level result scenes reset or set the same flag. Escape raises
 * ExitVar, which greys out everything drawn before the quit dialog, and the dialog is drawn last
 * with controls enabled again.
 */
using UnityEngine;

[System.Serializable]
public class MainMenu : MonoBehaviour
{
	
	//Colors and fonts
	
	public GUIStyle ButtonStyle;
	
	public GUIStyle DifficultyBar;
	
	public GUIStyle DifficultyText;

	public GUIStyle HighScoreStyle;

	public GUIStyle FullVersionStyle;
	
	public GUIStyle FullVersionTextStyle;
	
	public GUIStyle TextHeaderStyle;
	
	public GUIStyle TextStyle;
	
	public GUIStyle PlayPlusMinStyle;

	public GUIStyle ScoreboardPageStyle;

	public bool PlayButton = false;
	
	public bool ScoreboardButton = false;
	
	public bool CreditsButton = false;

	public bool HowToPlayButton = false;
		
	public GUIStyle FacebookStyle;
	
	public GUIStyle GoogleStyle;

	public GUIStyle TwitterStyle;

	public GUIStyle LinkedInStyle;

	public bool ExitVar;

	public GUIStyle ExitButtonStyle;

	public GUIStyle ExitLabelStyle;

	public Texture ExitBackgroundTex;

	/// <summary>
	/// Static, so the flags outlive scene loads and can be read by other scenes; at most one is set
	/// by a click here before the level loads.
	/// </summary>
	public static bool GameD1;

	public static bool GameD2;

	public static bool GameD3;

	public static bool GameD4;

	public static bool GameD5;

	/// <summary>
	/// Seconds for the hint arrows to fade from clear to opaque. It divides the PingPong result, so
	/// it must be above zero.
	/// </summary>
	public float Duration = 1.0f;

	
	//Textures

	public Texture HTPArrows;
	
	public Texture NumberBorderTex;
	
	public Texture TimerTex;
	
	/// <summary>
	/// Clears the page, dialog and difficulty flags each time the menu scene starts. This is needed
	/// for the statics, which otherwise keep the value set before the last level load.
	/// </summary>
	public void Start () 
	{
		PlayButton = false;
		HowToPlayButton = false;
		CreditsButton = false;
		ExitVar = false;
		GameD1 = false;
		GameD2 = false;
		GameD3 = false;
		GameD4 = false;
		GameD5 = false;
	}

	public virtual void OnGUI () 
	{
		// From here until GUI.enabled is restored near the end, every control is greyed and
		// ignores input, so only the quit dialog can be used.
		if (ExitVar == true)
			GUI.enabled = false;
		
		if (GUI.Button (new Rect (100, 1720, 150, 150), "", FacebookStyle))
			Application.OpenURL ("http://facebook.com/synefen");
		
		if (GUI.Button (new Rect (343.3f, 1720, 150, 150), "", GoogleStyle))
			Application.OpenURL ("https://plus.google.com/100000000000000000000?hl=nl");
		
		if (GUI.Button (new Rect (586.6f, 1720, 150, 150), "", TwitterStyle))
			Application.OpenURL ("https://twitter.com/SyneFen");
		
		if (GUI.Button (new Rect (830, 1720, 150, 150), "", LinkedInStyle))
			Application.OpenURL ("http://nl.linkedin.com/in/iliasvalrafen");
		
		if (HowToPlayButton == false && CreditsButton == false && ScoreboardButton == false)			
		{
			GUI.Label (new Rect (100, 1660, 880, 25), "BUY THE FULL VERSION NOW, IT IS ADS FREE", FullVersionTextStyle);
			
			if (GUI.Button (new Rect (100, 1450, 880, 200), "FULL VERSION", FullVersionStyle))	
				Application.OpenURL ("market://details?id=com.synefen.trainyourbrainpro");
		}
		
		// Toggles rather than sets, so a second press hides the difficulty list and switches the
		// header label from "-" back to "+".
		if (HowToPlayButton == false && CreditsButton == false && ScoreboardButton == false)
		{
			if (GUI.Button (new Rect (100, 200, 880, 200), "PLAY", ButtonStyle))
				PlayButton = !PlayButton;
		}			
		
		// Credits and Scoreboard cannot be open here, because their buttons are drawn only while
		// PlayButton is false.
		if (HowToPlayButton == false && PlayButton == true)
		{
			if (GUI.Button (new Rect (100, 455, 880, 125), "VERY EASY", DifficultyBar))
			{
				GameD1 = true;
				Application.LoadLevel ("D1_VeryEasy");
			}
			
			// Drawn over the same rectangle as the button, and after it, so the number count
			// appears on top of the difficulty name.
			GUI.Label (new Rect (100, 455, 880, 125), "4 NUMBERS", DifficultyText);
			
			if (GUI.Button (new Rect (100, 600, 880, 125), "EASY", DifficultyBar))
			{
				GameD2 = true;
				Application.LoadLevel ("D2_Easy");
			}
			
			GUI.Label (new Rect (100, 600, 880, 125), "5 NUMBERS", DifficultyText);
			
			if (GUI.Button (new Rect (100, 745, 880, 125), "MEDIUM", DifficultyBar))
			{
				GameD3 = true;
				Application.LoadLevel ("D3_Medium");
			}
			
			GUI.Label (new Rect (100, 745, 880, 125), "6 NUMBERS", DifficultyText);
			
			if (GUI.Button (new Rect (100, 890, 880, 125), "HARD", DifficultyBar))
			{
				GameD4 = true;
				Application.LoadLevel ("D4_Hard");
			}
			
			GUI.Label (new Rect (100, 890, 880, 125), "7 NUMBERS", DifficultyText);
			
			if (GUI.Button (new Rect (100, 1035, 880, 125), "INSANE", DifficultyBar))
			{
				GameD5 = true;
				Application.LoadLevel ("D5_Insane");
			}
			
			GUI.Label (new Rect (100, 1035, 880, 125), "8 NUMBERS", DifficultyText);
		}
		
		if (ScoreboardButton == true)
		{
			GUI.Label (new Rect (100, 200, 880, 50), "SCOREBOARD", TextHeaderStyle);

			// GetInt returns 0 for a key that was never saved, so levels not yet scored show 0.
			GUI.Label (new Rect (100, 300, 880, 200), "VERY EASY\n" + PlayerPrefs.GetInt ("ScoreLvl1"), ScoreboardPageStyle);

			GUI.Label (new Rect (100, 500, 880, 200), "EASY\n" + PlayerPrefs.GetInt ("ScoreLvl2"), ScoreboardPageStyle);

			GUI.Label (new Rect (100, 700, 880, 200), "MEDIUM\n" + PlayerPrefs.GetInt ("ScoreLvl3"), ScoreboardPageStyle);

			GUI.Label (new Rect (100, 900, 880, 200), "HARD\n" + PlayerPrefs.GetInt ("ScoreLvl4"), ScoreboardPageStyle);

			GUI.Label (new Rect (100, 1100, 880, 200), "INSANE\n" + PlayerPrefs.GetInt ("ScoreLvl5"), ScoreboardPageStyle);
			
			if (GUI.Button (new Rect (100, 1450, 880, 200), "BACK TO MENU", ButtonStyle))
				ScoreboardButton = false;
		}
		
		if (CreditsButton == true)
		{
			GUI.Label (new Rect (100, 200, 880, 50), "CREDITS", TextHeaderStyle);
			
			GUI.Label (new Rect (100, 300, 880, 1020), "TRAIN YOUR BRAIN IS A\nSYNEFEN PRODUCTION." +
			           "\n\nTHIS IS AN ONE PERSON PROJECT MADE BY MELREZO VALRAFEN.", TextStyle);
			
			if (GUI.Button (new Rect (100, 1450, 880, 200), "BACK TO MENU", ButtonStyle))
				CreditsButton = false;
		}
		
		if (HowToPlayButton == true)
		{

			GUI.Label (new Rect (100, 200, 880, 50), "HOW TO PLAY", TextHeaderStyle);		
			
			GUI.Label (new Rect (100, 300, 880, 200), "YOU WILL SEE A NUMBER COMBINATION", TextStyle);

			GUI.DrawTexture (new Rect (285, 445, 120, 120), NumberBorderTex);
			
			GUI.DrawTexture (new Rect (415, 445, 120, 120), NumberBorderTex);
			
			GUI.DrawTexture (new Rect (545, 445, 120, 120), NumberBorderTex);
			
			GUI.DrawTexture (new Rect (675, 445, 120, 120), NumberBorderTex);
			
			GUI.Label (new Rect (285, 445, 120, 120), "1", TextHeaderStyle);
			
			GUI.Label (new Rect (415, 445, 120, 120), "2", TextHeaderStyle);
			
			GUI.Label (new Rect (545, 445, 120, 120), "3", TextHeaderStyle);
			
			GUI.Label (new Rect (675, 445, 120, 120), "4", TextHeaderStyle);

			GUI.Label (new Rect (100, 625, 880, 200), "AND A 3 SECONDS TIMER", TextStyle);

			GUI.DrawTexture (new Rect (100, 720, 880, 50), TimerTex);

			GUI.Label (new Rect (100, 800, 880, 600), "YOU HAVE TO REMEMBER THE NUMBER COMBINATION BEFORE IT " +
					"DISAPPEARS AFTER THE TIMER IS EMPTY. THEN IT IS UP TO YOU TO WRITE THE SAME NUMBER COMBINATION " +
			           	"AND PRESS THE 'FINISH' BUTTON TO SUBMIT.\n\nPS: TRY NOT TO CHEAT, BECAUSE THIS IS A BRAIN TRAINER!", TextStyle);
			
			if (GUI.Button (new Rect (100, 1450, 880, 200), "BACK TO MENU", ButtonStyle))
				HowToPlayButton = false;
		}
		
		// Main page with the list closed; the "+" header pairs with the "-" header drawn when the
		// list is open.
		if (HowToPlayButton == false && CreditsButton == false && ScoreboardButton == false && PlayButton == false)		
		{
					
			GUI.Label (new Rect (100, 200, 880, 200), "+               +", PlayPlusMinStyle);
			
			if (GUI.Button (new Rect (100, 470, 880, 200), "SCOREBOARD", ButtonStyle))
			ScoreboardButton = true;
			
			if (GUI.Button (new Rect (100, 715, 880, 200), "CREDITS", ButtonStyle))
				CreditsButton = true;
			
			if (GUI.Button (new Rect (100, 960, 880, 200), "HOW TO PLAY", ButtonStyle))
			{
				HowToPlayButton = true;
				// Stores 0 so the blinking hint arrows below stop for good. Until this key is
				// first written, GetInt falls back to 1 and the arrows keep blinking.
				PlayerPrefs.SetInt ("HTPCheck", 0);
			}
			
			if (PlayerPrefs.GetInt ("HTPCheck", 1) != 0)
			{
				// PingPong runs from 0 up to Duration and back, so dividing gives an alpha from 0
				// to 1 and back. With Duration 1 and Time.time 1.5, alpha is 0.5.
				GUI.color = new Color (1, 1, 1, Mathf.PingPong (Time.time, Duration) / Duration);
				
				GUI.DrawTexture (new Rect (0, 960, 1080, 200), HTPArrows);
			}			
		}
		
		if (HowToPlayButton == false && CreditsButton == false && ScoreboardButton == false && PlayButton == true)
		{
	
			GUI.Label (new Rect (100, 200, 880, 200), "-               -", PlayPlusMinStyle);
		
			// With the list open, How To Play moves down to y 1205, below the INSANE bar, which
			// ends at 1160.
			if (GUI.Button (new Rect (100, 1205, 880, 200), "HOW TO PLAY", ButtonStyle))
			{
				HowToPlayButton = true;
				PlayerPrefs.SetInt ("HTPCheck", 0);
			}
			
			if (PlayerPrefs.GetInt ("HTPCheck", 1) != 0)
			{
				GUI.color = new Color (1, 1, 1, Mathf.PingPong (Time.time, Duration) / Duration);
				
				GUI.DrawTexture (new Rect (0, 1205, 1080, 200), HTPArrows);
			}
		}
		
		// Resets the tint so the fading alpha does not carry over to the exit dialog.
		GUI.color = new Color (1, 1, 1);
		
		// Re-enables input before the dialog, otherwise YES and NO would be as dead as everything
		// above.
		if (ExitVar == true)
			GUI.enabled = true;
		
		// Escape opens the quit dialog only from the main or difficulty page; on Scoreboard,
		// Credits and How To Play it is ignored.
		if (HowToPlayButton == false && CreditsButton == false && ScoreboardButton == false)
		{
			if (Input.GetKeyDown (KeyCode.Escape))
				ExitVar = true;
		}
		
		if (ExitVar == true)
		{
			GUI.DrawTexture (new Rect (0, 710, 1080, 500), ExitBackgroundTex);
			
			GUI.Label (new Rect (100, 760, 880, 200), "ARE YOU SURE YOU WANT TO QUIT?", ExitLabelStyle);
			
			if (GUI.Button (new Rect (0, 960, 540, 200), "YES", ExitButtonStyle))
				Application.Quit ();
			
			if (GUI.Button (new Rect (540, 960, 540, 200), "NO", ExitButtonStyle))
			{
				ExitVar = false;				
				GUI.enabled = true;
			}
		}
	}
}
