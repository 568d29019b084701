// Stand-in for the Unity engine (UnityEngine): colliders, sound, particles, camera, input and the
// application. Sounds and particles only keep whether they play; nothing is heard or drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}

	// A box in the x-y plane: position plus centre, sized by size times the object's scale.
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal bool Contains(Vector2 p)
		{
			Vector3 c = transform.position + Scaled(center), half = Scaled(size) * 0.5f;
			return Math.Abs(p.x - c.x) <= Math.Abs(half.x) && Math.Abs(p.y - c.y) <= Math.Abs(half.y);
		}

		internal bool Overlaps(BoxCollider o)
		{
			Vector3 a = transform.position + Scaled(center), b = o.transform.position + o.Scaled(o.center);
			Vector3 ha = Scaled(size) * 0.5f, hb = o.Scaled(o.size) * 0.5f;
			return Math.Abs(a.x - b.x) < Math.Abs(ha.x) + Math.Abs(hb.x) && Math.Abs(a.y - b.y) < Math.Abs(ha.y) + Math.Abs(hb.y);
		}

		Vector3 Scaled(Vector3 v)
		{
			Vector3 s = transform.localScale;
			return new Vector3(v.x * s.x, v.y * s.y, v.z * s.z);
		}
	}

	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D
	{
		public Vector2 offset;
		public Vector2 size = Vector2.one;
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		// A zero direction tests the origin point alone: the nearest enabled 2D box that holds it.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			RaycastHit2D hit = new RaycastHit2D();
			foreach (GameObject go in Host.Live())
				foreach (Component c in go.components)
					if (c is BoxCollider2D box && box.enabled)
					{
						Vector3 p = go.transform.position, s = go.transform.localScale;
						if (Math.Abs(origin.x - p.x - box.offset.x * s.x) <= Math.Abs(box.size.x * s.x) / 2
							&& Math.Abs(origin.y - p.y - box.offset.y * s.y) <= Math.Abs(box.size.y * s.y) / 2
							&& (hit.collider is null || p.z < hit.collider.transform.position.z))
							hit.collider = box;
					}
			return hit;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	// One camera looking down z; a screen point is the world point under it.
	public class Camera : Behaviour
	{
		static readonly Camera mainCamera = new Camera();
		public static Camera main { get { return mainCamera; } }
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		public static Vector3 mousePosition { get { return Host.pointer; } }
		public static bool GetMouseButtonDown(int button) { return button == 0 && Host.buttonDown; }
		public static bool GetKey(KeyCode key) { return Host.keys.Contains(key); }
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static void LoadLevel(int index) { Host.levelToLoad = index; }
		public static void OpenURL(string url) { Host.Print("open " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Print("log: " + message); }
	}
}
