// A plain stand-in for the Unity engine (not Unity's code): the value types, time and random
// numbers that the game's scripts use.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator + (Vector2 a, Vector2 b)
		{
			return new Vector2 (a.x + b.x, a.y + b.y);
		}

		public static implicit operator Vector3 (Vector2 v)
		{
			return new Vector3 (v.x, v.y, 0);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static readonly Vector3 one = new Vector3 (1, 1, 1);
		public static readonly Vector3 forward = new Vector3 (0, 0, 1);

		public Vector3 normalized {
			get {
				float m = (float)Math.Sqrt (x * x + y * y + z * z);
				// Only an exactly zero length is returned unchanged. Unity returns the zero vector
				// for any length under a small epsilon, whereas here tiny vectors are scaled up to
				// length 1.
				return m == 0 ? this : this * (1 / m);
			}
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		/// <summary>Clamps t to 0..1, as Unity does.</summary>
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Math.Clamp (t, 0f, 1f);
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static readonly Quaternion identity = new Quaternion { w = 1 };

		public static Quaternion AngleAxis (float angle, Vector3 axis)
		{
			double h = angle * Math.PI / 360;
			Vector3 v = axis.normalized * (float)Math.Sin (h);
			return new Quaternion { x = v.x, y = v.y, z = v.z, w = (float)Math.Cos (h) };
		}
	}

	/// <summary>Four floats, never clamped.</summary>
	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static readonly Color green = new Color (0, 1, 0);

		public static Color operator + (Color x, Color y)
		{
			return new Color (x.r + y.r, x.g + y.g, x.b + y.b, x.a + y.a);
		}

		public static Color operator - (Color x, Color y)
		{
			return new Color (x.r - y.r, x.g - y.g, x.b - y.b, x.a - y.a);
		}

		public static Color operator * (Color c, float d)
		{
			return new Color (c.r * d, c.g * d, c.b * d, c.a * d);
		}
	}

	public struct GradientColorKey
	{
		public Color color;
		public float time;

		public GradientColorKey (Color color, float time)
		{
			this.color = color;
			this.time = time;
		}
	}

	/// <summary>Blends its colour keys, alpha included; with no keys it is white.</summary>
	public class Gradient
	{
		public GradientColorKey[] colorKeys = new GradientColorKey[0];

		/// <summary>
		/// Unity takes a gradient's alpha from separate alpha keys, not from the colour keys as
		/// this stub does.
		/// </summary>
		public Color Evaluate (float t)
		{
			if (colorKeys.Length == 0)
				return new Color (1, 1, 1);
			GradientColorKey prev = colorKeys [0];
			foreach (GradientColorKey k in colorKeys) {
				if (t <= k.time) {
					float span = k.time - prev.time;
					return span <= 0 ? k.color : prev.color + (k.color - prev.color) * ((t - prev.time) / span);
				}
				prev = k;
			}
			return prev.color;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Time
	{
		/// <summary>Frames run at 60 a second.</summary>
		public static readonly float deltaTime = 1f / 60;
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		/// <summary>Excludes max, as Unity's integer Range does.</summary>
		public static int Range (int min, int max)
		{
			return min < max ? random.Next (min, max) : min;
		}

		/// <summary>
		/// NextDouble is always below 1, so max itself is never returned, unlike Unity's float
		/// Range, which includes max.
		/// </summary>
		public static float Range (float min, float max)
		{
			return min + (float)random.NextDouble () * (max - min);
		}
	}
}
