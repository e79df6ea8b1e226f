// A plain stand-in for the Unity engine: scenes and frames, time, mouse input, logging and resources.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor, LinuxPlayer }

	public static class Application
	{
		/// <summary>
		/// Fixed here; Unity reports the platform it runs on.
		/// </summary>
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string loadedLevelName;
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<Object> destroyed = new List<Object>();
		static Dictionary<object, (string name, Action build)> levels = new Dictionary<object, (string, Action)>();
		static object pending;

		// The host registers the builder of each scene, under its index and its name.
		public static void AddLevel (int index, string name, Action build)
		{
			levels[index] = levels[name] = (name, build);
		}

		public static void LoadLevel (int index) { pending = index; }
		public static void LoadLevel (string name) { pending = name; }

		// One frame of the given seconds: Awake, Start, Update; rigidbodies move; triggers; Destroy; a pending LoadLevel.
		// True when it loaded a level.
		public static bool Frame (float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject g in scene)
				foreach (Component part in g.components)
					if (part is MonoBehaviour) behaviours.Add((MonoBehaviour)part);
			foreach (MonoBehaviour b in behaviours)
				if (b.gameObject.active && !b.awoken) { b.awoken = true; b.Call("Awake"); }
			foreach (MonoBehaviour b in behaviours)
				if (b.gameObject.active && b.awoken && !b.started) { b.started = true; b.Call("Start"); }
			foreach (MonoBehaviour b in behaviours)
				if (b.gameObject.active && b.started) b.Call("Update");
			foreach (Rigidbody body in Object.FindObjectsOfType(typeof(Rigidbody)))
				body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
			Triggers();
			foreach (Object gone in destroyed)
				scene.Remove(gone as GameObject);
			destroyed.Clear();
			Input.EndFrame();
			if (pending == null) return false;
			(string name, Action build) level = levels[pending];
			pending = null;
			scene.Clear();
			touching.Clear();
			loadedLevelName = level.name;
			level.build();
			return true;
		}

		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		// OnTriggerEnter on both objects when two colliders start to overlap and one of them has a Rigidbody.
		static void Triggers ()
		{
			Object[] colliders = Object.FindObjectsOfType(typeof(Collider));
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++)
				{
					Collider a = (Collider)colliders[i], b = (Collider)colliders[j];
					if (a.rigidbody == null && b.rigidbody == null) continue;
					// Any overlap of two spheres counts here; Unity sends OnTriggerEnter only when
					// one of the colliders is marked as a trigger.
					if (Vector3.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius) continue;
					now.Add((a, b));
					if (touching.Contains((a, b)) || !a.gameObject.active || !b.gameObject.active) continue;
					foreach (MonoBehaviour behaviour in a.gameObject.GetComponents(typeof(MonoBehaviour))) behaviour.Call("OnTriggerEnter", b);
					foreach (MonoBehaviour behaviour in b.gameObject.GetComponents(typeof(MonoBehaviour))) behaviour.Call("OnTriggerEnter", a);
				}
			touching = now;
		}
	}

	public static class Time
	{
		static double elapsed;
		public static float deltaTime;
		public static float timeScale = 1;
		public static float time { get { return (float)elapsed; } set { elapsed = value; } }
	}

	public enum KeyCode { Mouse0 }

	// The host sets the mouse before a frame.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool leftButton;
		public static float scrollWheel;
		static bool leftButtonBefore;

		public static bool GetMouseButtonDown (int button) { return button == 0 && leftButton && !leftButtonBefore; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && !leftButton && leftButtonBefore; }
		public static bool GetKey (KeyCode key) { return key == KeyCode.Mouse0 && leftButton; }
		public static float GetAxis (string axis) { return axis == "Mouse ScrollWheel" ? scrollWheel : 0; }

		internal static void EndFrame ()
		{
			leftButtonBefore = leftButton;
			scrollWheel = 0;
		}
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine(message); }
	}

	public static class Resources
	{
		static Dictionary<string, Object> assets = new Dictionary<string, Object>();
		public static void Add (string name, Object asset) { assets[name] = asset; }
		/// <summary>
		/// Only assets given to Add are found; Unity loads from the project's Resources folders.
		/// </summary>
		public static Object Load (string name) { Object asset; return assets.TryGetValue(name, out asset) ? asset : null; }
	}

	public class WaitForSeconds
	{
		/// <summary>
		/// The seconds are ignored.
		/// </summary>
		public WaitForSeconds (float seconds) { }
	}
}
