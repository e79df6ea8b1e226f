// The engine's part, and no more: registers the game's three scenes, made in code with the objects that
// the scripts look up, loads scene 0, runs frames of 0.02 s and takes typed mouse input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Program
{
	public static void Main ()
	{
		RegisterScenes();
		// LoadLevel only marks scene 0 as pending. The first Step runs a frame of the empty scene,
		// builds scene 0, then runs that scene's first frame, so Awake and Start have run before
		// any command.
		Application.LoadLevel(0);
		Step();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Command(line);
			Console.WriteLine(Status());
		}
	}

	public static void RegisterScenes ()
	{
		Application.AddLevel(0, "MainScreen", MainScreenScene);
		Application.AddLevel(1, "Game", GameScene);
		Application.AddLevel(2, "FinalGameOver", GameOverScene);
	}

	// click NAME: the mouse on the named object's screen point, pressed for a frame, held a frame, released;
	// wait SECONDS: runs frames; look: the active objects and their positions.
	public static void Command (string line)
	{
		// A count of 2 keeps the rest of the line whole, so a name with a space such as Main
		// Camera still works.
		string[] words = line.Trim().Split(' ', 2);
		if (words[0] == "click" && words.Length == 2)
		{
			GameObject target = GameObject.Find(words[1]);
			if (target == null) { Console.WriteLine("no active object named " + words[1]); return; }
			Input.mousePosition = Camera.main.WorldToScreenPoint(target.transform.position);
			Input.leftButton = true;
			// In the first frame GetMouseButtonDown is true, in the second the button is only
			// held, and the frame after the release sees GetMouseButtonUp.
			Step();
			Step();
			Input.leftButton = false;
			Step();
		}
		else if (words[0] == "wait" && words.Length == 2)
			for (int frames = (int)Math.Round(double.Parse(words[1]) / 0.02); frames > 0; frames--)
				Step();
		else if (words[0] == "look")
			foreach (GameObject g in Object.FindObjectsOfType(typeof(GameObject)))
				Console.WriteLine("  " + g.name + " " + g.transform.position + (g.renderer != null && g.renderer.material.mainTexture != null ? " " + g.renderer.material.mainTexture.name : ""));
		else
			Console.WriteLine("commands: click NAME, wait SECONDS, look");
	}

	// A frame of 0.02 s; a level that it loads runs its first frame at once, as a screen shows a scene only after that frame.
	static void Step ()
	{
		if (Application.Frame(0.02f)) Application.Frame(0.02f);
	}

	// The scene's name and the text of every active TextMesh.
	public static string Status ()
	{
		// A component's name is its object's name, so each active TextMesh adds " | ", its
		// object's name and its text.
		return Application.loadedLevelName + string.Concat(Object.FindObjectsOfType(typeof(TextMesh)).Select(t => " | " + t.name + " " + ((TextMesh)t).text));
	}

	/// <summary>
	/// Objects made since the last Fill; each scene builder ends with Fill, which walks this list
	/// and then empties it.
	/// </summary>
	static List<GameObject> made = new List<GameObject>();

	static GameObject Make (string name, float x, float y, float z, float radius = 0)
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, z);
		// Only objects given a radius above 0 get a collider, so only they can be hit by a raycast
		// or a trigger.
		g.AddComponent<Renderer>();
		if (radius > 0) g.AddComponent<Collider>().radius = radius;
		made.Add(g);
		return g;
	}

	static GameObject Prefab (string name, float radius = 0)
	{
		GameObject prefab = Make(name, 0, 0, 0, radius);
		// Being inactive, frames skip its scripts and Find and FindObjectsOfType miss it, while
		// Instantiate still makes active copies of it.
		prefab.active = false;
		return prefab;
	}

	static TextMesh Text (string name, float x, float y)
	{
		return Make(name, x, y, -11).AddComponent<TextMesh>();
	}

	static void MakeCamera (float y)
	{
		Make("Main Camera", 0, y, -10).AddComponent<Camera>();
	}

	// Gives each empty field of the scene's scripts a blank placeholder named after it; a texture array gets two.
	static void Fill ()
	{
		// A snapshot, because Blank adds new objects to made during the loop; those are cleared
		// below, so their own fields stay unfilled.
		foreach (GameObject g in made.ToArray())
			foreach (MonoBehaviour script in g.GetComponents(typeof(MonoBehaviour)))
				foreach (FieldInfo field in script.GetType().GetFields())
					if (field.GetValue(script) == null)
						field.SetValue(script, Blank(field.FieldType, field.Name));
		made.Clear();
	}

	static object Blank (Type type, string name)
	{
		if (type == typeof(GameObject)) return Prefab(name);
		if (type.IsSubclassOf(typeof(Component))) return Prefab(name).AddComponent(type);
		if (type.IsArray)
		{
			Array two = Array.CreateInstance(type.GetElementType(), 2);
			// Elements are named after the field plus 0 and 1: a field named textures gets
			// textures0 and textures1.
			for (int i = 0; i < 2; i++) two.SetValue(Blank(type.GetElementType(), name + i), i);
			return two;
		}
		// Types outside UnityEngine.Object, such as string, stay null; the others come from their
		// parameterless constructor.
		if (!typeof(Object).IsAssignableFrom(type)) return null;
		Object blank = (Object)Activator.CreateInstance(type);
		blank.name = name;
		return blank;
	}

	static void MainScreenScene ()
	{
		MakeCamera(0);
		MainScreen screen = Make("MainScreen", 0, 0, 0).AddComponent<MainScreen>();
		screen.Loading = Make("Loading", 0, -3, -15);
		screen.Loading.AddComponent<Loading>();
		screen.SoundBird = Make("SoundBird", 4, 2, -15, 0.5f);
		screen.soundParticle = Make("soundParticle", 4, 2, -15);
		Make("PlayButton", 0, 0, -15, 1);
		Fill();
	}

	static void GameScene ()
	{
		MakeCamera(0.85f);
		// A radius of 1000 around z -1100 spans z -2100 to -100, behind every other object of the
		// scene, so a forward ray that misses the nearer colliders hits it.
		Make("FrontWall", 0, 0, -1100, 1000);
		GUIButtons buttons = Make("GUIButtons", 0, 0, 0).AddComponent<GUIButtons>();
		buttons.SoundButtonObj = Make("SoundOnScreen", 0.6f, 1.35f, -11, 0.04f);
		Make("PauseButton", 0.7f, 1.35f, -11, 0.04f);
		Make("HomeButtonPlay", 0.5f, 1.35f, -11, 0.04f);
		Make("Previous", -0.7f, 0.4f, -11, 0.04f);
		Make("SlingSelect", 0, 0.4f, -11, 0.04f);
		Make("Next", 0.7f, 0.4f, -11, 0.04f);
		Ball ball = Make("Ball", 0, 0.85f, -23.57f).AddComponent<Ball>();
		ball.sJoinL = Make("sJoinL", -0.05f, 0.9f, -23.57f);
		ball.sJoinR = Make("sJoinR", 0.05f, 0.9f, -23.57f);
		// Its Rigidbody lets Frame move it by its velocity, and the trigger check needs a
		// Rigidbody on at least one of two overlapping colliders.
		ball.ston = Prefab("Ston", 0.5f);
		ball.ston.AddComponent<Rigidbody>();
		ball.ston.AddComponent<BallBehave>();
		ball.score = Text("Score", -0.6f, 1.35f);
		ball.tm = Text("Time", 0, 1.35f);
		ball.level = Text("Level", -0.3f, 1.35f);
		Make("LevelChange", 0, 0, 0).AddComponent<LevelChange>();
		PoolManager pool = Make("PoolManager", 0, 0, 0).AddComponent<PoolManager>();
		List<GameObject> prefabs = new List<GameObject>();
		for (int kind = 1; kind <= 10; kind++)
		{
			prefabs.Add(Prefab("Bird" + kind, 2));
			prefabs[kind - 1].AddComponent<BirdAnimation>();
		}
		prefabs.Add(Prefab("Heli", 2));
		prefabs[10].AddComponent<HelicopterAnimantion>();
		pool.prefabs = prefabs.ToArray();
		// PoolManager's Awake, in the scene's first frame, copies each of the 11 prefabs this many
		// times, 110 copies in all.
		pool.poolSize = 10;
		Make("QTBisdBirth1", 10, 0, -45).AddComponent<QTBisdBirth1>();
		Make("HeliBirth", 10, 0, -45).AddComponent<HeliBirth>();
		GameObject ballon = Prefab("Ballon1", 1);
		BallonBehave ballonBehave = ballon.AddComponent<BallonBehave>();
		Make("BallonBirth", 0, -22, -45).AddComponent<BallonBirth>().ballon = ballon;
		Make("Cloud", 5, 12, -60).AddComponent<CloudOne>();
		Make("Sun", -15, 14, -60).AddComponent<SunRotate>();
		GameObject blueBird = Make("BlueBird", 0, -0.3f, -12);
		blueBird.transform.rotation = Quaternion.Euler(0, 180, 0);
		blueBird.AddComponent<BlueBirdOnScreen>();
		Fill();
		// This must follow Fill, because only then does scoreParticle hold its blank; tempText is
		// then pointed at that same object instead of a blank of its own.
		foreach (BirdAnimation bird in prefabs.Take(10).Select(p => p.GetComponent<BirdAnimation>())) bird.tempText = bird.scoreParticle;
		HelicopterAnimantion heli = prefabs[10].GetComponent<HelicopterAnimantion>();
		heli.tempText = heli.scorePaticle;
		ballonBehave.tempText = ballonBehave.scoreParticle;
	}

	static void GameOverScene ()
	{
		MakeCamera(0);
		Make("FScore", 0, 0, 0).AddComponent<FScore>().scr = Text("FinalScore", 0, 0.3f);
		Make("ReplayOnGameOver", -3, -3, -15, 1);
		Make("HomeOnGameOver", 3, -3, -15, 1);
		Fill();
	}
}
