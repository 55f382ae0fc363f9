/*
 * Runs a digit-memory round. Start picks four random digits, and PLAY or NEXT shows them for three
 * seconds while a timer bar drains. LockBool then hides them and unlocks a keypad, which fills
 * four slots from left to right. DEL clears the last filled slot. FINISH compares the slots with
 * the digits and reloads this scene. The static flags and score survive that reload, so a success
 * or failure overlay appears over a freshly drawn round. MainMenu.GameD1 decides whether the
 * reloaded scene opens on the intro screen instead.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class D1_VeryEasy : MonoBehaviour
{
	public GUIStyle ScoreStyle;
	public GUIStyle HighScoreStyle;
	public GUIStyle KeyboardStyle;
	public GUIStyle LockedStyle;
	public GUIStyle FinishStyle;
	public GUIStyle FinishButtonStyle;
	public GUIStyle MenuStartNextStyle;
	public GUIStyle MenuReplayStyle;
	public GUIStyle NumberStyle;
	public GUIStyle Number1Style;
	public GUIStyle Number2Style;
	public GUIStyle Number3Style;
	public GUIStyle Number4Style;
	public GUIStyle StartStyle;
	public GUIStyle NumberBoxStyle;
	public GUIStyle OpeningStyle;

	/// <summary>
	/// While true, the keypad is drawn disabled under a locked cover. LockBool clears it.
	/// </summary>
	public bool Lock;

	/// <summary>
	/// Static, so it survives Application.LoadLevel. When set, the reloaded scene shows the failure
	/// overlay.
	/// </summary>
	[NonSerialized]
	public static bool PlayMenuD1 = false;

	/// <summary>
	/// Static, so it survives the reload. When set, the reloaded scene shows the success overlay.
	/// </summary>
	[NonSerialized]
	public static bool NextMenuD1 = false;
	public GUIStyle MenuBorderStyle;
	
	/// <summary>
	/// CanPlay draws the player's slots. Visibility draws the target digits in the same four boxes.
	/// LockBool switches from one to the other.
	/// </summary>
	public bool CanPlay;
	public bool Visibility;

	public int Number1;
	public int Number2;
	public int Number3;
	public int Number4;

	/// <summary>
	/// A slot holds -1 while empty, otherwise the digit the player entered.
	/// </summary>
	public int Slot1;
	public int Slot2;
	public int Slot3;
	public int Slot4;

	/// <summary>
	/// True while that slot still accepts a digit.
	/// </summary>
	public bool Slot1B;
	public bool Slot2B;
	public bool Slot3B;
	public bool Slot4B;

	/// <summary>
	/// Marks the most recently filled slot, which is the one DEL clears next. At most one of these
	/// is true after any key press.
	/// </summary>
	public bool Slot1D;
	public bool Slot2D;
	public bool Slot3D;
	public bool Slot4D;

	/// <summary>
	/// Static, so the run's count of correct rounds carries across scene reloads. It is reset to 0
	/// only when leaving for a menu or replaying.
	/// </summary>
	[NonSerialized]
	public static int ScoreD1 = 0;
    
	/// <summary>
	/// The three seconds here match the wait in LockBool, so the bar empties just as the digits are
	/// hidden.
	/// </summary>
	public float TimerFull = 3;
	public float TimerRemaining = 3;
	public Texture2D TimerBorder;
	public Texture2D TimerBar;
	
	public bool BackMenu = false;

	void Start()
	{
		Lock = true;
		
		// Only when the intro screen is due are stale overlay flags from an earlier run cleared.
		// On the reload after FINISH, the flags are left set.
		if (MainMenu.GameD1 == true)
		{
			PlayMenuD1 = false;
			NextMenuD1 = false;
		}
		
		CanPlay = false;
		Visibility = false;

		// The integer overload of Random.Range excludes its upper bound, so each digit is 0 to 9.
		Number1 = UnityEngine.Random.Range(0,10);
		Number2 = UnityEngine.Random.Range(0,10);
		Number3 = UnityEngine.Random.Range(0,10);
		Number4 = UnityEngine.Random.Range(0,10);
		
		Slot1 = -1;
		Slot2 = -1;
		Slot3 = -1;
		Slot4 = -1;

		Slot1B = true;
		Slot2B = true;
		Slot3B = true;
		Slot4B = true;

		Slot1D = false;
		Slot2D = false;
		Slot3D = false;
		Slot4D = false;
		
		BackMenu = false;
	}
	
	void Update()
	{
	    // TimerRemaining stops being reduced once it reaches zero or below. PLAY and NEXT set it
	    // back to 3.
	    if (TimerRemaining > 0) TimerRemaining -= Time.deltaTime;
	}
	
	void OnGUI()
	{
		GUI.Label(new Rect(0, 260, 1080, 100), "SCORE", ScoreStyle);
		GUI.Label(new Rect(0, 360, 1080, 100), ""+ ScoreD1, ScoreStyle);
		
		// PlayerPrefs.GetInt returns 0 when the key has never been saved.
		GUI.Label(new Rect(50, 50, 400, 100), "LEVEL HIGHSCORE : " + PlayerPrefs.GetInt("ScoreLvl1"), HighScoreStyle);

		// The timer is drawn only during a round, not while the intro or a result overlay is up.
		if (!MainMenu.GameD1 && !PlayMenuD1 && !NextMenuD1)
		{
			GUI.DrawTexture(new Rect(25, 575, 1030, 50), TimerBorder);
			// The width scales with the time left. For example, 1.5 of 3 seconds left gives 1020 *
			// 1.5 / 3 = 510 pixels.
			GUI.DrawTexture(new Rect(30, 575, 1020 * TimerRemaining / TimerFull, 50), TimerBar);
		}

		// Empty slots are drawn in white and filled ones in black.
		if (Slot1 < 0) Number1Style.normal.textColor = Color.white; 
		else Number1Style.normal.textColor = Color.black; 

		if (Slot2 < 0) Number2Style.normal.textColor = Color.white; 
		else Number2Style.normal.textColor = Color.black; 

		if (Slot3 < 0) Number3Style.normal.textColor = Color.white; 
		else Number3Style.normal.textColor = Color.black; 

		if (Slot4 < 0) Number4Style.normal.textColor = Color.white; 
		else Number4Style.normal.textColor = Color.black;

		GUI.Box(new Rect(0, 920, 1080, 200), "FINISH", FinishStyle);

		// The button exists only once the fourth slot is filled (Slot4B false). Before that, only
		// the box drawn above shows.
		if (Slot4B == false && GUI.Button(new Rect(0, 920, 1080, 200), "FINISH", FinishButtonStyle))	
			if (Slot1 == Number1 && Slot2 == Number2 && Slot3 == Number3 && Slot4 == Number4 ) {
				// A correct answer adds a point and reloads. Start then rolls four new digits, and
				// NextMenuD1 brings up the success overlay.
				ScoreD1++;
				NextMenuD1 = true;
				Application.LoadLevel("D1_VeryEasy");
			}
			else
			{
				// A wrong answer ends the run. The high score is written only if this run beat it,
				// and then the failure overlay is shown after the reload.
				if (ScoreD1 > PlayerPrefs.GetInt("ScoreLvl1")) PlayerPrefs.SetInt("ScoreLvl1", ScoreD1);
				PlayMenuD1 = true;
				Application.LoadLevel("D1_VeryEasy");	
			}
		
		if (Visibility == true)
		{
			GUI.Box(new Rect(285,700,120,120), string.Empty, NumberBoxStyle); 
			GUI.Box(new Rect(415,700,120,120), string.Empty, NumberBoxStyle); 
			GUI.Box(new Rect(545,700,120,120), string.Empty, NumberBoxStyle); 
			GUI.Box(new Rect(675,700,120,120), string.Empty, NumberBoxStyle); 
			
			GUI.Label(new Rect(285,700,120,120), ""+ Number1, NumberStyle);
			GUI.Label(new Rect(415,700,120,120), ""+ Number2, NumberStyle);
			GUI.Label(new Rect(545,700,120,120), ""+ Number3, NumberStyle);
			GUI.Label(new Rect(675,700,120,120), ""+ Number4, NumberStyle);
		}

		if (CanPlay == true)
		{
			GUI.Box(new Rect(285, 700, 120, 120), string.Empty, NumberBoxStyle);
			GUI.Box(new Rect(415, 700, 120, 120), string.Empty, NumberBoxStyle);
			GUI.Box(new Rect(545, 700, 120, 120), string.Empty, NumberBoxStyle);
			GUI.Box(new Rect(675, 700, 120, 120), string.Empty, NumberBoxStyle);

			GUI.Label(new Rect(285, 700, 120, 120), ""+ Slot1, Number1Style);
			GUI.Label(new Rect(415, 700, 120, 120), ""+ Slot2, Number2Style);
			GUI.Label(new Rect(545, 700, 120, 120), ""+ Slot3, Number3Style);
			GUI.Label(new Rect(675, 700, 120, 120), ""+ Slot4, Number4Style);
		}

		// With GUI.enabled false, every keypad button drawn below is inert. The empty button draws
		// the locked cover over the keypad area.
		if (Lock == true)
		{
			GUI.enabled = false;
			if (GUI.Button(new Rect(0, 1120, 1080, 800), string.Empty, LockedStyle)) {}
		}
		else GUI.enabled = true;

		// Each key checks the slots from last to first, so one press fills only one slot. With all
		// slots empty, the checks for slots 4, 3 and 2 fail because earlier slots are still -1,
		// and only slot 1 is filled. On the next press, slot 2 is filled, since slot 1 is now set
		// and slot 2 is open. Checking from first to last instead would let one press fill all
		// four slots.
		if(GUI.Button(new Rect(0, 1120, 360, 200), "1", KeyboardStyle))
		{
			if (Slot3 > -1 && Slot4B == true) 
			{
				Slot4 = 1 ;
				Slot4B = false;
				Slot4D = true;
				Slot3D = false;
			}
			
			if (Slot2 > -1 && Slot3B == true) 
			{
				Slot3 = 1;
				Slot3B = false;
				Slot3D = true;
				Slot2D = false;
			}

			if (Slot1 > -1 && Slot2B == true) 
			{
				Slot2 = 1;
				Slot2B = false;
				Slot2D = true;
				Slot1D = false;
			}
			
			if (Slot1 == -1 && Slot1B == true) 
			{
				Slot1 = 1;
				Slot1B = false;
				Slot1D = true;
			}
		}
		if(GUI.Button(new Rect(360, 1120, 360, 200), "2", KeyboardStyle))
		{
			if (Slot3 > -1 && Slot4B == true) 
			{
				Slot4 = 2;
				Slot4B = false;
				Slot4D = true;
				Slot3D = false;
			}
			
			if (Slot2 > -1 && Slot3B == true) 
			{
				Slot3 = 2;
				Slot3B = false;
				Slot3D = true;
				Slot2D = false;
			}

			if (Slot1 > -1 && Slot2B == true) 
			{
				Slot2 = 2;
				Slot2B = false;
				Slot2D = true;
				Slot1D = false;
			}
			
			if (Slot1 == -1 && Slot1B == true) 
			{
				Slot1 = 2;
				Slot1B = false;
				Slot1D = true;
			}
		}
		if(GUI.Button(new Rect(720, 1120, 360, 200), "3", KeyboardStyle))
		{
			if (Slot3 > -1 && Slot4B == true) 
			{
				Slot4 = 3;
				Slot4B = false;
				Slot4D = true;
				Slot3D = false;
			}
			
			if (Slot2 > -1 && Slot3B == true) 
			{
				Slot3 = 3;
				Slot3B = false;
				Slot3D = true;
				Slot2D = false;
			}

			if (Slot1 > -1 && Slot2B == true) 
			{
				Slot2 = 3;
				Slot2B = false;
				Slot2D = true;
				Slot1D = false;
			}
			
			if (Slot1 == -1 && Slot1B == true) 
			{
				Slot1 = 3;
				Slot1B = false;
				Slot1D = true;
			}
		}	
		if(GUI.Button(new Rect(0, 1320, 360, 200), "4", KeyboardStyle))
		{
			if (Slot3 > -1 && Slot4B == true) 
			{
				Slot4 = 4;
				Slot4B = false;
				Slot4D = true;
				Slot3D = false;
			}
			
			if (Slot2 > -1 && Slot3B == true) 
			{
				Slot3 = 4;
				Slot3B = false;
				Slot3D = true;
				Slot2D = false;
			}

			if (Slot1 > -1 && Slot2B == true) 
			{
				Slot2 = 4;
				Slot2B = false;
				Slot2D = true;
				Slot1D = false;
			}
			
			if (Slot1 == -1 && Slot1B == true) 
			{
				Slot1 = 4;
				Slot1B = false;
				Slot1D = true;
			}
		}
		if(GUI.Button(new Rect(360, 1320, 360, 200), "5", KeyboardStyle))
		{
			if (Slot3 > -1 && Slot4B == true) 
			{
				Slot4 = 5;
				Slot4B = false;
				Slot4D = true;
				Slot3D = false;
			}
			
			if (Slot2 > -1 && Slot3B == true) 
			{
				Slot3 = 5;
				Slot3B = false;
				Slot3D = true;
				Slot2D = false;
			}

			if (Slot1 > -1 && Slot2B == true) 
			{
				Slot2 = 5;
				Slot2B = false;
				Slot2D = true;
				Slot1D = false;
			}
			
			if (Slot1 == -1 && Slot1B == true) 
			{
				Slot1 = 5;
				Slot1B = false;
				Slot1D = true;
			}
		}		
		if(GUI.Button(new Rect(720, 1320, 360, 200), "6", KeyboardStyle))
		{
			if (Slot3 > -1 && Slot4B == true) 
			{
				Slot4 = 6;
				Slot4B = false;
				Slot4D = true;
				Slot3D = false;
			}
			
			if (Slot2 > -1 && Slot3B == true) 
			{
				Slot3 = 6;
				Slot3B = false;
				Slot3D = true;
				Slot2D = false;
			}

			if (Slot1 > -1 && Slot2B == true) 
			{
				Slot2 = 6;
				Slot2B = false;
				Slot2D = true;
				Slot1D = false;
			}
			
			if (Slot1 == -1 && Slot1B == true) 
			{
				Slot1 = 6;
				Slot1B = false;
				Slot1D = true;
			}
		}		
		if(GUI.Button(new Rect(0, 1520, 360, 200), "7", KeyboardStyle))
		{
			if (Slot3 > -1 && Slot4B == true) 
			{
				Slot4 = 7;
				Slot4B = false;
				Slot4D = true;
				Slot3D = false;
			}
			
			if (Slot2 > -1 && Slot3B == true) 
			{
				Slot3 = 7;
				Slot3B = false;
				Slot3D = true;
				Slot2D = false;
			}

			if (Slot1 > -1 && Slot2B == true) 
			{
				Slot2 = 7;
				Slot2B = false;
				Slot2D = true;
				Slot1D = false;
			}
			
			if (Slot1 == -1 && Slot1B == true) 
			{
				Slot1 = 7;
				Slot1B = false;
				Slot1D = true;
			}
		}
		if(GUI.Button(new Rect(360, 1520, 360, 200), "8", KeyboardStyle))
		{
			if (Slot3 > -1 && Slot4B == true) 
			{
				Slot4 = 8;
				Slot4B = false;
				Slot4D = true;
				Slot3D = false;
			}
			
			if (Slot2 > -1 && Slot3B == true) 
			{
				Slot3 = 8;
				Slot3B = false;
				Slot3D = true;
				Slot2D = false;
			}

			if (Slot1 > -1 && Slot2B == true) 
			{
				Slot2 = 8;
				Slot2B = false;
				Slot2D = true;
				Slot1D = false;
			}
			
			if (Slot1 == -1 && Slot1B == true) 
			{
				Slot1 = 8;
				Slot1B = false;
				Slot1D = true;
			}
		}		
		if(GUI.Button(new Rect(720, 1520, 360, 200), "9", KeyboardStyle))
		{
			if (Slot3 > -1 && Slot4B == true) 
			{
				Slot4 = 9;
				Slot4B = false;
				Slot4D = true;
				Slot3D = false;
			}
			
			if (Slot2 > -1 && Slot3B == true) 
			{
				Slot3 = 9;
				Slot3B = false;
				Slot3D = true;
				Slot2D = false;
			}

			if (Slot1 > -1 && Slot2B == true) 
			{
				Slot2 = 9;
				Slot2B = false;
				Slot2D = true;
				Slot1D = false;
			}
			
			if (Slot1 == -1 && Slot1B == true) 
			{
				Slot1 = 9;
				Slot1B = false;
				Slot1D = true;
			}
		}
		// The blank key is only there to complete the keypad grid and does nothing.
		if(GUI.Button(new Rect(0, 1720, 360, 200), string.Empty, KeyboardStyle))
		{}
		if(GUI.Button(new Rect(360, 1720, 360, 200), "0", KeyboardStyle))
		{
			if (Slot3 > -1 && Slot4B == true) 
			{
				Slot4 = 0;
				Slot4B = false;
				Slot4D = true;
				Slot3D = false;
			}
			
			if (Slot2 > -1 && Slot3B == true) 
			{
				Slot3 = 0;
				Slot3B = false;
				Slot3D = true;
				Slot2D = false;
			}

			if (Slot1 > -1 && Slot2B == true) 
			{
				Slot2 = 0;
				Slot2B = false;
				Slot2D = true;
				Slot1D = false;
			}
			
			if (Slot1 == -1 && Slot1B == true) 
			{
				Slot1 = 0;
				Slot1B = false;
				Slot1D = true;
			}
		}
		// The checks run from first to last so that one press clears only one slot. Clearing slot
		// 3 moves the mark to slot 2, but the check for slot 2 has already run. For example, with
		// three slots filled, only slot 3 is reset to -1 and reopened.
		if(GUI.Button(new Rect(720, 1720, 360, 200), "DEL", KeyboardStyle))
		{
			if (Slot1D == true)
			{
				Slot1 = -1;
				Slot1B = true;
				Slot1D = false;
			}
			
			if (Slot2D == true)
			{
				Slot2 = -1;
				Slot2B = true;
				Slot2D = false;
				Slot1D = true;
			}
			
			if (Slot3D == true)
			{
				Slot3 = -1;
				Slot3B = true;
				Slot3D = false;
				Slot2D = true;
			}
			
			if (Slot4D == true)
			{
				Slot4 = -1;
				Slot4B = true;
				Slot4D = false;
				Slot3D = true;
			}
		}

		// Re-enabled so the overlay buttons below still respond while the keypad is locked.
		GUI.enabled = true;

		// The intro screen appears when the main menu flagged a fresh start.
		if (MainMenu.GameD1 == true)
		{	
			GUI.Box(new Rect(0, 260, 1080, 860), string.Empty, MenuBorderStyle);
			GUI.Label(new Rect(50, 310, 980, 760), "- VERY EASY -\n\n4 NUMBERS\n\nPRESS THE PLAY BUTTON TO START", OpeningStyle);
			
			if (GUI.Button(new Rect(0, 920, 540, 200), "MENU", MenuReplayStyle))
			{
				ScoreD1 = 0;
				PlayMenuD1 = false;
				Application.LoadLevel("02_MainMenu");
			}
			
			if (GUI.Button(new Rect(540, 920, 540, 200), "PLAY", MenuReplayStyle))
			{			
				Visibility = true;
				// LockBool runs alongside the GUI. The digits stay visible and the keypad stays
				// locked until its three-second wait ends.
				StartCoroutine(LockBool());
				MainMenu.GameD1 = false;
				// TimerRemaining is reset so the bar drains in step with LockBool.
				TimerRemaining = 3;
			}
		}

		GUI.enabled = true;

		// This is the failure overlay. MENU and REPLAY both zero the score before loading a
		// different scene.
		if (PlayMenuD1 == true)
		{
			GUI.Box(new Rect(0, 260, 1080, 860), string.Empty, MenuBorderStyle);
			GUI.Label(new Rect(50, 310, 980, 500), "OOPS, YOU GOT IT WRONG..\n\nTRY AGAIN!", OpeningStyle);
			GUI.Label(new Rect(50, 750, 980, 100), "YOUR SCORE: " + ScoreD1, OpeningStyle);
			
			if (GUI.Button(new Rect(0, 920, 540, 200), "MENU", MenuReplayStyle))
			{
				ScoreD1 = 0;
				PlayMenuD1 = false;
				Application.LoadLevel("02_MainMenu");
			}
			if (GUI.Button(new Rect(540, 920, 540, 200), "REPLAY", MenuReplayStyle))
			{
				ScoreD1 = 0;
				PlayMenuD1 = false;
				Application.LoadLevel("R1_VeryEasy");
			}
		}

		GUI.enabled = true;

		// This is the success overlay. NEXT starts another memorising phase with the digits Start
		// rolled after the reload, and the score is kept.
		if (NextMenuD1 == true)
		{
			GUI.Box(new Rect(0, 450, 1080, 670), string.Empty, MenuBorderStyle);
			GUI.Label(new Rect(50, 500, 980, 570), "CONGRATULATIONS!", OpeningStyle);
			
			// MENU and NEXT are hidden while the quit prompt is up because YES and NO use the same
			// rectangles.
			if (!BackMenu && GUI.Button(new Rect(0, 920, 540, 200), "MENU", MenuReplayStyle)) BackMenu = true;
			
			if (!BackMenu && GUI.Button(new Rect(540, 920, 540, 200), "NEXT", MenuReplayStyle))
			{						
				Visibility = true;
				StartCoroutine(LockBool());
				NextMenuD1 = false;
				TimerRemaining = 3;
			}
			
			
			// This is the quit confirmation. YES drops the run's score and goes to the main menu,
			// and NO returns to the success overlay.
			if (BackMenu == true)
			{
				GUI.Box(new Rect(0, 450, 1080, 670), string.Empty, MenuBorderStyle);
				GUI.Label(new Rect(50, 500, 980, 570), "ARE YOU SURE YOU WANT TO QUIT?\nYOU'LL LOSE YOUR POINTS", OpeningStyle);
				
				if (GUI.Button(new Rect(0, 920, 540, 200), "YES", MenuReplayStyle))
				{
					ScoreD1 = 0;
					PlayMenuD1 = false;
					Application.LoadLevel("02_MainMenu");
				}
				
				if (GUI.Button(new Rect(540, 920, 540, 200), "NO", MenuReplayStyle)) BackMenu = false;
			}
		}
	}
	
	/// <summary>
	/// LockBool waits out the memorising time, then hides the digits, unlocks the keypad and shows
	/// the empty slots for input.
	/// </summary>
	IEnumerator LockBool ()
	{
		yield return new WaitForSeconds(3);
		
		Lock = false;
		Visibility = false;
		CanPlay = true;
	}
}
