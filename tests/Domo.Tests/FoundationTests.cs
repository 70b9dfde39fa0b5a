/*
 * Checks two things. TSGame's screen fade must run its callback once when the fade reaches full
 * alpha. The object recycler must hand back a released cloud, reactivated and moved.
 */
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
		// Ten frames after boot the alpha is 0. Three frames into FadeOut the screen is still
		// fading and the callback has not run; within twenty more frames the alpha is 1 with
		// exactly one call.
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
		// Already at the target: the callback runs at once, and only once.
		game.FadeOut(() => called++);
		Assert.Equal(2, called);
		Host.Frames(10);
		Assert.Equal(2, called);
		Game.NoErrors();
	}

	[Fact]
	public void ACloudTheRemoverReleasesComesBackFromThePoolAtItsNewPlace()
	{
		LevelRun.Load(1);
		var prefab = Game.Find<CloudSpawnerScript>("CloudSpawner").Cloud;
		var cloud = ObjectRecycler.GOInstantiate(prefab, new Vector3(0, 40, 0), Quaternion.identity);
		Host.Frames(1);
		// Moving the cloud onto the Remover and running a frame leaves it inactive. The next
		// GOInstantiate of the same prefab returns that very object, active, at the new place and
		// still named as a clone.
		cloud.transform.position = GameObject.Find("Remover").transform.position;
		Host.Frames(1);
		Assert.False(cloud.activeSelf);
		var again = ObjectRecycler.GOInstantiate(prefab, new Vector3(1, 60, 0), Quaternion.identity);
		Assert.Same(cloud, again);
		Assert.True(again.activeSelf);
		Assert.Equal(new Vector3(1, 60, 0), again.transform.position);
		Assert.Equal("Cloud(Clone)", again.name);
		Game.NoErrors();
	}
}
