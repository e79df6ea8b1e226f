// A plain stand-in for the Unity engine: renderers, text, art and sound, as plain holders; nothing is drawn or heard.
using System;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	public class Shader : Object
	{
		/// <summary>
		/// Any name gives a new shader here; Unity returns null for a shader it cannot find.
		/// </summary>
		public static Shader Find (string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		public Texture mainTexture;
		/// <summary>
		/// The shader is ignored.
		/// </summary>
		public Material (Shader shader) { }
	}

	public class Renderer : Component
	{
		public Material material = new Material(null);

		internal override Component CopyFor ()
		{
			Renderer copy = (Renderer)base.CopyFor();
			copy.material = new Material(null) { mainTexture = material.mainTexture };
			return copy;
		}
	}

	public class LineRenderer : Renderer
	{
		public float startWidth, endWidth;
		public Vector3[] positions = new Vector3[0];
		public void SetWidth (float start, float end) { startWidth = start; endWidth = end; }
		public void SetVertexCount (int count) { Array.Resize(ref positions, count); }
		public void SetPosition (int index, Vector3 position) { positions[index] = position; }
	}

	public class TextMesh : Component { public string text = ""; }
	public class GUIText : Component { }
	public class GUITexture : Component { public Texture texture; }
	public class ParticleEmitter : Component { }

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Component
	{
		// Prints the sound; silent at volume 0.
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
			if (AudioListener.volume > 0) Console.WriteLine("sound: " + clip.name);
		}
	}
}
