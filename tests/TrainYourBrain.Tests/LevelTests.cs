/*
 * Drives each difficulty's scene from the main menu with taps and waited time, checking the digit
 * row, the number keyboard that fills its slots, the score after each right answer and the high
 * score kept in the PlayerPrefs file. Every theory runs once per row of Levels. Each Game gets its
 * own prefs file unless a test hands it one through Game.Stored. A level's replay scene is its
 * name with the first letter swapped for "R", so "D1_VeryEasy" gives "R1_VeryEasy".
 */
using Xunit;

public class LevelTests
{
	// The main menu's caption, the scene and the number of digits of each level.
	public static TheoryData<string, string, int> Levels => new TheoryData<string, string, int>
	{
		{ "VERY EASY", "D1_VeryEasy", 4 },
		{ "EASY", "D2_Easy", 5 },
		{ "MEDIUM", "D3_Medium", 6 },
		{ "HARD", "D4_Hard", 7 },
		{ "INSANE", "D5_Insane", 8 },
	};

	/// <summary>
	/// Taps PLAY on the main menu to show the difficulty buttons, then the level's caption, which
	/// loads that level's scene.
	/// </summary>
	static Game Open (string difficulty, string prefs = null)
	{
		var game = new Game ("02_MainMenu", prefs);
		game.Tap ("PLAY");
		game.Tap (difficulty);
		return game;
	}

	[Fact]
	public void VeryEasyRightAnswerScoresOne ()
	{
		var game = new Game ("02_MainMenu");
		game.Tap ("PLAY");
		game.Tap ("VERY EASY");
		game.Tap ("PLAY");
		// The row is read right after PLAY, while the digits still show; it turns to empty slots
		// once the timer runs out.
		string digits = game.Row;
		Assert.Equal (4, digits.Length);
		Assert.True (game.Shows ("TimerBar"));
		// A little over the three-second timer, stepped in 0.1 s frames, so the slots and the
		// keyboard are up.
		game.Wait (3.1f);
		game.Type (digits);
		game.Tap ("FINISH");
		Assert.True (game.Shows ("CONGRATULATIONS!"));
		Assert.Equal ("1", game.After ("SCORE"));
	}

	[Theory]
	[MemberData (nameof (Levels))]
	public void PlaysRoundsUntilAWrongAnswer (string difficulty, string scene, int count)
	{
		var game = Open (difficulty);
		Assert.Equal (scene, game.Scene);
		Assert.True (game.Shows ("- " + difficulty + " -\n\n" + count + " NUMBERS\n\nPRESS THE PLAY BUTTON TO START"));
		game.Tap ("MENU");
		Assert.Equal ("02_MainMenu", game.Scene);
		game.Tap ("PLAY");
		game.Tap (difficulty);

		game.Tap ("PLAY");
		string digits = game.Row;
		Assert.Matches ("^[0-9]{" + count + "}$", digits);
		Assert.True (game.Shows ("TimerBar"));
		// The number keys are not drawn, or not enabled, while the digits show.
		Assert.False (game.HasButton ("1"));
		game.Wait (3.1f);
		Assert.Equal (new string ('_', count), game.Row);
		Assert.True (game.HasButton ("1"));
		game.Type (digits);
		game.Tap ("FINISH");
		Assert.True (game.Shows ("CONGRATULATIONS!"));
		Assert.Equal ("1", game.After ("SCORE"));

		game.Tap ("MENU");
		// Tapping MENU during a run asks first; NO must keep the run and its score.
		Assert.True (game.Shows ("ARE YOU SURE YOU WANT TO QUIT?\nYOU'LL LOSE YOUR POINTS"));
		game.Tap ("NO");
		game.Tap ("NEXT");
		Assert.Matches ("^[0-9]{" + count + "}$", game.Row);
		game.Answer (true);
		Assert.Equal ("2", game.After ("SCORE"));

		game.Tap ("NEXT");
		game.Answer (false);
		Assert.True (game.Shows ("OOPS, YOU GOT IT WRONG..\n\nTRY AGAIN!"));
		Assert.True (game.Shows ("YOUR SCORE: 2"));
		Assert.True (game.Shows ("LEVEL HIGHSCORE : 2"));
		game.Tap ("REPLAY");
		// Scene "D3_Medium", for example, leads to "R3_Medium".
		Assert.Equal ("R" + scene.Substring (1), game.Scene);
	}

	[Theory]
	[MemberData (nameof (Levels))]
	public void KeyboardFillsAndEmptiesTheSlotsInOrder (string difficulty, string scene, int count)
	{
		var game = Open (difficulty);
		game.Tap ("PLAY");
		// A tap at a fixed point while the digits show; the row still turns to empty slots
		// afterwards.
		game.Tap (180, 1220);
		game.Wait (3.1f);
		Assert.Equal (new string ('_', count), game.Row);

		game.Type ("12");
		Assert.Equal ("12" + new string ('_', count - 2), game.Row);
		game.Tap ("DEL");
		Assert.Equal ("1" + new string ('_', count - 1), game.Row);
		// Slots fill left to right and DEL empties the last filled one. With 4 numbers: "12", then
		// DEL gives "1___", "34" gives "134_", "0" fills "1340" and offers FINISH, and two DELs
		// give "134_" and then "13__".
		game.Type ("3456789".Substring (0, count - 2));
		Assert.False (game.HasButton ("FINISH"));
		game.Type ("0");
		Assert.Equal ("1" + "3456789".Substring (0, count - 2) + "0", game.Row);
		Assert.True (game.HasButton ("FINISH"));
		game.Tap ("DEL");
		Assert.Equal ("1" + "3456789".Substring (0, count - 2) + "_", game.Row);
		Assert.False (game.HasButton ("FINISH"));
		game.Tap ("DEL");
		Assert.Equal ("1" + "3456789".Substring (0, count - 3) + "__", game.Row);
	}

	[Theory]
	[MemberData (nameof (Levels))]
	public void WrongAnswerKeepsAHigherStoredScore (string difficulty, string scene, int count)
	{
		// The key is "ScoreLvl" plus the scene's digit, so "D3_Medium" reads "ScoreLvl3". The
		// stored 5 is above the 1 this run reaches, so it must stay the high score.
		var game = Open (difficulty, Game.Stored ("ScoreLvl" + scene[1] + "=5"));
		game.Tap ("PLAY");
		game.Answer (true);
		game.Tap ("NEXT");
		game.Answer (false);
		Assert.True (game.Shows ("YOUR SCORE: 1"));
		Assert.True (game.Shows ("LEVEL HIGHSCORE : 5"));
	}

	[Theory]
	[MemberData (nameof (Levels))]
	public void QuittingARoundResetsTheScore (string difficulty, string scene, int count)
	{
		var game = Open (difficulty);
		game.Tap ("PLAY");
		game.Answer (true);
		game.Tap ("MENU");
		// YES leaves the level and drops the points won so far.
		game.Tap ("YES");
		Assert.Equal ("02_MainMenu", game.Scene);
		game.Tap ("PLAY");
		game.Tap (difficulty);
		Assert.Equal ("0", game.After ("SCORE"));

		game.Tap ("PLAY");
		game.Answer (true);
		game.Tap ("NEXT");
		game.Answer (false);
		// After a wrong answer a single MENU tap goes straight to the main menu, with no question
		// first.
		game.Tap ("MENU");
		Assert.Equal ("02_MainMenu", game.Scene);
		game.Tap ("PLAY");
		game.Tap (difficulty);
		Assert.Equal ("0", game.After ("SCORE"));
	}

	[Theory]
	[MemberData (nameof (Levels))]
	public void ReplayScreenOffersTheMenuOrTheLevelAgain (string difficulty, string scene, int count)
	{
		string replay = "R" + scene.Substring (1);
		// Opens the replay scene straight away, with a stored high score of 4 for its level.
		var game = new Game (replay, Game.Stored ("ScoreLvl" + scene[1] + "=4"));
		Assert.True (game.Shows ("LEVEL HIGHSCORE : 4"));
		Assert.True (game.Shows ("DO YOU WANT TO TRY ANOTHER DIFFICULTY?"));
		game.Tap ("NO");
		Assert.Equal (scene, game.Scene);
		Assert.True (game.Shows ("- " + difficulty + " -\n\n" + count + " NUMBERS\n\nPRESS THE PLAY BUTTON TO START"));

		// A fresh Game with its own empty prefs file.
		game = new Game (replay);
		game.Tap ("YES");
		Assert.Equal ("02_MainMenu", game.Scene);
	}
}
