/*
 * Runs a seven-digit memory round. Start picks seven random digits and resets the entry slots;
 * OnGUI draws the score, a countdown bar, either the digits or the entry slots, a keypad and one
 * of three overlay menus. PLAY or NEXT shows the digits and starts LockBool, which after three
 * seconds hides them, unlocks the keypad and shows the slots. Keys fill the slots left to right,
 * DEL empties them right to left, and once all seven are filled FINISH compares them with the
 * digits. The outcome is kept in static flags and the score, which survive the scene reload after
 * each FINISH, so the next Start and OnGUI know which overlay to show.
 */
using System;
using UnityEngine;

[Serializable]
public class D4_Hard : MonoBehaviour
{
	public GUIStyle ScoreStyle;

	public GUIStyle HighScoreStyle;

	public GUIStyle KeyboardStyle;

	public GUIStyle LockedStyle;

	public GUIStyle FinishStyle;

	public GUIStyle FinishButtonStyle;

	public GUIStyle MenuStartNextStyle;

	public GUIStyle MenuReplayStyle;

	/// <summary>
	/// NumberStyle draws the digits to memorise. Number1Style to Number7Style draw the seven entry
	/// slots, and OnGUI recolours each one every frame from its slot's state.
	/// </summary>
	public GUIStyle NumberStyle;

	public GUIStyle Number1Style;

	public GUIStyle Number2Style;

	public GUIStyle Number3Style;

	public GUIStyle Number4Style;

	public GUIStyle Number5Style;

	public GUIStyle Number6Style;

	public GUIStyle Number7Style;

	public GUIStyle StartStyle;

	public GUIStyle NumberBoxStyle;

	public GUIStyle OpeningStyle;

	/// <summary>
	/// While true, OnGUI turns GUI.enabled off before the keypad, so no key or DEL press registers.
	/// Start sets it and LockBool clears it.
	/// </summary>
	public bool Lock;

	/// <summary>
	/// PlayMenuD4 and NextMenuD4 are static so they outlive Application.LoadLevel. FINISH sets one
	/// of them just before reloading this scene, and the reloaded instance shows the matching
	/// overlay. Start clears both only when MainMenu.GameD4 is set.
	/// </summary>
	[NonSerialized]
	public static bool PlayMenuD4;

	[NonSerialized]
	public static bool NextMenuD4;

	public GUIStyle MenuBorderStyle;

	/// <summary>
	/// CanPlay shows the entry slots and Visibility shows the target digits. Both draw in the same
	/// seven boxes, so at most one should be true at a time: PLAY/NEXT set Visibility, and LockBool
	/// swaps it for CanPlay.
	/// </summary>
	public bool CanPlay;

	public bool Visibility;

	/// <summary>
	/// The target digits, each 0 to 9 because Random.Range with int bounds excludes the upper
	/// bound.
	/// </summary>
	public int Number1;

	public int Number2;

	public int Number3;

	public int Number4;

	public int Number5;

	public int Number6;

	public int Number7;

	/// <summary>
	/// Entered digits, with -1 meaning empty. Slot N is only filled after slot N-1, so the filled
	/// slots are always a prefix of the seven.
	/// </summary>
	public int Slot1;

	public int Slot2;

	public int Slot3;

	public int Slot4;

	public int Slot5;

	public int Slot6;

	public int Slot7;

	/// <summary>
	/// True while the matching slot is still open for input. Slot7B going false means all seven
	/// digits are in, which is what reveals the FINISH button.
	/// </summary>
	public bool Slot1B;

	public bool Slot2B;

	public bool Slot3B;

	public bool Slot4B;

	public bool Slot5B;

	public bool Slot6B;

	public bool Slot7B;

	/// <summary>
	/// Marks the most recently filled slot, the one DEL will clear. Filling a slot sets its flag
	/// and clears the previous one, so at most one is true.
	/// </summary>
	public bool Slot1D;

	public bool Slot2D;

	public bool Slot3D;

	public bool Slot4D;

	public bool Slot5D;

	public bool Slot6D;

	public bool Slot7D;

	/// <summary>
	/// Current run score. It is static so it survives the reload after each correct FINISH, and it
	/// is zeroed only by MENU, REPLAY or YES.
	/// </summary>
	[NonSerialized]
	public static int ScoreD4;

	/// <summary>
	/// The bar width is 1020 * TimerRemaining / TimerFull. For example, 1.5 s left of 3 gives 510
	/// px. The bar only empties in step with LockBool if TimerFull, the reset value of
	/// TimerRemaining and the coroutine's wait all stay equal.
	/// </summary>
	public float TimerFull = 3f;

	public float TimerRemaining = 3f;

	public Texture2D TimerBorder;

	public Texture2D TimerBar;

	/// <summary>
	/// Set by MENU on the success overlay to swap in the quit confirmation. While it is set, the
	/// MENU and NEXT buttons are not drawn.
	/// </summary>
	public bool BackMenu;

	/// <summary>
	/// Lock starts on, so the keypad stays inert behind the opening or result overlay until PLAY or
	/// NEXT runs LockBool.
	/// </summary>
	public virtual void Start()
	{
		Lock = true;
		// Flags are cleared only when entering from the main menu. After a FINISH reload GameD4 is
		// already false, so the flag FINISH just set stays in place and its overlay appears.
		if (MainMenu.GameD4 == true)
		{
			PlayMenuD4 = false;
			NextMenuD4 = false;
		}
		CanPlay = false;
		Visibility = false;
		Number1 = UnityEngine.Random.Range(0, 10);
		Number2 = UnityEngine.Random.Range(0, 10);
		Number3 = UnityEngine.Random.Range(0, 10);
		Number4 = UnityEngine.Random.Range(0, 10);
		Number5 = UnityEngine.Random.Range(0, 10);
		Number6 = UnityEngine.Random.Range(0, 10);
		Number7 = UnityEngine.Random.Range(0, 10);
		Slot1 = -1;
		Slot2 = -1;
		Slot3 = -1;
		Slot4 = -1;
		Slot5 = -1;
		Slot6 = -1;
		Slot7 = -1;
		Slot1B = true;
		Slot2B = true;
		Slot3B = true;
		Slot4B = true;
		Slot5B = true;
		Slot6B = true;
		Slot7B = true;
		Slot1D = false;
		Slot2D = false;
		Slot3D = false;
		Slot4D = false;
		Slot5D = false;
		Slot6D = false;
		Slot7D = false;
		BackMenu = false;
	}

	/// <summary>
	/// Counts the bar down once per frame until it reaches zero or below. It keeps running while
	/// overlays hide the bar, which is why PLAY and NEXT reset it to 3.
	/// </summary>
	public virtual void Update()
	{
		if (TimerRemaining > 0f)
		{
			TimerRemaining -= Time.deltaTime;
		}
	}

	/// <summary>
	/// Immediate-mode GUI is redrawn and its clicks handled on every call, so all state changes
	/// happen inside the button checks. Controls drawn later appear on top, which lets the overlays
	/// cover the FINISH area.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.Label(new Rect(0f, 260f, 1080f, 100f), "SCORE", ScoreStyle);
		GUI.Label(new Rect(0f, 360f, 1080f, 100f), string.Empty + ScoreD4, ScoreStyle);
		GUI.Label(new Rect(50f, 50f, 400f, 100f), "LEVEL HIGHSCORE : " + PlayerPrefs.GetInt("ScoreLvl4"), HighScoreStyle);
		// The timer is hidden whenever any of the three overlays is up.
		if (!MainMenu.GameD4 && !PlayMenuD4 && !NextMenuD4)
		{
			GUI.DrawTexture(new Rect(25f, 575f, 1030f, 50f), TimerBorder);
			GUI.DrawTexture(new Rect(30f, 575f, 1020 * TimerRemaining / TimerFull, 50f), TimerBar);
		}
		// An empty slot (-1) is drawn in white and a filled one in black.
		if (Slot1 < 0)
		{
			Number1Style.normal.textColor = Color.white;
		}
		else
		{
			Number1Style.normal.textColor = Color.black;
		}
		if (Slot2 < 0)
		{
			Number2Style.normal.textColor = Color.white;
		}
		else
		{
			Number2Style.normal.textColor = Color.black;
		}
		if (Slot3 < 0)
		{
			Number3Style.normal.textColor = Color.white;
		}
		else
		{
			Number3Style.normal.textColor = Color.black;
		}
		if (Slot4 < 0)
		{
			Number4Style.normal.textColor = Color.white;
		}
		else
		{
			Number4Style.normal.textColor = Color.black;
		}
		if (Slot5 < 0)
		{
			Number5Style.normal.textColor = Color.white;
		}
		else
		{
			Number5Style.normal.textColor = Color.black;
		}
		if (Slot6 < 0)
		{
			Number6Style.normal.textColor = Color.white;
		}
		else
		{
			Number6Style.normal.textColor = Color.black;
		}
		if (Slot7 < 0)
		{
			Number7Style.normal.textColor = Color.white;
		}
		else
		{
			Number7Style.normal.textColor = Color.black;
		}
		// The FINISH box is always drawn, but it only becomes clickable once Slot7B is false,
		// meaning all seven slots hold a digit.
		GUI.Box(new Rect(0f, 920f, 1080f, 200f), "FINISH", FinishStyle);
		if (!Slot7B)
		{
			if (GUI.Button(new Rect(0f, 920f, 1080f, 200f), "FINISH", FinishButtonStyle))
			{
				// All seven slots must match their digits in position. On success the score rises
				// and the scene reloads into the success overlay with seven new digits from Start.
				if (Slot1 == Number1 && Slot2 == Number2 && Slot3 == Number3 && Slot4 == Number4 && Slot5 == Number5 && Slot6 == Number6 && Slot7 == Number7)
				{
					ScoreD4++;
					NextMenuD4 = true;
					Application.LoadLevel("D4_Hard");
				}
				else
				{
					// On a miss the best score stored under ScoreLvl4 is raised if the run beat
					// it. This is the only place in the file that writes it.
					if (ScoreD4 > PlayerPrefs.GetInt("ScoreLvl4"))
					{
						PlayerPrefs.SetInt("ScoreLvl4", ScoreD4);
					}
					PlayMenuD4 = true;
					Application.LoadLevel("D4_Hard");
				}
			}
		}
		if (Visibility == true)
		{
			GUI.Box(new Rect(90f, 700f, 120f, 120f), string.Empty, NumberBoxStyle);
			GUI.Box(new Rect(220f, 700f, 120f, 120f), string.Empty, NumberBoxStyle);
			GUI.Box(new Rect(350f, 700f, 120f, 120f), string.Empty, NumberBoxStyle);
			GUI.Box(new Rect(480f, 700f, 120f, 120f), string.Empty, NumberBoxStyle);
			GUI.Box(new Rect(610f, 700f, 120f, 120f), string.Empty, NumberBoxStyle);
			GUI.Box(new Rect(740f, 700f, 120f, 120f), string.Empty, NumberBoxStyle);
			GUI.Box(new Rect(870f, 700f, 120f, 120f), string.Empty, NumberBoxStyle);
			GUI.Label(new Rect(90f, 700f, 120f, 120f), string.Empty + Number1, NumberStyle);
			GUI.Label(new Rect(220f, 700f, 120f, 120f), string.Empty + Number2, NumberStyle);
			GUI.Label(new Rect(350f, 700f, 120f, 120f), string.Empty + Number3, NumberStyle);
			GUI.Label(new Rect(480f, 700f, 120f, 120f), string.Empty + Number4, NumberStyle);
			GUI.Label(new Rect(610f, 700f, 120f, 120f), string.Empty + Number5, NumberStyle);
			GUI.Label(new Rect(740f, 700f, 120f, 120f), string.Empty + Number6, NumberStyle);
			GUI.Label(new Rect(870f, 700f, 120f, 120f), string.Empty + Number7, NumberStyle);
		}
		if (CanPlay == true)
		{
			GUI.Box(new Rect(90f, 700f, 120f, 120f), string.Empty, NumberBoxStyle);
			GUI.Box(new Rect(220f, 700f, 120f, 120f), string.Empty, NumberBoxStyle);
			GUI.Box(new Rect(350f, 700f, 120f, 120f), string.Empty, NumberBoxStyle);
			GUI.Box(new Rect(480f, 700f, 120f, 120f), string.Empty, NumberBoxStyle);
			GUI.Box(new Rect(610f, 700f, 120f, 120f), string.Empty, NumberBoxStyle);
			GUI.Box(new Rect(740f, 700f, 120f, 120f), string.Empty, NumberBoxStyle);
			GUI.Box(new Rect(870f, 700f, 120f, 120f), string.Empty, NumberBoxStyle);
			GUI.Label(new Rect(90f, 700f, 120f, 120f), string.Empty + Slot1, Number1Style);
			GUI.Label(new Rect(220f, 700f, 120f, 120f), string.Empty + Slot2, Number2Style);
			GUI.Label(new Rect(350f, 700f, 120f, 120f), string.Empty + Slot3, Number3Style);
			GUI.Label(new Rect(480f, 700f, 120f, 120f), string.Empty + Slot4, Number4Style);
			GUI.Label(new Rect(610f, 700f, 120f, 120f), string.Empty + Slot5, Number5Style);
			GUI.Label(new Rect(740f, 700f, 120f, 120f), string.Empty + Slot6, Number6Style);
			GUI.Label(new Rect(870f, 700f, 120f, 120f), string.Empty + Slot7, Number7Style);
		}
		// GUI.enabled is left false through the whole keypad and DEL, then restored before the
		// overlays. The LockedStyle button is drawn disabled and has no action.
		if (Lock == true)
		{
			GUI.enabled = false;
			if (GUI.Button(new Rect(0f, 1120f, 1080f, 800f), string.Empty, LockedStyle))
			{
			}
		}
		else
		{
			GUI.enabled = true;
		}
		// Each digit key checks the slots from 7 down to 1 so that only one slot fills per press.
		// Example: slots 1 to 3 filled. Slots 7, 6 and 5 fail because their predecessor is -1,
		// slot 4 fills, and the checks for 3, 2 and 1 fail because those slots are already taken.
		// Checking from 1 upward would let the slot just filled satisfy the next check and cascade
		// the same digit into every remaining slot.
		if (GUI.Button(new Rect(0f, 1120f, 360f, 200f), "1", KeyboardStyle))
		{
			if (Slot6 > -1 && Slot7B == true)
			{
				Slot7 = 1;
				Slot7B = false;
				Slot7D = true;
				Slot6D = false;
			}
			if (Slot5 > -1 && Slot6B == true)
			{
				Slot6 = 1;
				Slot6B = false;
				Slot6D = true;
				Slot5D = false;
			}
			if (Slot4 > -1 && Slot5B == true)
			{
				Slot5 = 1;
				Slot5B = false;
				Slot5D = true;
				Slot4D = false;
			}
			if (Slot3 > -1 && Slot4B == true)
			{
				Slot4 = 1;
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
			// Slot 1 has no predecessor, so it uses its own emptiness instead. Unlike the other
			// branches, there is no earlier D flag to clear.
			if (Slot1 == -1 && Slot1B == true)
			{
				Slot1 = 1;
				Slot1B = false;
				Slot1D = true;
			}
		}
		if (GUI.Button(new Rect(360f, 1120f, 360f, 200f), "2", KeyboardStyle))
		{
			if (Slot6 > -1 && Slot7B == true)
			{
				Slot7 = 2;
				Slot7B = false;
				Slot7D = true;
				Slot6D = false;
			}
			if (Slot5 > -1 && Slot6B == true)
			{
				Slot6 = 2;
				Slot6B = false;
				Slot6D = true;
				Slot5D = false;
			}
			if (Slot4 > -1 && Slot5B == true)
			{
				Slot5 = 2;
				Slot5B = false;
				Slot5D = true;
				Slot4D = false;
			}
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
		if (GUI.Button(new Rect(720f, 1120f, 360f, 200f), "3", KeyboardStyle))
		{
			if (Slot6 > -1 && Slot7B == true)
			{
				Slot7 = 3;
				Slot7B = false;
				Slot7D = true;
				Slot6D = false;
			}
			if (Slot5 > -1 && Slot6B == true)
			{
				Slot6 = 3;
				Slot6B = false;
				Slot6D = true;
				Slot5D = false;
			}
			if (Slot4 > -1 && Slot5B == true)
			{
				Slot5 = 3;
				Slot5B = false;
				Slot5D = true;
				Slot4D = false;
			}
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
		if (GUI.Button(new Rect(0f, 1320f, 360f, 200f), "4", KeyboardStyle))
		{
			if (Slot6 > -1 && Slot7B == true)
			{
				Slot7 = 4;
				Slot7B = false;
				Slot7D = true;
				Slot6D = false;
			}
			if (Slot5 > -1 && Slot6B == true)
			{
				Slot6 = 4;
				Slot6B = false;
				Slot6D = true;
				Slot5D = false;
			}
			if (Slot4 > -1 && Slot5B == true)
			{
				Slot5 = 4;
				Slot5B = false;
				Slot5D = true;
				Slot4D = false;
			}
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
		if (GUI.Button(new Rect(360f, 1320f, 360f, 200f), "5", KeyboardStyle))
		{
			if (Slot6 > -1 && Slot7B == true)
			{
				Slot7 = 5;
				Slot7B = false;
				Slot7D = true;
				Slot6D = false;
			}
			if (Slot5 > -1 && Slot6B == true)
			{
				Slot6 = 5;
				Slot6B = false;
				Slot6D = true;
				Slot5D = false;
			}
			if (Slot4 > -1 && Slot5B == true)
			{
				Slot5 = 5;
				Slot5B = false;
				Slot5D = true;
				Slot4D = false;
			}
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
		if (GUI.Button(new Rect(720f, 1320f, 360f, 200f), "6", KeyboardStyle))
		{
			if (Slot6 > -1 && Slot7B == true)
			{
				Slot7 = 6;
				Slot7B = false;
				Slot7D = true;
				Slot6D = false;
			}
			if (Slot5 > -1 && Slot6B == true)
			{
				Slot6 = 6;
				Slot6B = false;
				Slot6D = true;
				Slot5D = false;
			}
			if (Slot4 > -1 && Slot5B == true)
			{
				Slot5 = 6;
				Slot5B = false;
				Slot5D = true;
				Slot4D = false;
			}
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
		if (GUI.Button(new Rect(0f, 1520f, 360f, 200f), "7", KeyboardStyle))
		{
			if (Slot6 > -1 && Slot7B == true)
			{
				Slot7 = 7;
				Slot7B = false;
				Slot7D = true;
				Slot6D = false;
			}
			if (Slot5 > -1 && Slot6B == true)
			{
				Slot6 = 7;
				Slot6B = false;
				Slot6D = true;
				Slot5D = false;
			}
			if (Slot4 > -1 && Slot5B == true)
			{
				Slot5 = 7;
				Slot5B = false;
				Slot5D = true;
				Slot4D = false;
			}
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
		if (GUI.Button(new Rect(360f, 1520f, 360f, 200f), "8", KeyboardStyle))
		{
			if (Slot6 > -1 && Slot7B == true)
			{
				Slot7 = 8;
				Slot7B = false;
				Slot7D = true;
				Slot6D = false;
			}
			if (Slot5 > -1 && Slot6B == true)
			{
				Slot6 = 8;
				Slot6B = false;
				Slot6D = true;
				Slot5D = false;
			}
			if (Slot4 > -1 && Slot5B == true)
			{
				Slot5 = 8;
				Slot5B = false;
				Slot5D = true;
				Slot4D = false;
			}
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
		if (GUI.Button(new Rect(720f, 1520f, 360f, 200f), "9", KeyboardStyle))
		{
			if (Slot6 > -1 && Slot7B == true)
			{
				Slot7 = 9;
				Slot7B = false;
				Slot7D = true;
				Slot6D = false;
			}
			if (Slot5 > -1 && Slot6B == true)
			{
				Slot6 = 9;
				Slot6B = false;
				Slot6D = true;
				Slot5D = false;
			}
			if (Slot4 > -1 && Slot5B == true)
			{
				Slot5 = 9;
				Slot5B = false;
				Slot5D = true;
				Slot4D = false;
			}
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
		if (GUI.Button(new Rect(0f, 1720f, 360f, 200f), string.Empty, KeyboardStyle))
		{
		}
		if (GUI.Button(new Rect(360f, 1720f, 360f, 200f), "0", KeyboardStyle))
		{
			if (Slot6 > -1 && Slot7B == true)
			{
				Slot7 = 0;
				Slot7B = false;
				Slot7D = true;
				Slot6D = false;
			}
			if (Slot5 > -1 && Slot6B == true)
			{
				Slot6 = 0;
				Slot6B = false;
				Slot6D = true;
				Slot5D = false;
			}
			if (Slot4 > -1 && Slot5B == true)
			{
				Slot5 = 0;
				Slot5B = false;
				Slot5D = true;
				Slot4D = false;
			}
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
		// DEL checks from slot 1 upward so the flag it hands back to the previous slot is not seen
		// again in the same press. Example: slots 1 to 3 filled with Slot3D set. Only the Slot3D
		// branch runs, emptying slot 3 and marking slot 2. With nothing entered, no flag is set
		// and the press does nothing.
		if (GUI.Button(new Rect(720f, 1720f, 360f, 200f), "DEL", KeyboardStyle))
		{
			// Clearing slot 1 marks no other slot, so further DEL presses do nothing until a digit
			// is entered.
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
			if (Slot5D == true)
			{
				Slot5 = -1;
				Slot5B = true;
				Slot5D = false;
				Slot4D = true;
			}
			if (Slot6D == true)
			{
				Slot6 = -1;
				Slot6B = true;
				Slot6D = false;
				Slot5D = true;
			}
			if (Slot7D == true)
			{
				Slot7 = -1;
				Slot7B = true;
				Slot7D = false;
				Slot6D = true;
			}
		}
		GUI.enabled = true;
		// Opening overlay, shown while arriving from the main menu. PLAY clears GameD4, so the
		// overlay disappears on the next frame and the round starts with the digits Start
		// generated.
		if (MainMenu.GameD4 == true)
		{
			GUI.Box(new Rect(0f, 260f, 1080f, 860f), string.Empty, MenuBorderStyle);
			GUI.Label(new Rect(50f, 310f, 980f, 760f), "- HARD -\n\n7 NUMBERS\n\nPRESS THE PLAY BUTTON TO START", OpeningStyle);
			if (GUI.Button(new Rect(0f, 920f, 540f, 200f), "MENU", MenuReplayStyle))
			{
				ScoreD4 = 0;
				PlayMenuD4 = false;
				Application.LoadLevel("02_MainMenu");
			}
			if (GUI.Button(new Rect(540f, 920f, 540f, 200f), "PLAY", MenuReplayStyle))
			{
				Visibility = true;
				StartCoroutine(LockBool());
				MainMenu.GameD4 = false;
				// The bar restarts full when the digits appear, because Update has been draining
				// it since the scene loaded.
				TimerRemaining = 3f;
			}
		}
		GUI.enabled = true;
		// Failure overlay, raised by a wrong FINISH before the reload. Both of its buttons zero
		// the score; REPLAY loads the scene R4_Hard.
		if (PlayMenuD4 == true)
		{
			GUI.Box(new Rect(0f, 260f, 1080f, 860f), string.Empty, MenuBorderStyle);
			GUI.Label(new Rect(50f, 310f, 980f, 500f), "OOPS, YOU GOT IT WRONG..\n\nTRY AGAIN!", OpeningStyle);
			GUI.Label(new Rect(50f, 750f, 980f, 100f), "YOUR SCORE: " + ScoreD4, OpeningStyle);
			if (GUI.Button(new Rect(0f, 920f, 540f, 200f), "MENU", MenuReplayStyle))
			{
				ScoreD4 = 0;
				PlayMenuD4 = false;
				Application.LoadLevel("02_MainMenu");
			}
			if (GUI.Button(new Rect(540f, 920f, 540f, 200f), "REPLAY", MenuReplayStyle))
			{
				ScoreD4 = 0;
				PlayMenuD4 = false;
				Application.LoadLevel("R4_Hard");
			}
		}
		GUI.enabled = true;
		// Success overlay, raised by a correct FINISH. The digits for the next round were already
		// drawn by Start on the reload.
		if (!(NextMenuD4 == true))
		{
			return;
		}
		GUI.Box(new Rect(0f, 450f, 1080f, 670f), string.Empty, MenuBorderStyle);
		GUI.Label(new Rect(50f, 500f, 980f, 570f), "CONGRATULATIONS!", OpeningStyle);
		if (!BackMenu && GUI.Button(new Rect(0f, 920f, 540f, 200f), "MENU", MenuReplayStyle))
		{
			BackMenu = true;
		}
		// NEXT starts the next round like PLAY does, but it keeps ScoreD4 so the run's score
		// carries forward.
		if (!BackMenu && GUI.Button(new Rect(540f, 920f, 540f, 200f), "NEXT", MenuReplayStyle))
		{
			Visibility = true;
			StartCoroutine(LockBool());
			NextMenuD4 = false;
			TimerRemaining = 3f;
		}
		// Quit confirmation, drawn over the success overlay. YES zeroes the score and returns to
		// the main menu. NO clears BackMenu, which brings back MENU and NEXT.
		if (BackMenu == true)
		{
			GUI.Box(new Rect(0f, 450f, 1080f, 670f), string.Empty, MenuBorderStyle);
			GUI.Label(new Rect(50f, 500f, 980f, 570f), "ARE YOU SURE YOU WANT TO QUIT?\nYOU'LL LOSE YOUR POINTS", OpeningStyle);
			if (GUI.Button(new Rect(0f, 920f, 540f, 200f), "YES", MenuReplayStyle))
			{
				ScoreD4 = 0;
				PlayMenuD4 = false;
				Application.LoadLevel("02_MainMenu");
			}
			if (GUI.Button(new Rect(540f, 920f, 540f, 200f), "NO", MenuReplayStyle))
			{
				BackMenu = false;
			}
		}
	}

	/// <summary>
	/// Started by PLAY and NEXT. After three seconds it unlocks the keypad, hides the target digits
	/// and shows the entry slots in one step, so the player never sees both at once. Each button
	/// press starts a separate coroutine.
	/// </summary>
	public virtual System.Collections.IEnumerator LockBool()
	{
		yield return new WaitForSeconds(3f);
		Lock = false;
		Visibility = false;
		CanPlay = true;
	}

	public virtual void Main()
	{
	}
}
