// Stand-in for the Unity engine's math types (the engine can't run here). Vectors and rotations hand
// on to System.Numerics; results are the engine's: left-handed, Y up, Z forward, degrees, Euler
// order Z then X then Y.
using System;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 down => new Vector3(0, -1, 0);
		public float magnitude => ToNumerics().Length();
		public float sqrMagnitude => ToNumerics().LengthSquared();

		public static Vector3 operator +(Vector3 a, Vector3 b) => From(a.ToNumerics() + b.ToNumerics());
		public static Vector3 operator -(Vector3 a, Vector3 b) => From(a.ToNumerics() - b.ToNumerics());
		public static Vector3 operator *(Vector3 a, float d) => From(a.ToNumerics() * d);

		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";

		internal N.Vector3 ToNumerics() => new N.Vector3(x, y, z);
		internal static Vector3 From(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
	}

	public struct Quaternion
	{
		/// <summary>
		/// Unlike Unity's Quaternion, which has public x, y, z and w fields, this stub keeps the
		/// rotation only in this internal field.
		/// </summary>
		internal N.Quaternion q;

		internal Quaternion(N.Quaternion q) { this.q = q; }

		public static Quaternion identity => new Quaternion(N.Quaternion.Identity);

		/// <summary>Rotates z degrees about Z, then x about X, then y about Y.</summary>
		public static Quaternion Euler(float x, float y, float z) =>
			new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad));

		/// <summary>The Euler angles of this rotation, each in 0 to 360.</summary>
		public Vector3 eulerAngles
		{
			get
			{
				float m12 = 2 * (q.Y * q.Z - q.W * q.X);
				float x = MathF.Asin(Math.Clamp(-m12, -1, 1)), y, z;
				if (MathF.Abs(m12) < 0.99999f)
				{
					y = MathF.Atan2(2 * (q.X * q.Z + q.W * q.Y), 1 - 2 * (q.X * q.X + q.Y * q.Y));
					z = MathF.Atan2(2 * (q.X * q.Y + q.W * q.Z), 1 - 2 * (q.X * q.X + q.Z * q.Z));
				}
				else
				{
					y = MathF.Atan2(-2 * (q.X * q.Z - q.W * q.Y), 1 - 2 * (q.Y * q.Y + q.Z * q.Z));
					z = 0;
				}
				return new Vector3(Degrees(x), Degrees(y), Degrees(z));
			}
		}

		static float Degrees(float radians)
		{
			// Adding 0 turns -0 into 0; a tiny negative angle wraps to 0, not 360.
			float d = radians * Mathf.Rad2Deg % 360;
			return d < 0 ? (d + 360) % 360 : d + 0;
		}

		public static Quaternion LookRotation(Vector3 forward)
		{
			if (forward.sqrMagnitude == 0)
				return identity;
			float flat = MathF.Sqrt(forward.x * forward.x + forward.z * forward.z);
			return Euler(MathF.Atan2(-forward.y, flat) * Mathf.Rad2Deg, MathF.Atan2(forward.x, forward.z) * Mathf.Rad2Deg, 0);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) =>
			new Quaternion(N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0, 1)));

		public static Quaternion Inverse(Quaternion r) => new Quaternion(N.Quaternion.Inverse(r.q));
		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.q * b.q);
		public static Vector3 operator *(Quaternion r, Vector3 v) => Vector3.From(N.Vector3.Transform(v.ToNumerics(), r.q));
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;
		internal const float Deg2Rad = MathF.PI / 180;
		internal const float Rad2Deg = 180 / MathF.PI;

		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
		public static float Abs(float f) => MathF.Abs(f);
		public static float Pow(float f, float p) => MathF.Pow(f, p);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>A whole number from min up to, but not including, max.</summary>
		public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);
		/// <summary>
		/// NextDouble stays below 1, while Unity's Random.value can also return 1.
		/// </summary>
		public static float value => (float)random.NextDouble();
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		internal bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public enum Space
	{
		World,
		Self
	}
}
