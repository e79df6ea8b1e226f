/*
 * Runs one bird through a pool of a single copy: spawned, hit by a stone, deactivated and spawned
 * again. Tests across the assembly run one at a time, since they share static scores, clocks and
 * pools.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PoolTests
{
	[Fact]
	public void ABirdFromThePoolIsHitByAStoneAndSpawnedAgain ()
	{
		Stage.Empty();
		GameObject bird = new GameObject("Bird1") { active = false };
		bird.AddComponent<Collider>();
		BirdAnimation animation = bird.AddComponent<BirdAnimation>();
		animation.textures = new Texture[0];
		animation.tempText = animation.scoreParticle = new GameObject("scoreParticle").AddComponent<TextMesh>();
		animation.BirdCry = new AudioClip { name = "BirdCry" };
		PoolManager pool = new GameObject("PoolManager").AddComponent<PoolManager>();
		pool.prefabs = new[] { bird };
		// One copy means a second spawn can only come after the first is returned.
		pool.poolSize = 1;
		QTBisdBirth1 spawner = new GameObject("QTBisdBirth1").AddComponent<QTBisdBirth1>();
		spawner.transform.position = new Vector3(10, 0, -45);
		// 590 s falls in the first minute, whose bird is Bird1.
		Ball.myTime = 590;
		BirdAnimation.scrCnt = 0;
		Time.time = 0;

		Application.Frame(1);
		GameObject spawned = GameObject.Find("Bird1(Clone)");
		Assert.Equal(10, spawned.transform.position.x);
		Assert.Equal(-45, spawned.transform.position.z);

		Application.Frame(0.02f);
		BirdAnimation flying = spawned.GetComponent<BirdAnimation>();
		flying.Rspeed = -2.5f;
		// With the only copy active, Spawn returns null; the frame prints a null-reference
		// message, and the bird in flight is left as it was.
		Assert.Contains("Object reference not set", Stage.Printed(() => Application.Frame(3)));
		Assert.True(spawned.active);
		GameObject ston = new GameObject("Ston") { active = false };
		ston.AddComponent<Rigidbody>();
		ston.AddComponent<Collider>();
		Object.Instantiate(ston, spawned.transform.position, Quaternion.identity);
		Application.Frame(0.02f);
		// At speed -2.5 the hit scores 300, and the copy goes back to the pool.
		Assert.Equal(300, BirdAnimation.scrCnt);
		Assert.False(spawned.active);

		Application.Frame(3);
		// The same object is reused, since it is the pool's only copy.
		Assert.True(spawned.active);
	}
}
