/*
 * Runs one medium level of a digit-memory game. Six random digits from 0 to 9 show for three
 * seconds and then hide, and the player types them back into six slots on an on-screen keypad
 * before pressing FINISH. OnGUI draws everything and handles every click, Update only drains the
 * timer bar, and the LockBool coroutine switches the round from showing digits to taking answers.
 * After each answer the scene reloads, so Start deals new digits while the static score and menu
 * flags carry the result over. The static MainMenu.GameD3 flag decides whether the opening menu
 * shows.
 */
using UnityEngine;
using System.Collections;

public class D3_Medium : MonoBehaviour {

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
	public GUIStyle Number5Style;
	public GUIStyle Number6Style;
	
	public GUIStyle StartStyle;
	public GUIStyle NumberBoxStyle;
	public GUIStyle OpeningStyle;

	/// <summary>
	/// While true, the keypad is drawn with GUI.enabled off, so it ignores clicks. Start sets it
	/// and only LockBool clears it, once the three-second look at the digits is over.
	/// </summary>
	public bool Lock;

	/// <summary>
	/// These flags are static, so they outlive the scene reload done after each answer. PlayMenuD3
	/// brings up the retry menu and NextMenuD3 the success menu on the reloaded scene.
	/// </summary>
	[System.NonSerialized]
	public static bool PlayMenuD3;
	[System.NonSerialized]
	public static bool NextMenuD3;


	public GUIStyle MenuBorderStyle;

	////////////////////////////////////////////

	public bool CanPlay;
	/// <summary>
	/// Visibility shows the target digits and CanPlay shows the player's slots. Both use the same
	/// six box positions, and LockBool switches from the first to the second.
	/// </summary>
	public bool Visibility;

	/// <summary>
	/// These are the six target digits, each drawn by Start with Random.Range(0,10). Its upper
	/// bound is exclusive, so each digit is 0 to 9, and repeats are possible.
	/// </summary>
	public int Number1;
	public int Number2;
	public int Number3;
	public int Number4;
	public int Number5;
	public int Number6;


	/// <summary>
	/// These are the player's typed digits, with -1 meaning the slot is still empty. The keypad
	/// fills them strictly left to right.
	/// </summary>
	public int Slot1;
	public int Slot2;
	public int Slot3;
	public int Slot4;
	public int Slot5;
	public int Slot6;

	/// <summary>
	/// True while the slot can still take a digit. Slots fill in order, so Slot6B turning false
	/// means all six hold digits, and that is what enables the FINISH button.
	/// </summary>
	public bool Slot1B;
	public bool Slot2B;
	public bool Slot3B;
	public bool Slot4B;
	public bool Slot5B;
	public bool Slot6B;

	/// <summary>
	/// Marks the most recently filled slot, which DEL clears next. Typing and DEL pass the mark
	/// from slot to slot, so only one of these is set at a time.
	/// </summary>
	public bool Slot1D;
	public bool Slot2D;
	public bool Slot3D;
	public bool Slot4D;
	public bool Slot5D;
	public bool Slot6D;

	/// <summary>
	/// The score of the current run, kept static so it survives the reload after each correct
	/// answer. It returns to 0 only through MENU, REPLAY or YES.
	/// </summary>
	[System.NonSerialized]
	public static int ScoreD3;

	/// <summary>
	/// TimerRemaining drops from TimerFull to about zero in Update and sets the bar width. LockBool
	/// waits a fixed 3 seconds, so the bar only runs out as the digits hide while TimerFull stays
	/// 3.
	/// </summary>
	public float TimerFull = 3f;
	public float TimerRemaining = 3f;
	public Texture2D TimerBorder;
	public Texture2D TimerBar;



	/// <summary>
	/// Set by MENU on the success screen to show the quit confirmation in place of the MENU and
	/// NEXT buttons.
	/// </summary>
	public bool BackMenu;

	/// <summary>
	/// Runs on every load of the scene, including the reload after each answer, so each round gets
	/// fresh digits and empty slots. The menu flags are cleared only while MainMenu.GameD3 is set.
	/// After PLAY has cleared it, a reload keeps PlayMenuD3 or NextMenuD3 as FINISH left them, so
	/// the matching menu appears.
	/// </summary>
	public void Start () {
	
		Lock = true;

		if(MainMenu.GameD3 == true)
		{
			PlayMenuD3 = false;
			NextMenuD3 = false;
		}

		BackMenu = false;

		CanPlay = false;
		Visibility = false;

		Number1 = Random.Range(0,10);
		Number2 = Random.Range(0,10);
		Number3 = Random.Range(0,10);
		Number4 = Random.Range(0,10);
		Number5 = Random.Range(0,10);
		Number6 = Random.Range(0,10);

		// All slots start empty and writable. No D flag is set, so DEL does nothing until a digit
		// is typed.
		Slot1 = -1;
		Slot2 = -1;
		Slot3 = -1;
		Slot4 = -1;
		Slot5 = -1;
		Slot6 = -1;

		Slot1B = true;
		Slot2B = true;
		Slot3B = true;
		Slot4B = true;
		Slot5B = true;
		Slot6B = true;

		Slot1D = false;
		Slot2D = false;
		Slot3D = false;
		Slot4D = false;
		Slot5D = false;
		Slot6D = false;


	}

	public void  Update () {


		// The guard stops the countdown once it passes zero, though the last step can leave it
		// slightly below zero.
		if (TimerRemaining > 0)
			TimerRemaining -= Time.deltaTime;
	

	}

	/// <summary>
	/// OnGUI can run several times a frame, once per GUI event, and GUI.Button returns true only
	/// for the event that completes a click, so each branch below acts once per click. Later draws,
	/// such as the menus, appear on top of the board and keypad.
	/// </summary>
	public void  OnGUI () {
	

		GUI.Label(new Rect(0,260,1080,100), "SCORE", ScoreStyle);
		GUI.Label(new Rect(0,360,1080,100), ScoreD3 + "", ScoreStyle);

		// The best score is read from PlayerPrefs on every GUI call. It is written only when a
		// wrong answer ends a run with a higher score.
		GUI.Label(new Rect(50,50,400,100), "LEVEL HIGHSCORE : " + PlayerPrefs.GetInt ("ScoreLvl3"), HighScoreStyle);


		// The timer bar shows only during play, when none of the three menus is up.
		if(MainMenu.GameD3 == false && PlayMenuD3 == false && NextMenuD3 == false)
		{
			GUI.DrawTexture (new Rect (25, 575, 1030, 50), TimerBorder);
			// The width scales with the time left: with 1.5 of 3 seconds remaining it is 1020 *
			// 1.5 / 3 = 510 pixels, shrinking toward zero as the digits hide.
			GUI.DrawTexture (new Rect (30, 575, 1020 * TimerRemaining/TimerFull, 50), TimerBar);
		}

		// Empty slots (-1) are labelled in white and filled ones in black. These six styles are
		// used only for the slot labels below.
		if(Slot1 < 0)Number1Style.normal.textColor = Color.white;
		else Number1Style.normal.textColor = Color.black;

		if(Slot2 < 0)Number2Style.normal.textColor = Color.white;
		else Number2Style.normal.textColor = Color.black;

		if(Slot3 < 0)Number3Style.normal.textColor = Color.white;
		else Number3Style.normal.textColor = Color.black;

		if(Slot4 < 0)Number4Style.normal.textColor = Color.white;
		else Number4Style.normal.textColor = Color.black;

		if(Slot5 < 0)Number5Style.normal.textColor = Color.white;
		else Number5Style.normal.textColor = Color.black;

		if(Slot6 < 0)Number6Style.normal.textColor = Color.white;
		else Number6Style.normal.textColor = Color.black;


		// The box always draws the FINISH area, but the clickable button exists only once slot 6
		// holds a digit, so an unfinished answer cannot be submitted.
		GUI.Box(new Rect(0,920,1080,200),"FINISH", FinishStyle);
		if(Slot6B == false && GUI.Button (new Rect (0,920,1080,200), "FINISH", FinishButtonStyle))
			
		{
			// Every slot must equal the digit in the same position, so one wrong digit counts as a
			// failed answer.
			if (Slot1 == Number1 && Slot2 == Number2 && Slot3 == Number3 && Slot4 == Number4 && Slot5 == Number5 && Slot6 == Number6)
				
			{
				
				// The point is added before the reload. ScoreD3 and NextMenuD3 are static, so the
				// reloaded scene shows the success menu with the raised score.
				ScoreD3 = ScoreD3 + 1;
				NextMenuD3 = true;
				Application.LoadLevel("D3_Medium");
				
			}
			
			else if (ScoreD3 > PlayerPrefs.GetInt ("ScoreLvl3"))
			{
				// The score is saved only when this run beat the stored best: a run ending at 5
				// over a stored 4 writes 5, and a tie writes nothing.
				PlayerPrefs.SetInt ("ScoreLvl3", ScoreD3);
				PlayMenuD3 = true;
				Application.LoadLevel("D3_Medium");
				
			}

			else
			{
				
				
				// A failure without a new best reloads with the retry menu. The score is kept here
				// so that menu can show it.
				PlayMenuD3 = true;
				Application.LoadLevel("D3_Medium");
				
			}
		}



		// The target digits and the typed slots share the same six boxes, at x = 155 to 805 and
		// 130 pixels apart. LockBool turns Visibility off as it turns CanPlay on, so only one set
		// shows at a time.
		if(Visibility == true)
		{
			GUI.Box (new Rect(155,700,120,120),"", NumberBoxStyle);
			GUI.Box (new Rect(285,700,120,120),"", NumberBoxStyle);
			GUI.Box (new Rect(415,700,120,120),"", NumberBoxStyle);
			GUI.Box (new Rect(545,700,120,120),"", NumberBoxStyle);
			GUI.Box (new Rect(675,700,120,120),"", NumberBoxStyle);
			GUI.Box (new Rect(805,700,120,120),"", NumberBoxStyle);

			GUI.Label (new Rect(155,700,120,120), "" + Number1, NumberStyle);
			GUI.Label (new Rect(285,700,120,120), "" + Number2, NumberStyle);
			GUI.Label (new Rect(415,700,120,120), "" + Number3, NumberStyle);
			GUI.Label (new Rect(545,700,120,120), "" + Number4, NumberStyle);
			GUI.Label (new Rect(675,700,120,120), "" + Number5, NumberStyle);
			GUI.Label (new Rect(805,700,120,120), "" + Number6, NumberStyle);
		}



		if(CanPlay == true)
		{
			GUI.Box (new Rect(155,700,120,120),"", NumberBoxStyle);
			GUI.Box (new Rect(285,700,120,120),"", NumberBoxStyle);
			GUI.Box (new Rect(415,700,120,120),"", NumberBoxStyle);
			GUI.Box (new Rect(545,700,120,120),"", NumberBoxStyle);
			GUI.Box (new Rect(675,700,120,120),"", NumberBoxStyle);
			GUI.Box (new Rect(805,700,120,120),"", NumberBoxStyle);

			// An empty slot prints -1, drawn in white by the colours set above.
			GUI.Label (new Rect(155,700,120,120), "" + Slot1, Number1Style);
			GUI.Label (new Rect(285,700,120,120), "" + Slot2, Number2Style);
			GUI.Label (new Rect(415,700,120,120), "" + Slot3, Number3Style);
			GUI.Label (new Rect(545,700,120,120), "" + Slot4, Number4Style);
			GUI.Label (new Rect(675,700,120,120), "" + Slot5, Number5Style);
			GUI.Label (new Rect(805,700,120,120), "" + Slot6, Number6Style);
		}


		/// LOCK

		
		if (Lock == true) {
			// With GUI.enabled off, every keypad button below is drawn but can't be clicked until
			// LockBool clears Lock. The LockedStyle button covers the same area and does nothing
			// when clicked.
			GUI.enabled = false;
			
			if(GUI.Button (new Rect (0,1120,1080,800), "", LockedStyle))
				
			{
				
			}
			
		}
		
		else 
			
			
			
			GUI.enabled = true;


		// KEYBOARD

		if(GUI.Button (new Rect (0,1120,360,200), "1", KeyboardStyle))
		{
			// Each digit key checks slots from 6 down to 1 so that one click fills only the first
			// empty slot; going upward, filling slot 1 would let the slot 2 test pass in the same
			// click. Example: with slots 1 and 2 filled, the slot 6, 5 and 4 tests fail, the slot
			// 3 test passes (Slot2 > -1, Slot3B true), and the slot 2 and 1 tests fail as those
			// slots are taken. With all six full, no test passes and the key is ignored.
			if(Slot5 > -1 && Slot6B == true)
			{
				Slot6 = 1;
				Slot6B = false;
				Slot6D = true;
				Slot5D = false;
				
			}
			
			if(Slot4 > -1 && Slot5B == true)
			{
				Slot5 = 1;
				Slot5B = false;
				Slot5D = true;
				Slot4D = false;
				
			}
			
			if(Slot3 > -1 && Slot4B == true)
			{
				Slot4 = 1;
				Slot4B = false;
				Slot4D = true;
				Slot3D = false;
				
			}
			
			if(Slot2 > -1 && Slot3B == true)
			{
				Slot3 = 1;
				Slot3B = false;
				Slot3D = true;
				Slot2D = false;
			}
			
			if(Slot1 > -1 && Slot2B == true)
			{
				Slot2 = 1;
				Slot2B = false;
				Slot2D = true;
				Slot1D = false;
				
			}
			
			// Slot 1 has no slot before it, so it is tested for being empty rather than for a
			// filled neighbour.
			if(Slot1 == -1 && Slot1B == true)
			{
				Slot1 = 1;
				Slot1B = false;
				Slot1D = true;
			}
			
		}

		// Keys 2 to 9 and 0 repeat the steps of key 1, each storing its own digit.
		if(GUI.Button (new Rect (360,1120,360,200), "2", KeyboardStyle))
		{
			if(Slot5 > -1 && Slot6B == true)
			{
				Slot6 = 2;
				Slot6B = false;
				Slot6D = true;
				Slot5D = false;
				
			}
			
			if(Slot4 > -1 && Slot5B == true)
			{
				Slot5 = 2;
				Slot5B = false;
				Slot5D = true;
				Slot4D = false;
				
			}
			
			if(Slot3 > -1 && Slot4B == true)
			{
				Slot4 = 2;
				Slot4B = false;
				Slot4D = true;
				Slot3D = false;
				
			}
			
			if(Slot2 > -1 && Slot3B == true)
			{
				Slot3 = 2;
				Slot3B = false;
				Slot3D = true;
				Slot2D = false;
			}
			
			if(Slot1 > -1 && Slot2B == true)
			{
				Slot2 = 2;
				Slot2B = false;
				Slot2D = true;
				Slot1D = false;
				
			}
			
			if(Slot1 == -1 && Slot1B == true)
			{
				Slot1 = 2;
				Slot1B = false;
				Slot1D = true;
			}
			
		}
		
		if(GUI.Button (new Rect (720,1120,360,200), "3", KeyboardStyle))
		{
			if(Slot5 > -1 && Slot6B == true)
			{
				Slot6 = 3;
				Slot6B = false;
				Slot6D = true;
				Slot5D = false;
				
			}
			
			if(Slot4 > -1 && Slot5B == true)
			{
				Slot5 = 3;
				Slot5B = false;
				Slot5D = true;
				Slot4D = false;
				
			}
			
			if(Slot3 > -1 && Slot4B == true)
			{
				Slot4 = 3;
				Slot4B = false;
				Slot4D = true;
				Slot3D = false;
				
			}
			
			if(Slot2 > -1 && Slot3B == true)
			{
				Slot3 = 3;
				Slot3B = false;
				Slot3D = true;
				Slot2D = false;
			}
			
			if(Slot1 > -1 && Slot2B == true)
			{
				Slot2 = 3;
				Slot2B = false;
				Slot2D = true;
				Slot1D = false;
				
			}
			
			if(Slot1 == -1 && Slot1B == true)
			{
				Slot1 = 3;
				Slot1B = false;
				Slot1D = true;
			}
			
		}
		
		if(GUI.Button (new Rect (0,1320,360,200), "4", KeyboardStyle))
		{
			if(Slot5 > -1 && Slot6B == true)
			{
				Slot6 = 4;
				Slot6B = false;
				Slot6D = true;
				Slot5D = false;
				
			}
			
			if(Slot4 > -1 && Slot5B == true)
			{
				Slot5 = 4;
				Slot5B = false;
				Slot5D = true;
				Slot4D = false;
				
			}
			
			if(Slot3 > -1 && Slot4B == true)
			{
				Slot4 = 4;
				Slot4B = false;
				Slot4D = true;
				Slot3D = false;
				
			}
			
			if(Slot2 > -1 && Slot3B == true)
			{
				Slot3 = 4;
				Slot3B = false;
				Slot3D = true;
				Slot2D = false;
			}
			
			if(Slot1 > -1 && Slot2B == true)
			{
				Slot2 = 4;
				Slot2B = false;
				Slot2D = true;
				Slot1D = false;
				
			}
			
			if(Slot1 == -1 && Slot1B == true)
			{
				Slot1 = 4;
				Slot1B = false;
				Slot1D = true;
			}
			
		}
		
		if(GUI.Button (new Rect (360,1320,360,200), "5", KeyboardStyle))
		{
			if(Slot5 > -1 && Slot6B == true)
			{
				Slot6 = 5;
				Slot6B = false;
				Slot6D = true;
				Slot5D = false;
				
			}
			
			if(Slot4 > -1 && Slot5B == true)
			{
				Slot5 = 5;
				Slot5B = false;
				Slot5D = true;
				Slot4D = false;
				
			}
			
			if(Slot3 > -1 && Slot4B == true)
			{
				Slot4 = 5;
				Slot4B = false;
				Slot4D = true;
				Slot3D = false;
				
			}
			
			if(Slot2 > -1 && Slot3B == true)
			{
				Slot3 = 5;
				Slot3B = false;
				Slot3D = true;
				Slot2D = false;
			}
			
			if(Slot1 > -1 && Slot2B == true)
			{
				Slot2 = 5;
				Slot2B = false;
				Slot2D = true;
				Slot1D = false;
				
			}
			
			if(Slot1 == -1 && Slot1B == true)
			{
				Slot1 = 5;
				Slot1B = false;
				Slot1D = true;
			}
			
		}
		
		if(GUI.Button (new Rect (720,1320,360,200), "6", KeyboardStyle))
		{
			if(Slot5 > -1 && Slot6B == true)
			{
				Slot6 = 6;
				Slot6B = false;
				Slot6D = true;
				Slot5D = false;
				
			}
			
			if(Slot4 > -1 && Slot5B == true)
			{
				Slot5 = 6;
				Slot5B = false;
				Slot5D = true;
				Slot4D = false;
				
			}
			
			if(Slot3 > -1 && Slot4B == true)
			{
				Slot4 = 6;
				Slot4B = false;
				Slot4D = true;
				Slot3D = false;
				
			}
			
			if(Slot2 > -1 && Slot3B == true)
			{
				Slot3 = 6;
				Slot3B = false;
				Slot3D = true;
				Slot2D = false;
			}
			
			if(Slot1 > -1 && Slot2B == true)
			{
				Slot2 = 6;
				Slot2B = false;
				Slot2D = true;
				Slot1D = false;
				
			}
			
			if(Slot1 == -1 && Slot1B == true)
			{
				Slot1 = 6;
				Slot1B = false;
				Slot1D = true;
			}
			
		}
		
		if(GUI.Button (new Rect (0,1520,360,200), "7", KeyboardStyle))
		{
			if(Slot5 > -1 && Slot6B == true)
			{
				Slot6 = 7;
				Slot6B = false;
				Slot6D = true;
				Slot5D = false;
				
			}
			
			if(Slot4 > -1 && Slot5B == true)
			{
				Slot5 = 7;
				Slot5B = false;
				Slot5D = true;
				Slot4D = false;
				
			}
			
			if(Slot3 > -1 && Slot4B == true)
			{
				Slot4 = 7;
				Slot4B = false;
				Slot4D = true;
				Slot3D = false;
				
			}
			
			if(Slot2 > -1 && Slot3B == true)
			{
				Slot3 = 7;
				Slot3B = false;
				Slot3D = true;
				Slot2D = false;
			}
			
			if(Slot1 > -1 && Slot2B == true)
			{
				Slot2 = 7;
				Slot2B = false;
				Slot2D = true;
				Slot1D = false;
				
			}
			
			if(Slot1 == -1 && Slot1B == true)
			{
				Slot1 = 7;
				Slot1B = false;
				Slot1D = true;
			}
			
		}
		
		if(GUI.Button (new Rect (360,1520,360,200), "8", KeyboardStyle))
		{
			if(Slot5 > -1 && Slot6B == true)
			{
				Slot6 = 8;
				Slot6B = false;
				Slot6D = true;
				Slot5D = false;
				
			}
			
			if(Slot4 > -1 && Slot5B == true)
			{
				Slot5 = 8;
				Slot5B = false;
				Slot5D = true;
				Slot4D = false;
				
			}
			
			if(Slot3 > -1 && Slot4B == true)
			{
				Slot4 = 8;
				Slot4B = false;
				Slot4D = true;
				Slot3D = false;
				
			}
			
			if(Slot2 > -1 && Slot3B == true)
			{
				Slot3 = 8;
				Slot3B = false;
				Slot3D = true;
				Slot2D = false;
			}
			
			if(Slot1 > -1 && Slot2B == true)
			{
				Slot2 = 8;
				Slot2B = false;
				Slot2D = true;
				Slot1D = false;
				
			}
			
			if(Slot1 == -1 && Slot1B == true)
			{
				Slot1 = 8;
				Slot1B = false;
				Slot1D = true;
			}
			
		}
		
		if(GUI.Button (new Rect (720,1520,360,200), "9", KeyboardStyle))
		{
			if(Slot5 > -1 && Slot6B == true)
			{
				Slot6 = 9;
				Slot6B = false;
				Slot6D = true;
				Slot5D = false;
				
			}
			
			if(Slot4 > -1 && Slot5B == true)
			{
				Slot5 = 9;
				Slot5B = false;
				Slot5D = true;
				Slot4D = false;
				
			}
			
			if(Slot3 > -1 && Slot4B == true)
			{
				Slot4 = 9;
				Slot4B = false;
				Slot4D = true;
				Slot3D = false;
				
			}
			
			if(Slot2 > -1 && Slot3B == true)
			{
				Slot3 = 9;
				Slot3B = false;
				Slot3D = true;
				Slot2D = false;
			}
			
			if(Slot1 > -1 && Slot2B == true)
			{
				Slot2 = 9;
				Slot2B = false;
				Slot2D = true;
				Slot1D = false;
				
			}
			
			if(Slot1 == -1 && Slot1B == true)
			{
				Slot1 = 9;
				Slot1B = false;
				Slot1D = true;
			}
			
		}
		// This key is blank and does nothing when clicked.
		if(GUI.Button (new Rect (0,1720,360,200), "", KeyboardStyle))
		{

		}
		if(GUI.Button (new Rect (360,1720,360,200), "0", KeyboardStyle))
		{
			if(Slot5 > -1 && Slot6B == true)
			{
				Slot6 = 0;
				Slot6B = false;
				Slot6D = true;
				Slot5D = false;
				
			}
			
			if(Slot4 > -1 && Slot5B == true)
			{
				Slot5 = 0;
				Slot5B = false;
				Slot5D = true;
				Slot4D = false;
				
			}
			
			if(Slot3 > -1 && Slot4B == true)
			{
				Slot4 = 0;
				Slot4B = false;
				Slot4D = true;
				Slot3D = false;
				
			}
			
			if(Slot2 > -1 && Slot3B == true)
			{
				Slot3 = 0;
				Slot3B = false;
				Slot3D = true;
				Slot2D = false;
			}
			
			if(Slot1 > -1 && Slot2B == true)
			{
				Slot2 = 0;
				Slot2B = false;
				Slot2D = true;
				Slot1D = false;
				
			}
			
			if(Slot1 == -1 && Slot1B == true)
			{
				Slot1 = 0;
				Slot1B = false;
				Slot1D = true;
			}
			
		}
		// DEL clears the slot holding the D mark and moves the mark to the slot before it. The
		// tests run from slot 1 upward, so the moved mark is not seen again in the same click:
		// clearing slot 3 sets Slot2D after the Slot2D test has already run. Clearing a slot also
		// resets its B flag, so the next digit goes back into it, and clearing slot 6 disables
		// FINISH again.
		if(GUI.Button (new Rect (720,1720,360,200), "DEL", KeyboardStyle))
		{
			if(Slot1D == true)
			{
				Slot1 = -1;
				Slot1B = true;
				Slot1D = false;
				
				
			}
			if(Slot2D == true)
			{
				Slot2 = -1;
				Slot2B = true;
				Slot2D = false;
				Slot1D = true;
				
				
			}
			if(Slot3D == true)
			{
				Slot3 = -1;
				Slot3B = true;
				Slot3D = false;
				Slot2D = true;
				
				
			}
			if(Slot4D == true)
			{
				Slot4 = -1;
				Slot4B = true;
				Slot4D = false;
				Slot3D = true;
				
				
			}
			if(Slot5D == true)
			{
				Slot5 = -1;
				Slot5B = true;
				Slot5D = false;
				Slot4D = true;
				
				
			}
			if(Slot6D == true)
			{
				Slot6 = -1;
				Slot6B = true;
				Slot6D = false;
				Slot5D = true;
				
				
			}
			
		}
		// Turns the GUI back on after the keypad, so the menus below stay clickable even while
		// Lock is on.
		GUI.enabled = true;


		// The opening menu shows while MainMenu.GameD3 is set. PLAY clears that flag, so the
		// reloads after each answer skip this menu.
		if(MainMenu.GameD3 == true)
		{
			
			
			GUI.Box(new Rect(0,260,1080,860),"",MenuBorderStyle);
			GUI.Label(new Rect(50,310,980,760), "- MEDIUM -" + "\n\n6 NUMBERS" + "\n\nPRESS THE PLAY BUTTON TO START", OpeningStyle);
			
			
			if(GUI.Button (new Rect (0,920,540,200), "MENU", MenuReplayStyle))
				
			{
				
				ScoreD3 = 0;
				PlayMenuD3 = false;
				Application.LoadLevel("02_MainMenu");
				
			}
			
			// PLAY shows the digits, resets the countdown to 3 seconds and starts LockBool in the
			// same click, and clearing GameD3 hides this menu from the next GUI call.
			if(GUI.Button (new Rect (540,920,540,200), "PLAY", MenuReplayStyle))
				
			{
				Visibility = true;
				StartCoroutine (LockBool ());
				MainMenu.GameD3 = false;
				TimerRemaining = 3f;
		
			}
			
		}


		GUI.enabled = true;
		// This is the retry menu after a wrong answer. MENU and REPLAY both reset the run's score
		// to 0 before leaving.
		if(PlayMenuD3 == true)
		{
			
			
			GUI.Box(new Rect(0,260,1080,860),"", MenuBorderStyle);
			GUI.Label(new Rect(50,310,980,500), "OOPS, YOU GOT IT WRONG.." + "\n\nTRY AGAIN!", OpeningStyle);
			GUI.Label(new Rect(50,750,980,100), "YOUR SCORE: " + ScoreD3, OpeningStyle);
			
			if(GUI.Button (new Rect (0,920,540,200), "MENU", MenuReplayStyle))
				
			{
				
				ScoreD3 = 0;
				PlayMenuD3 = false;
				Application.LoadLevel("02_MainMenu");
				
			}
			
			if(GUI.Button (new Rect (540,920,540,200), "REPLAY", MenuReplayStyle))
				
			{
				ScoreD3 = 0;
				PlayMenuD3 = false;
				// REPLAY loads the scene R3_Medium rather than reloading this one.
				Application.LoadLevel("R3_Medium");
			}
			
		}
		
		
		GUI.enabled = true;
		// This is the success menu on the reloaded scene. NEXT starts the next round here without
		// another reload, since Start has already dealt new digits.
		if(NextMenuD3 == true)
		{
			
			
			GUI.Box(new Rect(0,450,1080,670),"", MenuBorderStyle);
			GUI.Label(new Rect(50,500,980,570), "CONGRATULATIONS!", OpeningStyle);

			if(BackMenu == false)
			{
				if (GUI.Button (new Rect (0, 920, 540, 200), "MENU", MenuReplayStyle))
				
				{
				
					BackMenu = true;
				
				}
				
				// BackMenu is tested again because MENU may have set it earlier in this same call,
				// which keeps NEXT from being drawn or clicked in that pass.
				if (BackMenu == false && GUI.Button (new Rect (540, 920, 540, 200), "NEXT", MenuReplayStyle))
				
				{
					Visibility = true;
					StartCoroutine (LockBool ());
					NextMenuD3 = false;
					TimerRemaining = 3f;
				}
			}
			
			
			// The confirmation uses the same box and button positions as the MENU and NEXT pair.
			// YES drops the score and returns to the main menu, and NO brings MENU and NEXT back
			// with the score kept.
			if(BackMenu == true)
				
			{
				
				
				GUI.Box(new Rect(0,450,1080,670),"",MenuBorderStyle);
				GUI.Label(new Rect(50,500,980,570), "ARE YOU SURE YOU WANT TO QUIT?" + "\nYOU'LL LOSE YOUR POINTS", OpeningStyle);
				
				
				
				if (GUI.Button (new Rect (0, 920, 540, 200), "YES", MenuReplayStyle))
					
				{
					
					ScoreD3 = 0;
					PlayMenuD3 = false;
					Application.LoadLevel("02_MainMenu");
					
				}
				
				if (GUI.Button (new Rect (540, 920, 540, 200), "NO", MenuReplayStyle))
					
				{
					BackMenu = false;
				}
				
				
			}
		}

	}
	
	/// <summary>
	/// Ends the look at the digits. It waits 3 seconds, matching the default TimerFull, then
	/// unlocks the keypad, hides the digits and shows the slots. Clicks before then land on the
	/// disabled keypad.
	/// </summary>
	public IEnumerator  LockBool () {

		yield return new WaitForSeconds(3);
				Lock = false;
				Visibility = false;
		
				CanPlay = true;


	}

}
