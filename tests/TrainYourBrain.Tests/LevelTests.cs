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
		game.Wait (3.1f);
		game.Type (digits);
		game.Tap ("FINISH");
		Assert.True (game.Shows ("CONGRATULATIONS!"));
		Assert.Equal ("1", game.After ("SCORE"));
	}
}
