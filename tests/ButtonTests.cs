/*
 * Clicks each game-screen button by command and checks the static state it leaves. Pause freezes
 * the clock and blocks shots. Sound off mutes effects but keeps scoring. The sling arrows wrap
 * through a two-texture list, and home loads the main screen.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class ButtonTests
{
	[Fact]
	public void TheInGameButtonsPauseSwitchTheSoundStepTheSlingAndGoHome ()
	{
		Stage.Game();
		GUIButtons buttons = Stage.Find<GUIButtons>();
		Program.Command("click PauseButton");
		Assert.True(GUIButtons.Paused);
		float time = Ball.myTime;
		// Two seconds pass and a field click follows while paused, yet the clock stays put and no
		// stone body appears.
		Program.Command("wait 2");
		Program.Command("click QTBisdBirth1");
		Assert.Equal(time, Ball.myTime);
		Assert.Empty(Object.FindObjectsOfType(typeof(Rigidbody)));
		Program.Command("click PauseButton");
		Assert.Equal(1, Time.timeScale);
		Program.Command("click QTBisdBirth1");
		Assert.True(Ball.myTime < time);
		Assert.Single(Object.FindObjectsOfType(typeof(Rigidbody)));

		Program.Command("click SoundOnScreen");
		Assert.False(MainScreen.SoundOnMainScreenBool);
		Assert.Same(buttons.SoundbtnTextureOff, buttons.SoundButtonObj.renderer.material.mainTexture);
		int score = BirdAnimation.scrCnt;
		// Hit moves the balloon away and drops a stone on it; with sound off no sound line prints,
		// but the 500 points still count.
		Assert.DoesNotContain("sound:", Stage.Hit((GameObject)Object.Instantiate(Stage.Find<BallonBirth>().ballon, Vector3.left, Quaternion.identity)));
		Assert.Equal(score + 500, BirdAnimation.scrCnt);
		Program.Command("click SoundOnScreen");
		Assert.True(GUIButtons.SoundToggle);
		Assert.Equal(1, AudioListener.volume);

		Assert.Same(buttons.Slingtextures[0], buttons.slingPlane.renderer.material.mainTexture);
		Program.Command("click Next");
		// Two Next clicks return to the first texture, and Previous from the first gives the
		// second, so the list wraps both ways.
		Program.Command("click Next");
		Assert.Same(buttons.Slingtextures[0], buttons.slingPlane.renderer.material.mainTexture);
		Program.Command("click Previous");
		Assert.Same(buttons.Slingtextures[1], buttons.slingPlane.renderer.material.mainTexture);

		Program.Command("click HomeButtonPlay");
		Assert.Equal("MainScreen", Application.loadedLevelName);
	}
}
