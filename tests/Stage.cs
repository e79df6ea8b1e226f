using System;
using System.IO;
using UnityEngine;
using Object = UnityEngine.Object;

// Sets the stage for a test: an empty scene, or the example's own scenes.
static class Stage
{
	public static void Empty ()
	{
		// Level 9 is registered with no content, so the scene holds nothing.
		Application.AddLevel(9, "Empty", () => { });
		Load("Empty");
		// Earlier tests may leave the game paused or slowed.
		Time.timeScale = 1;
	}

	public static void MainScreen ()
	{
		Program.RegisterScenes();
		Load(0);
	}

	public static void Game ()
	{
		MainScreen();
		Program.Command("click PlayButton");
	}

	static void Load (object level)
	{
		if (level is int) Application.LoadLevel((int)level); else Application.LoadLevel((string)level);
		// Two zero-length frames let the loaded scene settle before the test acts, without moving
		// the clock.
		Application.Frame(0);
		Application.Frame(0);
	}

	public static void Frames (int count, float seconds = 0.02f)
	{
		for (int i = 0; i < count; i++) Application.Frame(seconds);
	}

	public static T Find<T> () where T : Component
	{
		// Takes the first object of the type and fails when there is none.
		return (T)Object.FindObjectsOfType(typeof(T))[0];
	}

	public static string Text (string name)
	{
		return GameObject.Find(name).GetComponent<TextMesh>().text;
	}

	// A stone on the target, moved where nothing else flies.
	public static string Hit (GameObject target)
	{
		// The target is moved first, so the stone appears at its new place.
		target.transform.position = new Vector3(-13, 20, -45);
		return Printed(() =>
		{
			Object.Instantiate(Find<Ball>().ston, target.transform.position, Quaternion.identity);
			Application.Frame(0.02f);
		});
	}

	// An inactive object that the test clones.
	public static T Prefab<T> (string name) where T : Component
	{
		return new GameObject(name) { active = false }.AddComponent<T>();
	}

	// What the engine and the scripts print while the action runs.
	public static string Printed (Action action)
	{
		TextWriter before = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		// The writer is restored even if the action throws, so later output is not swallowed.
		try { action(); } finally { Console.SetOut(before); }
		return printed.ToString();
	}
}
