using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void OpeningShowsItsBarAndATapOpensTheMainMenu ()
	{
		var game = new Game ("Opening");
		Assert.Equal ("OpeningTex", game.Engine.Screen[0].Text);
		Assert.True (game.Shows ("TOUCH THE SCREEN TO CONTINUE"));
		Assert.Equal (1, game.Texts.Count (text => text == "ChargeBorder"));
		Assert.Equal (7, game.Texts.Count (text => text == "ChargeLine"));
		Assert.Equal (1080, Screen.width);
		Assert.Equal (1920, Screen.height);
		game.Engine.Tap (300, 100);
		game.Wait (0.2f);
		Assert.Equal ("02_MainMenu", game.Scene);
	}
}
