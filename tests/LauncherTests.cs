/*
 * Builds by hand the objects for three behaviours: the weapon launcher, the enemy spawner and the
 * ceiling. Each test starts from an empty scene and sets the static inputs, clock and scroll count
 * it uses.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// Look, EnemyBirth and Silling stand in no scene that the game loads: their objects are made here.
public class LauncherTests
{
	static string Click ()
	{
		// A press frame and a release frame, with everything printed meanwhile kept for checking.
		return Stage.Printed(() =>
		{
			Input.leftButton = true;
			Application.Frame(0.02f);
			Input.leftButton = false;
			Application.Frame(0.02f);
		});
	}

	[Fact]
	public void TheWheelCyclesTheWeaponsAndAClickFiresEach ()
	{
		Stage.Empty();
		new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
		Look look = new GameObject("Launcher").AddComponent<Look>();
		look.transform.position = new Vector3(0, 0, -20);
		look.target = look.transform;
		look.weaponUsedImage = new GameObject("WeaponImage").AddComponent<GUITexture>();
		look.shoot = Stage.Prefab<ParticleEmitter>("Shot");
		look.GrenedPrefab = Stage.Prefab<Rigidbody>("Grenade");
		look.MissilePrefab = Stage.Prefab<Rigidbody>("Missile");
		look.Assult = new AudioClip { name = "Assult" };
		look.Rocket = new AudioClip { name = "Rocket" };
		string[] images = { "Grened", "RocketLauncher", "Strom", "AssultRifle" };
		foreach (string image in images) Resources.Add(image, new Texture { name = image });
		// The weapon count is static, so it is reset before the wheel is turned.
		Look.ScrollCnt = 0;
		// On the 800 x 600 screen this point aims up and right. The camera at z -10 turns it into
		// the point (0.385, 0.289, -11), which gives the positive x and y and negative z
		// velocities checked below.
		Input.mousePosition = new Vector3(600, 450, 0);

		string[] printed = new string[4];
		for (int weapon = 0; weapon < 4; weapon++)
		{
			// Each positive wheel step moves to the next weapon: grenade, rocket launcher, storm
			// and assault rifle, in that order.
			Input.scrollWheel = 0.1f;
			Application.Frame(0.02f);
			Assert.Equal(images[weapon], look.weaponUsedImage.texture.name);
			printed[weapon] = Click();
		}
		foreach (string fired in new[] { "Grenade(Clone)", "Missile(Clone)" })
		{
			Rigidbody body = GameObject.Find(fired).rigidbody;
			Assert.True(body.velocity.x > 0 && body.velocity.y > 0 && body.velocity.z < 0);
		}
		Assert.Contains("sound: Rocket", printed[1]);
		// The storm weapon prints a line of its own and plays no clip.
		Assert.Equal("Thunder Strom", printed[2].Trim());
		Assert.NotNull(GameObject.Find("Shot(Clone)"));
		Assert.Contains("sound: Assult", printed[3]);
	}

	[Fact]
	public void AnEnemyComesEveryTwoSecondsWhileThePlayerIsNear ()
	{
		Stage.Empty();
		EnemyBirth birth = new GameObject("EnemyBirth").AddComponent<EnemyBirth>();
		birth.enemy = Stage.Prefab<Rigidbody>("Enemy");
		birth.player = new GameObject("Player").transform;
		// A player at z 9 counts as near; at z 11 as far.
		birth.player.position = new Vector3(0, 0, 9);
		Time.time = 0;
		// The clock goes 1 s with one enemy, 2.9 s with still one, and 3 s with the second; after
		// the player moves away, 5 s brings no third.
		Application.Frame(1);
		Application.Frame(1.9f);
		Assert.Single(Object.FindObjectsOfType(typeof(Rigidbody)));
		Application.Frame(0.1f);
		Assert.Equal(2, Object.FindObjectsOfType(typeof(Rigidbody)).Length);
		birth.player.position = new Vector3(0, 0, 11);
		Application.Frame(2);
		Assert.Equal(2, Object.FindObjectsOfType(typeof(Rigidbody)).Length);
	}

	[Fact]
	public void TheCeilingRemovesABalloonThatTouchesIt ()
	{
		Stage.Empty();
		GameObject ceiling = new GameObject("Silling");
		ceiling.transform.position = new Vector3(0, 25, -45);
		// Both balloons sit about 4.47 from the ceiling's centre, inside its radius of 5, so both
		// touch it.
		ceiling.AddComponent<Collider>().radius = 5;
		ceiling.AddComponent<Rigidbody>();
		ceiling.AddComponent<Silling>();
		GameObject balloon = Stage.Prefab<Collider>("Ballon1").gameObject;
		Object.Instantiate(balloon, new Vector3(-2, 21, -45), Quaternion.identity);
		// The renamed copy touches as well but stays, so removal depends on the object's name.
		Object.Instantiate(balloon, new Vector3(2, 21, -45), Quaternion.identity).name = "Bird1(Clone)";
		Application.Frame(0.02f);
		Assert.Null(GameObject.Find("Ballon1(Clone)"));
		Assert.NotNull(GameObject.Find("Bird1(Clone)"));
	}
}
