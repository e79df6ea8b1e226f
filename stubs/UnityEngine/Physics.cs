// A plain stand-in for the Unity engine: sphere colliders, rigidbodies, raycasts and the camera.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public float radius = 0.5f;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		// Unity's fixed step of 0.02 s, mass 1.
		public void AddForce (Vector3 force)
		{
			velocity = velocity + force * 0.02f;
		}
	}

	public static class Physics
	{
		// The nearest active collider that the ray passes through.
		public static bool Raycast (Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (Collider collider in Object.FindObjectsOfType(typeof(Collider)))
			{
				Vector3 toCentre = collider.transform.position - ray.origin;
				float along = Vector3.Dot(toCentre, ray.direction);
				float offLine = Vector3.Dot(toCentre, toCentre) - along * along;
				float inside = collider.radius * collider.radius - offLine;
				float enter = along - (float)Math.Sqrt(Math.Max(inside, 0));
				if (inside < 0 || enter < 0 || enter >= nearest) continue;
				nearest = enter;
				hit.collider = collider;
			}
			return hit.collider != null;
		}
	}

	// Perspective, looking toward -z with +x to the right, 60 degrees high, on a screen of 800 x 600 pixels.
	public class Camera : Component
	{
		public float aspect = 800f / 600;
		static readonly float halfHeightPerDistance = (float)Math.Tan(Math.PI / 6);

		public static Camera main { get { Object[] cameras = Object.FindObjectsOfType(typeof(Camera)); return cameras.Length > 0 ? (Camera)cameras[0] : null; } }
		public static Camera mainCamera { get { return main; } }

		public Vector3 ScreenToWorldPoint (Vector3 screen)
		{
			float halfHeight = screen.z * halfHeightPerDistance;
			Vector3 eye = transform.position;
			return new Vector3(eye.x + (screen.x / 400 - 1) * halfHeight * aspect, eye.y + (screen.y / 300 - 1) * halfHeight, eye.z - screen.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 world)
		{
			Vector3 eye = transform.position;
			float distance = eye.z - world.z;
			float halfHeight = distance * halfHeightPerDistance;
			return new Vector3(((world.x - eye.x) / (halfHeight * aspect) + 1) * 400, ((world.y - eye.y) / halfHeight + 1) * 300, distance);
		}

		public Ray ScreenPointToRay (Vector3 screen)
		{
			return new Ray(transform.position, ScreenToWorldPoint(new Vector3(screen.x, screen.y, 1)) - transform.position);
		}
	}
}
