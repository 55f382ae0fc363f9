using Xunit;

public class LevelTests
{
	[Fact]
	public void VeryEasyRightAnswerScoresOne ()
	{
		var game = new Game ("02_MainMenu");
		game.Tap ("PLAY");
		game.Tap ("VERY EASY");
		game.Tap ("PLAY");
		string digits = game.Row;
		Assert.Equal (4, digits.Length);
		Assert.True (game.Shows ("TimerBar"));
		game.Wait (3.1f);
		game.Type (digits);
		game.Tap ("FINISH");
		Assert.True (game.Shows ("CONGRATULATIONS!"));
		Assert.Equal ("1", game.After ("SCORE"));
	}

	[Theory]
	[InlineData ("VERY EASY", "D1_VeryEasy")]
	[InlineData ("EASY", "D2_Easy")]
	[InlineData ("MEDIUM", "D3_Medium")]
	[InlineData ("HARD", "D4_Hard")]
	[InlineData ("INSANE", "D5_Insane")]
	public void MenuAfterAWrongAnswerReturnsToTheMainMenu (string difficulty, string scene)
	{
		var game = new Game ("02_MainMenu");
		game.Tap ("PLAY");
		game.Tap (difficulty);
		game.Tap ("PLAY");
		string digits = game.Row;
		game.Wait (3.1f);
		game.Type ((digits[0] - '0' + 1) % 10 + digits.Substring (1));
		game.Tap ("FINISH");
		Assert.Equal (scene, game.Scene);
		Assert.True (game.Shows ("OOPS, YOU GOT IT WRONG..\n\nTRY AGAIN!"));
		game.Tap ("MENU");
		Assert.Equal ("02_MainMenu", game.Scene);
	}
}
