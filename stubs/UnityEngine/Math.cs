// A plain stand-in for the Unity engine's API, not the engine: vectors, rotations, colours and
// Mathf as src/ uses them, with the math handed to System.Numerics.
using N = System.Numerics;

namespace UnityEngine
{
	/// <summary>
	/// Gives the vector, rotation and colour arithmetic by converting to System.Numerics types and
	/// back, so each operator here is one System.Numerics call.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);

		public Vector3 normalized => ((N.Vector3)this).Length() < 1e-5f ? zero : N.Vector3.Normalize(this);

		public void Scale(Vector3 scale) { x *= scale.x; y *= scale.y; z *= scale.z; }

		public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
		public static implicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => (N.Vector3)a + (N.Vector3)b;
		public static Vector3 operator -(Vector3 a, Vector3 b) => (N.Vector3)a - (N.Vector3)b;
		public static Vector3 operator *(Vector3 a, float d) => (N.Vector3)a * d;
	}

	public struct Quaternion
	{
		internal N.Quaternion q;

		public static Quaternion identity => new Quaternion { q = N.Quaternion.Identity };

		// Unity turns about z, then x, then y: the same order as roll, pitch and yaw here.
		internal static Quaternion Euler(Vector3 e) =>
			new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll(e.y * Mathf.Deg2Rad, e.x * Mathf.Deg2Rad, e.z * Mathf.Deg2Rad) };

		internal static Quaternion AngleAxis(float angle, Vector3 axis) =>
			new Quaternion { q = N.Quaternion.CreateFromAxisAngle(axis.normalized, angle * Mathf.Deg2Rad) };

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion { q = a.q * b.q };
		public static Vector3 operator *(Quaternion a, Vector3 v) => N.Vector3.Transform(v, a.q);
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color red => new Color(1, 0, 0, 1);

		public static Color operator *(Color c, float d) => new Color(c.r * d, c.g * d, c.b * d, c.a * d);
	}

	public static class Mathf
	{
		public const float PI = (float)System.Math.PI;
		/// <summary>
		/// Internal in this stub, unlike Unity, where Mathf.Deg2Rad is public.
		/// </summary>
		internal const float Deg2Rad = PI / 180f;
		public static float Abs(float f) => System.Math.Abs(f);
		public static float Sin(float f) => (float)System.Math.Sin(f);
		public static float Cos(float f) => (float)System.Math.Cos(f);
	}
}
