// Stand-in for the engine's (UnityEngine) vectors, rotations, ray hits and colours: real maths, only the
// members that src/ and the engine stand-in use.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 up => new Vector3(0, 1, 0);
		public float this[int i] => i == 0 ? x : i == 1 ? y : z;
		public float magnitude => (float)Math.Sqrt(Dot(this, this));
		public Vector3 normalized => magnitude > 0 ? this * (1 / magnitude) : this;

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;
		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
	}

	public struct Vector2
	{
		public float x, y;
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w)
		{
			// Normalises its input, unlike Unity's constructor, which stores the components as
			// given.
			float n = (float)Math.Sqrt(x * x + y * y + z * z + w * w);
			this.x = x / n;
			this.y = y / n;
			this.z = z / n;
			this.w = w / n;
		}

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection)
		{
			Vector3 from = fromDirection.normalized, to = toDirection.normalized;
			float w = 1 + Vector3.Dot(from, to);
			Vector3 axis = Vector3.Cross(from, to);
			if (w < 1e-6f)
			{
				// Opposite directions: half a turn about any axis across them.
				axis = Vector3.Cross(from, Vector3.up);
				if (axis.magnitude < 1e-3f) axis = Vector3.Cross(from, new Vector3(1, 0, 0));
				w = 0;
			}
			return new Quaternion(axis.x, axis.y, axis.z, w);
		}

		/// <summary>
		/// Turns forward onto the direction by the shortest arc, with no up vector, so roll can
		/// differ from Unity, which keeps up toward world up.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward) => FromToRotation(Vector3.forward, forward);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = 2f * Vector3.Cross(u, v);
			return v + q.w * t + Vector3.Cross(u, t);
		}
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public Collider collider;
		public Transform transform => collider.transform;
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1;
		}
		public static Color red => new Color(1, 0, 0);
		public static Color green => new Color(0, 1, 0);
	}
}
