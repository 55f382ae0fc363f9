/*
 * Runs one round of a five-digit memory game on Unity's immediate-mode GUI. Start rolls five
 * digits. PLAY or NEXT shows them for three seconds while the keypad is locked. The LockBool
 * coroutine then hides them and unlocks an on-screen keypad that fills five slots from left to
 * right. OnGUI draws everything and handles every button; FINISH compares the slots with the
 * digits and reloads this same scene. The static fields PlayMenuD2, NextMenuD2 and ScoreD2 keep
 * their values across that reload, so the fresh instance opens on the game-over or congratulation
 * menu with the running score intact.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class D2_Easy : MonoBehaviour
{
    /// <summary>
    /// Set by a wrong FINISH just before the scene reloads; while true, the game-over menu is
    /// drawn. Being static it survives the reload, and Start clears it only when MainMenu.GameD2 is
    /// true.
    /// </summary>
    [System.NonSerialized] public static bool PlayMenuD2;
    /// <summary>
    /// Set by a correct FINISH before the reload so the new instance opens on the congratulation
    /// menu; cleared by that menu's NEXT button.
    /// </summary>
    [System.NonSerialized] public static bool NextMenuD2;
    /// <summary>
    /// While true, OnGUI disables the keypad. Start sets it and only LockBool clears it, so the
    /// keypad stays locked behind every menu until a PLAY or NEXT press has finished its
    /// three-second wait.
    /// </summary>
    public bool Lock = false;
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
    public GUIStyle StartStyle;
    public GUIStyle NumberBoxStyle;
    public GUIStyle OpeningStyle;
    public GUIStyle MenuBorderStyle;
    /// <summary>
    /// Set only by LockBool; nothing in this class clears it again until the scene reloads.
    /// </summary>
    public bool CanPlay; //Allows the player to play
    /// <summary>
    /// Set by PLAY or NEXT and cleared by LockBool, so the digits stay on screen for the length of
    /// the coroutine's wait.
    /// </summary>
    public bool Visibility; //Writes the Secuence Of Numbers
    /// <summary>
    /// Each digit is 0 to 9, rolled again by Start on every scene load; digits may repeat.
    /// </summary>
    public int Number1; //Random Number
    public int Number2; //Random Number
    public int Number3; //Random Number
    public int Number4; //Random Number
    public int Number5; //Random Number
    /// <summary>
    /// -1 means the slot is empty; otherwise it holds a digit from 0 to 9 typed on the keypad.
    /// </summary>
    public int Slot1; //Slot Number
    public int Slot2; //Slot Number
    public int Slot3; //Slot Number
    public int Slot4; //Slot Number
    public int Slot5; //Slot Number
    /// <summary>
    /// True while the slot is empty and may take the next digit; a digit key sets it false, and DEL
    /// sets it true again.
    /// </summary>
    public bool Slot1B; //If the Slot's Number can be changed
    public bool Slot2B; //If the Slot's Number can be changed
    public bool Slot3B; //If the Slot's Number can be changed
    public bool Slot4B; //If the Slot's Number can be changed
    public bool Slot5B; //If the Slot's Number can be changed
    /// <summary>
    /// At most one of these five is true at any time: the one for the last filled slot, which is
    /// the only slot DEL will clear.
    /// </summary>
    public bool Slot1D; //If the Slot's Number can be deleted
    public bool Slot2D; //If the Slot's Number can be deleted
    public bool Slot3D; //If the Slot's Number can be deleted
    public bool Slot4D; //If the Slot's Number can be deleted
    public bool Slot5D; //If the Slot's Number can be deleted
    /// <summary>
    /// Counts correct rounds in a row across reloads. Every MENU, YES and REPLAY press resets it to
    /// 0, and it is compared with the saved high score only after a wrong answer.
    /// </summary>
    [System.NonSerialized] public static int ScoreD2 = 0;
    /// <summary>
    /// Divisor for the timer bar width, so it must not be 0. Its value of 3 matches the
    /// WaitForSeconds(3) in LockBool, so the bar empties as the keypad unlocks.
    /// </summary>
    public float TimerFull = 3; //Full TIME
    /// <summary>
    /// Update drains it from the moment the scene loads, which is why PLAY and NEXT reset it to 3
    /// before the visible countdown starts.
    /// </summary>
    public float TimerRemaining = 3; //Remaining TIME
    public Texture2D TimerBorder;
    public Texture2D TimerBar;
    /// <summary>
    /// Read only inside the congratulation menu, where it swaps the MENU and NEXT buttons for a
    /// YES/NO confirmation.
    /// </summary>
    public bool BackMenu; //If the Quit Menu is active so the user can go back to the main menu

    /// <summary>
    /// Runs on every load of this scene, including the reloads FINISH triggers, so each round gets
    /// new digits and empty slots while the static score and menu flags carry over.
    /// </summary>
    public void Start ()
    {
        //If the player is playing for the first time
        if(MainMenu.GameD2 == true)
        {
        	// MainMenu.GameD2 being true means the start menu will be drawn, so flags left over
        	// from an earlier run are cleared to keep the game-over or next menu from appearing on
        	// top of it.
        	PlayMenuD2 = false;
        	NextMenuD2 = false;
        }       

        // Keeps the keypad disabled under whichever menu this load opens on.
        Lock = true;

        BackMenu = false;

        CanPlay = false;
        Visibility = false;

        // The int overload of Random.Range excludes its upper bound, so 10 gives digits 0 through
        // 9.
        Number1 = Random.Range(0, 10);
        Number2 = Random.Range(0, 10);
        Number3 = Random.Range(0, 10);
        Number4 = Random.Range(0, 10);
        Number5 = Random.Range(0, 10);

        // Both the keypad fill tests and the slot colors below test against -1.
        Slot1 = -1;
        Slot2 = -1;
        Slot3 = -1;
        Slot4 = -1;
        Slot5 = -1;

        // Every slot starts ready to take a digit.
        Slot1B = true;
        Slot2B = true;
        Slot3B = true;
        Slot4B = true;
        Slot5B = true;

        // No slot can be deleted until one has been filled.
        Slot1D = false;
        Slot2D = false;
        Slot3D = false;
        Slot4D = false;
        Slot5D = false;

    }

    /// <summary>
    /// Lowers the countdown by each frame's duration; at 60 frames per second that is about 0.0167
    /// per frame, so 3 seconds takes about 180 frames. It stops once the value reaches 0 or below,
    /// so the last step can leave it slightly under 0.
    /// </summary>
    public void Update ()
    {
        if(TimerRemaining > 0)
        {
            TimerRemaining -= Time.deltaTime;
        }   
    }

    /// <summary>
    /// Unity may call this several times per frame, once for each GUI event, and every button check
    /// and state change in the class happens here. Positions are written for a 1080 by 1920 layout
    /// and scaled with int arithmetic, multiplying before dividing. On a 720 by 1280 screen, 260 *
    /// 1280 / 1920 gives 173.
    /// </summary>
    public void OnGUI()
    {

    	//Writing SCORE
    	GUI.Label(new Rect (0 * Screen.width / 1080, 260 * Screen.height / 1920, 1080 * Screen.width / 1080, 100 * Screen.height / 1920), "SCORE", ScoreStyle);
    	// Concatenating with "" turns the int score into the label's string.
    	GUI.Label(new Rect (0 * Screen.width / 1080, 360 * Screen.height / 1920, 1080 * Screen.width / 1080, 100 * Screen.height / 1920), "" + ScoreD2, ScoreStyle);
    	// PlayerPrefs.GetInt returns 0 when no high score has been saved yet.
    	GUI.Label(new Rect (50 * Screen.width / 1080, 50 * Screen.height / 1920, 400 * Screen.width / 1080, 100 * Screen.height / 1920), "LEVEL HIGHSCORE : " + PlayerPrefs.GetInt("ScoreLvl2"), HighScoreStyle);

    	// The countdown bar is drawn only while no menu is showing.
    	if(MainMenu.GameD2 == false && PlayMenuD2 == false && NextMenuD2 == false)
    	{
            GUI.DrawTexture(new Rect (25 * Screen.width / 1080, 575 * Screen.height / 1920, 1030 * Screen.width / 1080, 50 * Screen.height / 1920), TimerBorder);
            // The width is float math because TimerRemaining is a float. With 1.5 of 3 seconds
            // left, 1020 * 1.5 / 3 gives 510 reference units. At full time the bar sits 5 units
            // inside each end of the border.
            GUI.DrawTexture(new Rect (30 * Screen.width / 1080, 575 * Screen.height / 1920, (1020 * TimerRemaining / TimerFull) * Screen.width / 1080, 50 * Screen.height / 1920), TimerBar);
    	}

        //When the Slot's Number is not defined
        if(Slot1 < 0) Number1Style.normal.textColor = Color.white;
        else Number1Style.normal.textColor = Color.black;

        // The colors are written into the shared style objects on every pass, before the slot
        // labels below use them: white while a slot is empty and black once it holds a digit.
        if(Slot2 < 0) Number2Style.normal.textColor = Color.white;
        else Number2Style.normal.textColor = Color.black;

        if(Slot3 < 0) Number3Style.normal.textColor = Color.white;
        else Number3Style.normal.textColor = Color.black;

        if(Slot4 < 0) Number4Style.normal.textColor = Color.white;
        else Number4Style.normal.textColor = Color.black;

        if(Slot5 < 0) Number5Style.normal.textColor = Color.white;
        else Number5Style.normal.textColor = Color.black;

    	//Writing FINISH

        GUI.Box(new Rect (0 * Screen.width / 1080, 920 * Screen.height / 1920, 1080 * Screen.width / 1080, 200 * Screen.height / 1920), "FINISH", FinishStyle);

        // The FINISH button exists only once slot 5 is filled; before that, only the box above is
        // drawn. Because slots fill strictly in order, slot 5 being filled means all five are.
        if(Slot5B == false)
        {
    	    if(GUI.Button(new Rect (0 * Screen.width / 1080, 920 * Screen.height / 1920, 1080 * Screen.width / 1080, 200 * Screen.height / 1920), "FINISH", FinishButtonStyle))
    	    {
    	    	// Every slot must match its digit in position. For example, digits 3 1 4 1 5
    	    	// against slots 3 1 4 5 1 fail.
    	    	if(Slot1 == Number1 && Slot2 == Number2 && Slot3 == Number3 && Slot4 == Number4 && Slot5 == Number5)
    	    	{
                    // Adds to the static score, which the reload below keeps.
                    ScoreD2++;
    	    		NextMenuD2 = true;
    	    		// The reload runs Start again, giving new digits, empty slots and Lock set.
    	    		// NextMenuD2 makes the new instance show the congratulation menu.
    	    		Application.LoadLevel("D2_Easy");
    	    	}
    	    	else
    	    	{
                    // The high score is saved only on a wrong answer and only when the run beats
                    // it. For example, a run of 4 against a stored 3 stores 4.
                    if(ScoreD2 > PlayerPrefs.GetInt("ScoreLvl2")) PlayerPrefs.SetInt("ScoreLvl2", ScoreD2);
    	    		PlayMenuD2 = true;
    	    		// Reloads with PlayMenuD2 set so the game-over menu shows the score that was
    	    		// just reached.
    	    		Application.LoadLevel("D2_Easy");
    	    	}
    	    }
    	}
    	
    	//Writing Sequence of 5 numbers
    	if (Visibility == true)
    	{
            // The digits use the same five rects as the slots below. LockBool clears Visibility in
            // the same step that sets CanPlay, so the slots replace the digits in place.
            GUI.Box(new Rect (220 * Screen.width / 1080, 700 * Screen.height / 1920, 120 * Screen.width / 1080, 120 * Screen.height / 1920), "", NumberBoxStyle);
            GUI.Box(new Rect (350 * Screen.width / 1080, 700 * Screen.height / 1920, 120 * Screen.width / 1080, 120 * Screen.height / 1920), "", NumberBoxStyle);
            GUI.Box(new Rect (480 * Screen.width / 1080, 700 * Screen.height / 1920, 120 * Screen.width / 1080, 120 * Screen.height / 1920), "", NumberBoxStyle);
            GUI.Box(new Rect (610 * Screen.width / 1080, 700 * Screen.height / 1920, 120 * Screen.width / 1080, 120 * Screen.height / 1920), "", NumberBoxStyle);
            GUI.Box(new Rect (740 * Screen.width / 1080, 700 * Screen.height / 1920, 120 * Screen.width / 1080, 120 * Screen.height / 1920), "", NumberBoxStyle);
            GUI.Label(new Rect (220 * Screen.width / 1080, 700 * Screen.height / 1920, 120 * Screen.width / 1080, 120 * Screen.height / 1920), "" + Number1, NumberStyle);
            GUI.Label(new Rect (350 * Screen.width / 1080, 700 * Screen.height / 1920, 120 * Screen.width / 1080, 120 * Screen.height / 1920), "" + Number2, NumberStyle);
            GUI.Label(new Rect (480 * Screen.width / 1080, 700 * Screen.height / 1920, 120 * Screen.width / 1080, 120 * Screen.height / 1920), "" + Number3, NumberStyle);
            GUI.Label(new Rect (610 * Screen.width / 1080, 700 * Screen.height / 1920, 120 * Screen.width / 1080, 120 * Screen.height / 1920), "" + Number4, NumberStyle);
            GUI.Label(new Rect (740 * Screen.width / 1080, 700 * Screen.height / 1920, 120 * Screen.width / 1080, 120 * Screen.height / 1920), "" + Number5, NumberStyle);
        }

        //Writing Player Input

        if(CanPlay == true)
        {
            GUI.Box(new Rect (220 * Screen.width / 1080, 700 * Screen.height / 1920, 120 * Screen.width / 1080, 120 * Screen.height / 1920), "", NumberBoxStyle);
            GUI.Box(new Rect (350 * Screen.width / 1080, 700 * Screen.height / 1920, 120 * Screen.width / 1080, 120 * Screen.height / 1920), "", NumberBoxStyle);
            GUI.Box(new Rect (480 * Screen.width / 1080, 700 * Screen.height / 1920, 120 * Screen.width / 1080, 120 * Screen.height / 1920), "", NumberBoxStyle);
            GUI.Box(new Rect (610 * Screen.width / 1080, 700 * Screen.height / 1920, 120 * Screen.width / 1080, 120 * Screen.height / 1920), "", NumberBoxStyle);
            GUI.Box(new Rect (740 * Screen.width / 1080, 700 * Screen.height / 1920, 120 * Screen.width / 1080, 120 * Screen.height / 1920), "", NumberBoxStyle);
            // An empty slot prints -1, in the white color chosen above.
            GUI.Label(new Rect (220 * Screen.width / 1080, 700 * Screen.height / 1920, 120 * Screen.width / 1080, 120 * Screen.height / 1920), "" + Slot1, Number1Style);
            GUI.Label(new Rect (350 * Screen.width / 1080, 700 * Screen.height / 1920, 120 * Screen.width / 1080, 120 * Screen.height / 1920), "" + Slot2, Number2Style);
            GUI.Label(new Rect (480 * Screen.width / 1080, 700 * Screen.height / 1920, 120 * Screen.width / 1080, 120 * Screen.height / 1920), "" + Slot3, Number3Style);
            GUI.Label(new Rect (610 * Screen.width / 1080, 700 * Screen.height / 1920, 120 * Screen.width / 1080, 120 * Screen.height / 1920), "" + Slot4, Number4Style);
            GUI.Label(new Rect (740 * Screen.width / 1080, 700 * Screen.height / 1920, 120 * Screen.width / 1080, 120 * Screen.height / 1920), "" + Slot5, Number5Style);
        }

        //LOCKING BUTTONS

        if(Lock == true)
        {
            // Setting GUI.enabled to false disables every control drawn after it until the reset
            // after the keypad. The digit and DEL buttons still draw, but they return false, and
            // the LockedStyle button covers the whole keypad area from y 1120 down.
            GUI.enabled = false;

            //FAKE BUTTON (TO CATCH INPUTS)
            if(GUI.Button (new Rect (0 * Screen.width / 1080, 1120 * Screen.height / 1920, 1080 * Screen.width / 1080, 800 * Screen.height / 1920), "", LockedStyle))
            {
            }
        }
        else GUI.enabled = true;

        //KEYBOARD NUMBERS

        if(GUI.Button (new Rect (0 * Screen.width / 1080, 1120 * Screen.height / 1920, 360 * Screen.width / 1080, 200 * Screen.height / 1920), "1", KeyboardStyle))
        {
            //pushes the numbers to the next slots
            if(Slot4 > -1 && Slot5B == true)
            {
                // The tests run from slot 5 down to slot 1 so that one press fills only one slot,
                // because each test reads the slot before it as it was before this press. With
                // slots 1 and 2 filled, the slot 5 and slot 4 tests fail on empty slots 4 and 3,
                // the slot 3 test stores the digit, and the slot 2 test fails because Slot2B is
                // already false. Running the tests upward would let each fill satisfy the next
                // test and fill every slot at once.
                Slot5 = 1;
                Slot5B = false;
                Slot5D = true;
                // Moves the delete mark from the previous slot to the one just filled.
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

            // This test handles the all-empty case. Once slot 5 is filled, every test in this
            // block fails, so further digit presses are ignored.
            if(Slot1 == -1 && Slot1B == true)
            {
                Slot1 = 1;
                Slot1B = false;
                Slot1D = true;
            }                      
        }

        // Keys 2 to 9 and 0 repeat the key 1 logic with their own digit, so any change to the fill
        // rules has to be made in all ten blocks.
        if(GUI.Button (new Rect (360 * Screen.width / 1080, 1120 * Screen.height / 1920, 360 * Screen.width / 1080, 200 * Screen.height / 1920), "2", KeyboardStyle))
        {
            //pushes the numbers to the next slots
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

        if(GUI.Button (new Rect (720 * Screen.width / 1080, 1120 * Screen.height / 1920, 360 * Screen.width / 1080, 200 * Screen.height / 1920), "3", KeyboardStyle))
        {
            //pushes the numbers to the next slots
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

        // The keypad is a three-column grid of 360 by 200 cells starting at y 1120; this is the
        // second row, at y 1320.
        if(GUI.Button (new Rect (0 * Screen.width / 1080, 1320 * Screen.height / 1920, 360 * Screen.width / 1080, 200 * Screen.height / 1920), "4", KeyboardStyle))
        {
            //pushes the numbers to the next slots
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

        if(GUI.Button (new Rect (360 * Screen.width / 1080, 1320 * Screen.height / 1920, 360 * Screen.width / 1080, 200 * Screen.height / 1920), "5", KeyboardStyle))
        {
            //pushes the numbers to the next slots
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

        if(GUI.Button (new Rect (720 * Screen.width / 1080, 1320 * Screen.height / 1920, 360 * Screen.width / 1080, 200 * Screen.height / 1920), "6", KeyboardStyle))
        {
            //pushes the numbers to the next slots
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

        // Third keypad row, at y 1520.
        if(GUI.Button (new Rect (0 * Screen.width / 1080, 1520 * Screen.height / 1920, 360 * Screen.width / 1080, 200 * Screen.height / 1920), "7", KeyboardStyle))
        {
            //pushes the numbers to the next slots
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

        if(GUI.Button (new Rect (360 * Screen.width / 1080, 1520 * Screen.height / 1920, 360 * Screen.width / 1080, 200 * Screen.height / 1920), "8", KeyboardStyle))
        {
            //pushes the numbers to the next slots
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

        if(GUI.Button (new Rect (720 * Screen.width / 1080, 1520 * Screen.height / 1920, 360 * Screen.width / 1080, 200 * Screen.height / 1920), "9", KeyboardStyle))
        {
            //pushes the numbers to the next slots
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

        // Fills the bottom-left cell of the keypad grid; pressing it changes no state.
        if(GUI.Button (new Rect (0 * Screen.width / 1080, 1720 * Screen.height / 1920, 360 * Screen.width / 1080, 200 * Screen.height / 1920), "", KeyboardStyle))
        {
            //!BLANK!
        }

        // 0 is a valid digit, since Random.Range can roll it, and it stays distinct from the -1
        // that marks an empty slot.
        if(GUI.Button (new Rect (360 * Screen.width / 1080, 1720 * Screen.height / 1920, 360 * Screen.width / 1080, 200 * Screen.height / 1920), "0", KeyboardStyle))
        {
            //pushes the numbers to the next slots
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

        // The tests run from slot 1 up so that only the marked slot is cleared. With slots 1 to 3
        // filled, tests 1 and 2 find no mark, test 3 clears slot 3 and marks slot 2, and tests 4
        // and 5 find no mark. Running downward would follow the moved mark and empty every slot in
        // one press. With nothing filled, no mark is set and the press does nothing.
        if(GUI.Button (new Rect (720 * Screen.width / 1080, 1720 * Screen.height / 1920, 360 * Screen.width / 1080, 200 * Screen.height / 1920), "DEL", KeyboardStyle))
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
                // The slot before becomes the new delete target. The cleared slot's fill flag is
                // true again, so the next digit goes back into it.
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
        }

        // Re-enables the GUI so the menu buttons below respond even while Lock is still true.
        GUI.enabled = true;

        //MENUS

        //START MENU
        if(MainMenu.GameD2 == true)
        {
            // Drawn after the keypad so it appears over the play area. It covers y 260 to 1120,
            // including the FINISH row whose rect its buttons reuse.
            GUI.Box(new Rect (0 * Screen.width / 1080, 260 * Screen.height / 1920, 1080 * Screen.width / 1080, 860 * Screen.height / 1920), "", MenuBorderStyle);
            GUI.Label(new Rect (50 * Screen.width / 1080, 310 * Screen.height / 1920, 980 * Screen.width / 1080, 760 * Screen.height / 1920), "- EASY -\n\n5 NUMBERS\n\nPRESS THE PLAY BUTTON TO START", OpeningStyle);
            //MENU
            if(GUI.Button (new Rect (0 * Screen.width / 1080, 920 * Screen.height / 1920, 540 * Screen.width / 1080, 200 * Screen.height / 1920), "MENU", MenuReplayStyle))
            {
                // Leaving for the main menu discards the running score.
                ScoreD2 = 0;
                PlayMenuD2 = false;
                Application.LoadLevel("02_MainMenu");
            }
            //PLAY
            if(GUI.Button (new Rect (540 * Screen.width / 1080, 920 * Screen.height / 1920, 540 * Screen.width / 1080, 200 * Screen.height / 1920), "PLAY", MenuReplayStyle))
            {
                // Starts the round: digits show now, and LockBool hides them and unlocks the
                // keypad after three seconds.
                Visibility = true;
                StartCoroutine(LockBool());
                // Clearing the shared flag hides this menu from the next GUI pass onward and lets
                // the countdown bar draw.
                MainMenu.GameD2 = false;
                // Restarts the countdown, which has been draining since the scene loaded.
                TimerRemaining = 3;
            }
        } 

        GUI.enabled = true;
        
        //GAME OVER MENU      
        if(PlayMenuD2 == true)
        {
            // Reached only through the reload after a wrong FINISH. Lock is still true from Start
            // and no coroutine runs here, so the keypad stays disabled behind this menu.
            GUI.Box(new Rect (0 * Screen.width / 1080, 260 * Screen.height / 1920, 1080 * Screen.width / 1080, 860 * Screen.height / 1920), "", MenuBorderStyle);
            GUI.Label(new Rect (50 * Screen.width / 1080, 310 * Screen.height / 1920, 980 * Screen.width / 1080, 500 * Screen.height / 1920), "OOPS, YOU GOT IT WRONG..\n\nTRY AGAIN!", OpeningStyle);
            // Shows the score before either button below resets it.
            GUI.Label(new Rect (50 * Screen.width / 1080, 750 * Screen.height / 1920, 980 * Screen.width / 1080, 100 * Screen.height / 1920), "YOUR SCORE: " + ScoreD2, OpeningStyle);
            //GO TO MAINMENU
            if(GUI.Button (new Rect (0 * Screen.width / 1080, 920 * Screen.height / 1920, 540 * Screen.width / 1080, 200 * Screen.height / 1920), "MENU", MenuReplayStyle))
            {
                // Clears the flag as well as the score, so a later return to this scene does not
                // reopen this menu.
                ScoreD2 = 0;
                PlayMenuD2 = false;
                Application.LoadLevel("02_MainMenu");
            }
            //GO TO R2_EASY
            if(GUI.Button (new Rect (540 * Screen.width / 1080, 920 * Screen.height / 1920, 540 * Screen.width / 1080, 200 * Screen.height / 1920), "REPLAY", MenuReplayStyle))
            {
            	// Starts a new run from 0 by loading the scene named R2_Easy.
            	ScoreD2 = 0;
                PlayMenuD2 = false;
                Application.LoadLevel("R2_Easy");
            }
        }
        
        GUI.enabled = true;

        //NEXT MENU
        if(NextMenuD2 == true)
        {
            // Starts lower, at y 450 instead of 260, but ends at the same y 1120 as the other
            // menus, so its buttons share their rects.
            GUI.Box(new Rect (0 * Screen.width / 1080, 450 * Screen.height / 1920, 1080 * Screen.width / 1080, 670 * Screen.height / 1920), "", MenuBorderStyle);
            GUI.Label(new Rect (50 * Screen.width / 1080, 500 * Screen.height / 1920, 980 * Screen.width / 1080, 570 * Screen.height / 1920), "CONGRATULATIONS!", OpeningStyle);
            //GO TO MAINMENU        
            if(BackMenu == false && GUI.Button (new Rect (0 * Screen.width / 1080, 920 * Screen.height / 1920, 540 * Screen.width / 1080, 200 * Screen.height / 1920), "MENU", MenuReplayStyle))
            {
                // Because && short-circuits, GUI.Button is not even called while BackMenu is true.
                // The MENU and NEXT buttons disappear and the YES and NO buttons take their rects.
                BackMenu = true;  
            }
            //GO TO NEXT LEVEL
            if(BackMenu == false && GUI.Button (new Rect (540 * Screen.width / 1080, 920 * Screen.height / 1920, 540 * Screen.width / 1080, 200 * Screen.height / 1920), "NEXT", MenuReplayStyle))
            {
                // The digits for this round were already rolled by Start during the reload, so
                // NEXT only has to show them and start the timed unlock.
                Visibility = true;
                StartCoroutine(LockBool());
                // Clearing the flag hides this menu from the next pass and lets the countdown bar
                // draw.
                NextMenuD2 = false;
                TimerRemaining = 3;
            }

            //QUIT

            if(BackMenu == true)
            {
                // Drawn over the congratulation box at the same rect, so only the question shows.
                GUI.Box(new Rect (0 * Screen.width / 1080, 450 * Screen.height / 1920, 1080 * Screen.width / 1080, 670 * Screen.height / 1920), "", MenuBorderStyle);
                GUI.Label(new Rect (50 * Screen.width / 1080, 500 * Screen.height / 1920, 980 * Screen.width / 1080, 570 * Screen.height / 1920), "ARE YOU SURE YOU WANT TO QUIT?\nYOU'LL LOSE YOUR POINTS", OpeningStyle);

                //YES
                if(GUI.Button (new Rect (0 * Screen.width / 1080, 920 * Screen.height / 1920, 540 * Screen.width / 1080, 200 * Screen.height / 1920), "YES", MenuReplayStyle))
                {
                    // Quitting here discards the score the player has built up.
                    ScoreD2 = 0;
                    PlayMenuD2 = false;
                    Application.LoadLevel("02_MainMenu");
                }

                //NO
                if(GUI.Button (new Rect (540 * Screen.width / 1080, 920 * Screen.height / 1920, 540 * Screen.width / 1080, 200 * Screen.height / 1920), "NO", MenuReplayStyle)) BackMenu = false;
            }
        }
    }

    //Unlocks the input

    public IEnumerator LockBool()
    {
        // WaitForSeconds uses scaled time, the same clock as Time.deltaTime in Update, so the bar
        // and the unlock stay in step.
        yield return new WaitForSeconds(3);
        // All three flags change in the same step, so the digits disappear, the slots appear and
        // the keypad unlocks together.
        Lock = false;
        Visibility = false;
        CanPlay = true;
    }
}
