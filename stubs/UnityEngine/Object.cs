// A plain stand-in for the Unity engine: objects, components, behaviours and transforms.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		// An active clone named "<name>(Clone)"; for a component, the clone's component of that type.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			Component component = original as Component;
			GameObject source = component != null ? component.gameObject : (GameObject)original;
			// The clone starts active even from an inactive source, while Unity's clone keeps the
			// source's active state.
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.components.Clear();
			foreach (Component part in source.components)
				clone.Attach(part.CopyFor());
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return component != null ? clone.GetComponent(original.GetType()) : clone;
		}

		public static void Destroy (Object obj)
		{
			// This takes effect at the frame's end and only for a GameObject, which leaves the
			// scene; a destroyed component stays attached, unlike Unity.
			Application.destroyed.Add(obj);
		}

		// The active objects of the scene, or their components of that type.
		public static Object[] FindObjectsOfType (Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject g in Application.scene)
				if (g.active)
				{
					if (type == typeof(GameObject)) found.Add(g);
					else found.AddRange(g.GetComponents(type));
				}
			return found.ToArray();
		}
	}

	public class GameObject : Object
	{
		public bool active = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject (string name)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			Application.scene.Add(this);
		}

		public Component AddComponent (Type type)
		{
			return Attach((Component)Activator.CreateInstance(type));
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		internal Component Attach (Component part)
		{
			part.gameObject = this;
			if (part is Transform) transform = (Transform)part;
			components.Add(part);
			return part;
		}

		public Component GetComponent (Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component[] GetComponents (Type type)
		{
			return components.FindAll(type.IsInstanceOfType).ToArray();
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public static GameObject Find (string name)
		{
			return Application.scene.Find(g => g.active && g.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }

		// Instantiate copies a component field by field.
		internal virtual Component CopyFor ()
		{
			// A shallow copy: a field pointing into the source object still points there, where
			// Unity points it at the clone's matching part.
			return (Component)MemberwiseClone();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		// Moves along the transform's own axes, as Unity's Translate does.
		public void Translate (Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void Rotate (Vector3 eulerAngles)
		{
			rotation = rotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;
		static Dictionary<(Type, string), System.Reflection.MethodInfo> methods = new Dictionary<(Type, string), System.Reflection.MethodInfo>();

		public static void print (object message)
		{
			Debug.Log(message);
		}

		internal override Component CopyFor ()
		{
			MonoBehaviour copy = (MonoBehaviour)base.CopyFor();
			copy.awoken = copy.started = false;
			return copy;
		}

		// Calls the script's method of that name, if it has one; an error is printed and the frame goes on, as in Unity.
		internal void Call (string method, params object[] arguments)
		{
			System.Reflection.MethodInfo found;
			if (!methods.TryGetValue((GetType(), method), out found))
				methods[(GetType(), method)] = found = GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
			try
			{
				if (found != null) found.Invoke(this, arguments);
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
			}
		}
	}
}
