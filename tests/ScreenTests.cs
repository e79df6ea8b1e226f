/*
 * Drives the main screen and the game-over screen by click commands and reads their state through
 * the status line. Play and replay reset the clock, score and level. The sound bird's choice
 * carries into the game and back.
 */
using UnityEngine;
using Xunit;

public class ScreenTests
{
	[Fact]
	public void PlayRunsOutToTheFinalScoreWhereReplayAndHomeWork ()
	{
		Stage.MainScreen();
		Ball.myTime = 5;
		Ball.levelCnt = 7;
		BirdAnimation.scrCnt = 900;
		Program.Command("click PlayButton");
		// Starting play resets 5 s, level 7 and 900 points to a full clock, level 1 and zero.
		Assert.InRange(Ball.myTime, 599.9f, 600);
		// 599.9 s shows as 9:59, since the seconds are truncated.
		Assert.Equal("Game | Score 0 | Time 9:59 | Level 1", Program.Status());

		BirdAnimation.scrCnt = 700;
		Ball.myTime = 0.05f;
		// 0.1 s runs out the 0.05 s left and shows the score reached.
		Program.Command("wait 0.1");
		Assert.Equal("FinalGameOver | FinalScore 700", Program.Status());

		Ball.levelCnt = 10;
		Program.Command("click ReplayOnGameOver");
		Assert.Equal("Game | Score 0 | Time 9:59 | Level 1", Program.Status());

		Ball.myTime = 0.05f;
		Program.Command("wait 0.1");
		Program.Command("click HomeOnGameOver");
		Assert.Equal("MainScreen", Application.loadedLevelName);
	}

	[Fact]
	public void TheSoundBirdTogglesTheSoundAndTheGameTakesItOver ()
	{
		Stage.MainScreen();
		Program.Command("click SoundBird");
		Assert.False(MainScreen.SoundOnMainScreenBool);
		Assert.Null(GameObject.Find("soundParticle"));
		Program.Command("click PlayButton");
		Assert.False(GUIButtons.SoundToggle);

		Stage.MainScreen();
		// The muted choice is kept across reloading the main screen, with no sound particle shown.
		Assert.Equal("OffSoundBird", GameObject.Find("SoundBird").renderer.material.mainTexture.name);
		Assert.Null(GameObject.Find("soundParticle"));
		Program.Command("click SoundBird");
		Assert.Equal("OnSoundBird", GameObject.Find("SoundBird").renderer.material.mainTexture.name);
		Assert.NotNull(GameObject.Find("soundParticle"));
		Program.Command("click PlayButton");
		Assert.True(GUIButtons.SoundToggle);
	}
}
