/*
 * Runs the game scene through timed frames and checks its rules. Stones launch on field clicks,
 * the HUD formats the clock, and spawners keep their periods. Birds, balloons and the helicopter
 * each score in their own way, and levels change with the minute. Helpers count objects by their
 * clone name and drive a spawner from a known time, so each test sets the static clock, score and
 * spawn times it depends on.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The jobs of the game scene, on the example's scenes as the program joins them.
public class GameTests
{
	static int Count (string name)
	{
		return Object.FindObjectsOfType(typeof(GameObject)).Count(g => g.name == name);
	}

	/// <summary>
	/// Takes the last match in the order FindObjectsOfType returns, which is the copy these tests
	/// call the newest.
	/// </summary>
	static GameObject Newest (string name)
	{
		return Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>().Last(g => g.name == name);
	}

	static GameObject SpawnBird ()
	{
		Stage.Game();
		// A next birth of 0 makes the spawner due at once, and a zero-length frame lets it act
		// without moving the clock.
		Stage.Find<QTBisdBirth1>().nextBirth = 0;
		Application.Frame(0);
		return Newest("Bird1(Clone)");
	}

	// A spawner due at 1 s: its first copy comes then, the next one a period later and not before; the first is returned.
	static GameObject ComesEvery (float seconds, string name)
	{
		// With seconds 3 and the clock at 0: Frame(1) reaches 1 s and gives one copy; Frame(2.9)
		// reaches 3.9 s with no new one; Frame(0.1) reaches 4 s and gives the second.
		int before = Count(name);
		Application.Frame(1);
		GameObject first = Newest(name);
		Application.Frame(seconds - 0.1f);
		Assert.Equal(before + 1, Count(name));
		Application.Frame(0.1f);
		Assert.Equal(before + 2, Count(name));
		return first;
	}


	[Fact]
	public void AClickOnTheFieldLaunchesAStoneTowardTheAimAndAClickOnAButtonDoesNot ()
	{
		Stage.Game();
		int shots = Ball.ballCnt;
		string printed = Stage.Printed(() => Program.Command("click QTBisdBirth1"));
		Rigidbody stone = Stage.Find<Rigidbody>();
		Assert.Equal("Ston(Clone)", stone.name);
		// The aim lies right of and below the camera's centre, and the camera looks toward -z, so
		// the launch velocity has these signs.
		Assert.True(stone.velocity.x > 0 && stone.velocity.y < 0 && stone.velocity.z < 0);
		Assert.Equal(shots + 1, Ball.ballCnt);
		Assert.Contains("sound: Robberclip", printed);
		Ball ball = Stage.Find<Ball>();
		// The band's line runs through the four sling points in this order: left join, both ties,
		// right join.
		Assert.Equal(new[] { ball.sJoinL, ball.sTie1, ball.sTie2, ball.sJoinR }.Select(g => g.transform.position), ball.lineRenderer.positions);

		// A click on a button launches nothing: the shot count holds and there is still one body.
		Program.Command("click SlingSelect");
		Assert.Equal(shots + 1, Ball.ballCnt);
		Assert.Single(Object.FindObjectsOfType(typeof(Rigidbody)));
	}

	[Fact]
	public void TheHudShowsScoreAndTimeWithItsZero ()
	{
		Stage.Game();
		BirdAnimation.scrCnt = 1234;
		Ball.myTime = 600;
		Application.Frame(0);
		Assert.Equal("1234", Stage.Text("Score"));
		Assert.Equal("10:00", Stage.Text("Time"));
		// After the 0.02 s frame the clock reads 545.48 s, which is 9 minutes and 5.48 seconds;
		// the seconds are truncated and padded to two digits, giving 9:05.
		Ball.myTime = 545.5f;
		Application.Frame(0.02f);
		Assert.Equal("9:05", Stage.Text("Time"));
	}

	[Fact]
	public void ABirdComesEveryThreeSecondsAtTheSpawner ()
	{
		Stage.Game();
		Time.time = 0;
		Stage.Find<QTBisdBirth1>().nextBirth = 1;
		GameObject first = ComesEvery(3, "Bird1(Clone)");
		Assert.InRange(first.transform.position.y, -0.4f, 3.37f);
		Assert.Equal(-45, first.transform.position.z);
		Assert.Equal(10, Newest("Bird1(Clone)").transform.position.x);
	}

	[Fact]
	public void EachMinuteSpawnsItsKindOfBird ()
	{
		Stage.Game();
		// Bird7 comes before Bird6 and Bird5, so minutes five to seven run in reverse order.
		string[] kinds = { "Bird1", "Bird2", "Bird3", "Bird4", "Bird7", "Bird6", "Bird5", "Bird8", "Bird9", "Bird10" };
		for (int minute = 0; minute < 10; minute++)
		{
			// Minute 0 sets 570 s, inside the first minute of the ten; minute 4 sets 330 s and
			// expects Bird7.
			Ball.myTime = 570 - 60 * minute;
			Stage.Find<QTBisdBirth1>().nextBirth = 0;
			int before = Count(kinds[minute] + "(Clone)");
			Application.Frame(0);
			Assert.Equal(before + 1, Count(kinds[minute] + "(Clone)"));
		}
	}

	[Fact]
	public void BirdsFlyLeftFlappingAndGoBackToThePoolPastTheEdge ()
	{
		GameObject bird = SpawnBird();
		BirdAnimation animation = bird.GetComponent<BirdAnimation>();
		Stage.Frames(10);
		Assert.True(bird.transform.position.x < 10);
		// The frame is chosen by whole change intervals elapsed, modulo 2, so the bird alternates
		// between two textures.
		Assert.Same(animation.textures[(int)(Time.time / animation.changeInterval) % 2], bird.renderer.material.mainTexture);
		// One step short of x -15, ten frames carry the bird past the edge, and it is deactivated
		// rather than destroyed.
		bird.transform.position = new Vector3(-14.99f, 0, -45);
		Stage.Frames(10);
		Assert.False(bird.active);
	}

	[Theory]
	[InlineData(-2.5f, 300)]
	[InlineData(-1.5f, 200)]
	[InlineData(-0.75f, 100)]
	public void AHitBirdScoresByItsSpeedShowsItAndCries (float speed, int points)
	{
		// One frame runs before the speed is set; each speed maps to its points: -2.5 to 300, -1.5
		// to 200, -0.75 to 100.
		GameObject bird = SpawnBird();
		Application.Frame(0.02f);
		bird.GetComponent<BirdAnimation>().Rspeed = speed;
		int score = BirdAnimation.scrCnt;
		Assert.Contains("sound: BirdCry", Stage.Hit(bird));
		Assert.Equal(score + points, BirdAnimation.scrCnt);
		Assert.Equal("+" + points, Stage.Text("scoreParticle(Clone)"));
		Assert.False(bird.active);
	}

	[Fact]
	public void TheHelicopterComesEveryTwelveSecondsFliesLeftAndCostsAHundred ()
	{
		Stage.Game();
		Time.time = 0;
		Stage.Find<HeliBirth>().nextBirth = 1;
		GameObject heli = ComesEvery(12, "Heli(Clone)");
		Assert.True(heli.transform.position.x < 0);

		int score = BirdAnimation.scrCnt;
		Stage.Hit(heli);
		Assert.Equal(score - 100, BirdAnimation.scrCnt);
		Assert.Equal("-100", Stage.Text("scorePaticle(Clone)"));
	}

	[Fact]
	public void BalloonsComeEverySevenSecondsRiseAndScoreFiveHundred ()
	{
		Stage.Game();
		Time.time = 0;
		Stage.Find<BallonBirth>().nextBirth = 1;
		// The two copies ComesEvery adds are counted in advance.
		int balloons = Count("Ballon1(Clone)") + 2;
		GameObject first = ComesEvery(7, "Ballon1(Clone)");
		Assert.True(first.transform.position.y > -21);

		int score = BirdAnimation.scrCnt;
		Stage.Hit(first);
		Assert.Equal(score + 500, BirdAnimation.scrCnt);
		// A hit balloon is removed outright, and one placed at y 25.5 is gone after a single
		// frame.
		Assert.Equal(balloons - 1, Count("Ballon1(Clone)"));
		GameObject.Find("Ballon1(Clone)").transform.position = new Vector3(0, 25.5f, -45);
		Application.Frame(0.02f);
		Assert.Equal(balloons - 2, Count("Ballon1(Clone)"));
	}

	[Fact]
	public void EachMinuteSetsItsLevelAndBackgroundAndTheLevelStartResets ()
	{
		Stage.Game();
		LevelChange change = Stage.Find<LevelChange>();
		// Levels 2 to 7 take the second to seventh backgrounds; levels 8 to 10 reuse the second,
		// third and fourth.
		Texture2D[] backgrounds = { change.SeccondBack, change.ThirdBack, change.ForthBack, change.FifthBack, change.SixthBack, change.SeventhBack, change.SeccondBack, change.ThirdBack, change.ForthBack };
		for (int level = 2; level <= 10; level++)
		{
			Assert.Equal(-0.3f, GameObject.Find("Level").transform.position.x);
			// Level 2 sets 510 s and level 10 sets 30 s, one value inside each later minute.
			Ball.myTime = 630 - 60 * level;
			Application.Frame(0);
			Assert.Equal(level, Ball.levelCnt);
			Assert.Same(backgrounds[level - 2], GameObject.Find("FrontWall").renderer.material.mainTexture);
		}
		Assert.Equal(0.08008581f, GameObject.Find("Level").transform.position.x);

		// The reload must undo a zero time scale and a leftover score; two zero-length frames let
		// the scene start.
		Time.timeScale = 0;
		BirdAnimation.scrCnt = 800;
		Application.LoadLevel(1);
		Stage.Frames(2, 0);
		Assert.Equal(600, Ball.myTime);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, BirdAnimation.scrCnt);
	}

	[Fact]
	public void AStoneIsGonePastTheFieldOrOnAHitAndCountsABalloon ()
	{
		Stage.Game();
		GameObject ston = Stage.Find<Ball>().ston;
		// A z of -50.1 lies past the field, so the stone is gone after one frame.
		Object.Instantiate(ston, new Vector3(0, 30, -50.1f), Quaternion.identity);
		Application.Frame(0.02f);
		Assert.Equal(0, Count("Ston(Clone)"));

		Stage.Hit((GameObject)Object.Instantiate(Stage.Find<BallonBirth>().ballon, new Vector3(0, 30, -45), Quaternion.identity));
		Application.Frame(0.02f);
		Assert.Equal(0, Count("Ston(Clone)"));
		// The count text, with its leading space, is read from the stone prefab's own component.
		Assert.Equal(" 100", ston.GetComponent<BallBehave>().score.text);
	}

	[Fact]
	public void TheSceneryDriftsWrapsAndTurnsButStandsStillWhilePaused ()
	{
		Stage.Game();
		Transform cloud = Stage.Find<CloudOne>().transform, blueBird = Stage.Find<BlueBirdOnScreen>().transform, sun = Stage.Find<SunRotate>().transform;
		// A time scale of 0.5 already counts as paused: ten frames move and turn nothing.
		Time.timeScale = 0.5f;
		Vector3 cloudAt = cloud.position, blueBirdAt = blueBird.position;
		Quaternion sunTurn = sun.rotation;
		Stage.Frames(10);
		Assert.Equal(cloudAt, cloud.position);
		Assert.Equal(blueBirdAt, blueBird.position);
		Assert.Equal(sunTurn, sun.rotation);

		Time.timeScale = 1;
		cloud.position = new Vector3(-24, 12, -60);
		blueBird.position = new Vector3(1.59f, -0.3f, -12);
		Application.Frame(0.2f);
		// A cloud at x -24 wraps to the far side within a 0.2 s frame, and the blue bird goes from
		// 1.59 straight to -1.6.
		Assert.InRange(cloud.position.x, 15.9f, 16.32f);
		Assert.Equal(-1.6f, blueBird.position.x);
		Assert.NotEqual(sunTurn, sun.rotation);
	}
}
