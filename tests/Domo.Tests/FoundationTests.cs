using UnityEngine;
using Xunit;

public class FoundationTests
{
	[Fact]
	public void FadeOutCallsItsCallbackOnceWhenTheFadeEnds()
	{
		Game.Fresh();
		Game.Load("FirstSceneToLoad");
		var game = TSGame.GetInstance();
		Host.Frames(10);
		Assert.Equal(0f, game.GetScreenFadeAlpha());
		int called = 0;
		game.FadeOut(() => called++);
		Host.Frames(3);
		Assert.Equal(0, called);
		Assert.True(game.IsScreenFading());
		Host.Frames(20);
		Assert.Equal(1, called);
		Assert.Equal(1f, game.GetScreenFadeAlpha());
		Host.Frames(10);
		Assert.Equal(1, called);
		Game.NoErrors();
	}
}
