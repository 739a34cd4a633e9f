// Stand-in for Unity's UnityEngine math types: Vector2, Vector3, Quaternion, Color, Rect, Mathf, Random, AnimationCurve (the engine is not rebuilt here).
using System;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero => new Vector2(0, 0);

		public float this[int index]
		{
			get => index == 0 ? x : index == 1 ? y : throw new IndexOutOfRangeException("Invalid Vector2 index!");
			set
			{
				if (index == 0)
					x = value;
				else if (index == 1)
					y = value;
				else
					throw new IndexOutOfRangeException("Invalid Vector2 index!");
			}
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		// Unity's order: about z first, then x, then y.
		public static Quaternion Euler(float x, float y, float z) => Axis(new Vector3(0, 1, 0), y) * Axis(new Vector3(1, 0, 0), x) * Axis(new Vector3(0, 0, 1), z);

		static Quaternion Axis(Vector3 axis, float degrees)
		{
			float half = degrees * Mathf.Deg2Rad / 2, s = MathF.Sin(half);
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, MathF.Cos(half));
		}

		public Vector3 eulerAngles
		{
			get
			{
				float sx = Math.Clamp(2 * (w * x - y * z), -1f, 1f), ey, ez;
				if (MathF.Abs(sx) < 0.9999f)
				{
					ey = MathF.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
					ez = MathF.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				}
				else
				{
					ey = MathF.Atan2(2 * (w * y - x * z), 1 - 2 * (y * y + z * z));
					ez = 0;
				}
				return new Vector3(Degrees(MathF.Asin(sx)), Degrees(ey), Degrees(ez));
			}
			set => this = Euler(value.x, value.y, value.z);
		}

		static float Degrees(float radians)
		{
			float d = radians / Mathf.Deg2Rad % 360;
			return d < 0 ? d + 360 : d;
		}

		public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection)
		{
			Vector3 f = Normalized(fromDirection), t = Normalized(toDirection), c = Cross(f, t);
			float d = Dot(f, t);
			if (d < -0.999999f)
			{
				var axis = Cross(new Vector3(1, 0, 0), f);
				if (Dot(axis, axis) < 1e-6f)
					axis = Cross(new Vector3(0, 1, 0), f);
				axis = Normalized(axis);
				return new Quaternion(axis.x, axis.y, axis.z, 0);
			}
			float n = MathF.Sqrt(Dot(c, c) + (1 + d) * (1 + d));
			return new Quaternion(c.x / n, c.y / n, c.z / n, (1 + d) / n);
		}

		static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;

		static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

		static Vector3 Normalized(Vector3 v)
		{
			float m = MathF.Sqrt(Dot(v, v));
			return m > 1e-5f ? v * (1 / m) : Vector3.zero;
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			var u = new Vector3(rotation.x, rotation.y, rotation.z);
			var t = Cross(u, point) * 2;
			return point + t * rotation.w + Cross(u, t);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b) : this(r, g, b, 1)
		{
		}

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Rect
	{
		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public float x { get; set; }
		public float y { get; set; }
		public float width { get; set; }
		public float height { get; set; }
	}

	public static class Mathf
	{
		public const float Deg2Rad = MathF.PI / 180f;

		public static float Sin(float f) => MathF.Sin(f);

		public static float Cos(float f) => MathF.Cos(f);
	}

	public static class Random
	{
		static readonly System.Random shared = new System.Random();

		public static float Range(float minInclusive, float maxInclusive) => minInclusive + (maxInclusive - minInclusive) * (shared.Next() / (float)(int.MaxValue - 1));

		public static int Range(int minInclusive, int maxExclusive) => shared.Next(minInclusive, maxExclusive);
	}

	public struct Keyframe
	{
		public Keyframe(float time, float value)
		{
			this.time = time;
			this.value = value;
		}

		public float time { get; set; }
		public float value { get; set; }
	}

	public class AnimationCurve
	{
		readonly Keyframe[] keys;

		public AnimationCurve(params Keyframe[] keys)
		{
			this.keys = keys.OrderBy(k => k.time).ToArray();
		}

		/// <summary>
		/// Neighbouring keys are joined by straight lines here, unlike Unity, which blends along
		/// each key's tangents; keys (0,0) and (1,1) give 0.25 at time 0.25 here, while Unity's
		/// zero-tangent keys give about 0.156.
		/// </summary>
		public float Evaluate(float time)
		{
			if (keys.Length == 0)
				return 0;
			if (time <= keys[0].time)
				return keys[0].value;
			for (int i = 1; i < keys.Length; i++)
				if (time < keys[i].time)
				{
					Keyframe a = keys[i - 1], b = keys[i];
					return a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time);
				}
			return keys[^1].value;
		}
	}
}
