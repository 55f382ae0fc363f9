/*
 * Checks the opening and main-menu scenes: the tap that leaves the opening, the difficulty list
 * that PLAY toggles, the scoreboard, credits and how-to-play pages, the link buttons reported
 * through Engine.Said, and the Escape quit question. Game's constructor resets every static field
 * of the scene classes. So a second Game given the first one's Prefs file shows only what that
 * file kept.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	const string Quit = "ARE YOU SURE YOU WANT TO QUIT?";

	[Fact]
	public void OpeningShowsItsBarAndATapOpensTheMainMenu ()
	{
		var game = new Game ("Opening");
		// Textures are named after the fields they fill, so the first item drawn is the opening's
		// texture field.
		Assert.Equal ("OpeningTex", game.Engine.Screen[0].Text);
		Assert.True (game.Shows ("TOUCH THE SCREEN TO CONTINUE"));
		// After the first 0.02 s frame the bar is one border and seven line textures.
		Assert.Equal (1, game.Texts.Count (text => text == "ChargeBorder"));
		Assert.Equal (7, game.Texts.Count (text => text == "ChargeLine"));
		Assert.Equal (1080, Screen.width);
		Assert.Equal (1920, Screen.height);
		// Engine.Tap and then 0.2 s of frames rather than Game.Tap. The scene named by the tap
		// only loads at the end of a frame.
		game.Engine.Tap (300, 100);
		game.Wait (0.2f);
		Assert.Equal ("02_MainMenu", game.Scene);
	}

	[Fact]
	public void PlayShowsAndHidesTheDifficulties ()
	{
		string[] difficulties = { "VERY EASY", "EASY", "MEDIUM", "HARD", "INSANE" };
		var game = new Game ("02_MainMenu");
		// This label changes to "-               -" while the difficulty list is open.
		Assert.True (game.Shows ("+               +"));
		game.Tap ("PLAY");
		Assert.True (game.Shows ("-               -"));
		Assert.All (difficulties, difficulty => Assert.True (game.HasButton (difficulty)));
		Assert.True (game.Shows ("4 NUMBERS") && game.Shows ("8 NUMBERS"));
		game.Tap ("PLAY");
		Assert.DoesNotContain (difficulties, game.HasButton);
		Assert.True (game.HasButton ("SCOREBOARD"));
		game.Tap ("PLAY");
		game.Tap ("EASY");
		Assert.Equal ("D2_Easy", game.Scene);
		Assert.True (game.Shows ("- EASY -\n\n5 NUMBERS\n\nPRESS THE PLAY BUTTON TO START"));
	}

	[Fact]
	public void ScoreboardShowsTheStoredHighScores ()
	{
		var game = new Game ("02_MainMenu", Game.Stored ("ScoreLvl1=9", "ScoreLvl2=8", "ScoreLvl3=7", "ScoreLvl4=6", "ScoreLvl5=5"));
		game.Tap ("SCOREBOARD");
		Assert.True (game.Shows ("SCOREBOARD"));
		// Only the five scoreboard entries have a line break, in order, and ScoreLvl1 to ScoreLvl5
		// map to VERY EASY to INSANE.
		Assert.Equal (new[] { "VERY EASY\n9", "EASY\n8", "MEDIUM\n7", "HARD\n6", "INSANE\n5" }, game.Texts.Where (text => text.Contains ('\n')));
		Assert.False (game.HasButton ("PLAY"));
		game.Tap ("BACK TO MENU");
		Assert.False (game.Shows ("VERY EASY\n9"));
		Assert.True (game.HasButton ("PLAY") && game.HasButton ("SCOREBOARD"));
	}

	[Fact]
	public void CreditsShowTheirTextAndGoBack ()
	{
		var game = new Game ("02_MainMenu");
		game.Tap ("CREDITS");
		Assert.True (game.Shows ("CREDITS"));
		Assert.Contains (game.Texts, text => text.StartsWith ("TRAIN YOUR BRAIN IS A\nSYNEFEN PRODUCTION."));
		game.Tap ("BACK TO MENU");
		Assert.DoesNotContain (game.Texts, text => text.StartsWith ("TRAIN YOUR BRAIN"));
		Assert.True (game.HasButton ("CREDITS"));
	}

	[Fact]
	public void HowToPlayStopsTheArrowsBlinkingForGood ()
	{
		var game = new Game ("02_MainMenu");
		Assert.True (game.Shows ("HTPArrows"));
		game.Tap ("HOW TO PLAY");
		Assert.True (game.Shows ("HOW TO PLAY"));
		// The labels at y 445 are the how-to-play page's sample row of four digits.
		Assert.Equal (new[] { "1", "2", "3", "4" }, game.Engine.Screen.Where (item => item.Rect.y == 445 && item.Kind == "label").Select (item => item.Text));
		Assert.Equal (4, game.Texts.Count (text => text == "NumberBorderTex"));
		Assert.True (game.Shows ("TimerTex") && game.Shows ("AND A 3 SECONDS TIMER"));
		Assert.Contains (game.Texts, text => text.StartsWith ("YOU HAVE TO REMEMBER THE NUMBER COMBINATION"));
		game.Tap ("BACK TO MENU");
		Assert.False (game.Shows ("HTPArrows"));
		game.Tap ("PLAY");
		Assert.False (game.Shows ("HTPArrows"));

		// Static fields start fresh here, so the hidden arrows must come from the shared prefs
		// file.
		var next = new Game ("02_MainMenu", game.Prefs);
		Assert.False (next.Shows ("HTPArrows"));
	}

	[Fact]
	public void LinksOpenTheirAddresses ()
	{
		var game = new Game ("02_MainMenu");
		// Four taps across the row at y 1795, then the FULL VERSION button; each adds one "open"
		// line to Said, in tap order.
		foreach (float x in new[] { 175, 418.3f, 661.6f, 905 })
			game.Tap (x, 1795);
		game.Tap ("FULL VERSION");
		Assert.Equal (new[] {
			"open http://facebook.com/synefen",
			"open https://plus.google.com/100000000000000000000?hl=nl",
			"open https://twitter.com/SyneFen",
			"open http://nl.linkedin.com/in/iliasvalrafen",
			"open market://details?id=com.synefen.trainyourbrainpro" }, game.Engine.Said);
	}

	[Fact]
	public void EscapeAsksToQuitWithTheMenuDisabled ()
	{
		var game = new Game ("02_MainMenu");
		game.Escape ();
		Assert.True (game.Shows (Quit));
		// While the question shows, every other button is drawn disabled.
		Assert.Equal (new[] { "YES", "NO" }, game.Engine.Screen.Where (item => item.Kind == "button" && item.Enabled).Select (item => item.Text));
		game.Tap ("NO");
		Assert.False (game.Shows (Quit));
		Assert.True (game.HasButton ("PLAY"));
		game.Escape ();
		game.Tap ("YES");
		// YES ends the game through Application.Quit.
		Assert.True (game.Engine.Quit);
	}

	[Theory]
	[InlineData ("SCOREBOARD")]
	[InlineData ("CREDITS")]
	[InlineData ("HOW TO PLAY")]
	public void EscapeDoesNothingWhileAPageIsOpen (string page)
	{
		var game = new Game ("02_MainMenu");
		game.Tap (page);
		game.Escape ();
		// Escape does not open the quit question while a page is open.
		Assert.False (game.Shows (Quit));
		Assert.True (game.HasButton ("BACK TO MENU"));
	}

	[Fact]
	public void HighScoresStayBetweenRuns ()
	{
		var first = new Game ("02_MainMenu");
		first.Tap ("PLAY");
		first.Tap ("MEDIUM");
		first.Tap ("PLAY");
		first.Answer (true);
		first.Tap ("NEXT");
		first.Answer (false);

		// MEDIUM shows 1 here only if the first run's one right answer was written to the prefs
		// file.
		var next = new Game ("02_MainMenu", first.Prefs);
		next.Tap ("SCOREBOARD");
		Assert.True (next.Shows ("MEDIUM\n1"));
	}
}
