// Stand-in for the Unity engine (UnityEngine): Transform and the value types. Children keep their
// offset from their parent, so they move with it; rotation and scale are not passed down.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		Vector3 local;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position
		{
			get { return parentTransform is null ? local : parentTransform.position + local; }
			set { local = parentTransform is null ? value : value - parentTransform.position; }
		}

		public Vector3 localPosition { get { return local; } set { local = value; } }

		// Setting the parent keeps the world position.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public Transform root { get { return parentTransform is null ? this : parentTransform.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public void Rotate(Vector3 eulers)
		{
			rotation = Quaternion.Euler(rotation.eulerAngles + eulers);
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0f) { }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static bool operator ==(Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object o) { return o is Vector3 v && v == this; }
		public override int GetHashCode() { return HashCode.Combine(x, y, z); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public override string ToString() { return FormattableString.Invariant($"({x:0.###}, {y:0.###}, {z:0.###})"); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static Vector2 one { get { return new Vector2(1, 1); } }
		public override string ToString() { return FormattableString.Invariant($"({x:0.###}, {y:0.###})"); }
	}

	// Kept as Euler angles in degrees: the game turns its sprites about z only.
	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion identity { get { return new Quaternion(); } }
		public static Quaternion Euler(Vector3 euler) { return new Quaternion { eulerAngles = euler }; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color(float r, float g, float b) : this(r, g, b, 1f) { }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}
}
