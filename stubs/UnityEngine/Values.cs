// Stand-in for the Unity engine: the value types and static helpers that the scripts call.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public static readonly Vector3 up = new Vector3 (0, 1, 0);
		public float x, y, z;

		public Vector3 (float x, float y) : this (x, y, 0)
		{
		}

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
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

		public static bool operator == (Vector3 a, Vector3 b)
		{
			// Compares each component exactly, whereas Unity's == treats vectors closer than about
			// 1e-5 as equal.
			return a.x == b.x && a.y == b.y && a.z == b.z;
		}

		public static bool operator != (Vector3 a, Vector3 b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			return other is Vector3 && this == (Vector3)other;
		}

		public override int GetHashCode ()
		{
			return HashCode.Combine (x, y, z);
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 toTarget = target - current;
			float distance = (float)Math.Sqrt (toTarget.x * toTarget.x + toTarget.y * toTarget.y + toTarget.z * toTarget.z);
			if (distance <= maxDistanceDelta) {
				return target;
			}
			return current + toTarget * (maxDistanceDelta / distance);
		}
	}

	public struct Color
	{
		public static readonly Color red = new Color (1, 0, 0, 1);
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color (Color32 c)
		{
			return new Color (c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}
	}

	public struct Color32
	{
		public byte r, g, b, a;

		public Color32 (byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Bounds
	{
		public Vector3 size;
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
		public Vector3 point;
	}

	public static class Mathf
	{
		public static float Ceil (float f)
		{
			return (float)Math.Ceiling (f);
		}

		public static float Abs (float f)
		{
			return Math.Abs (f);
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random ();

		public static int seed { set { generator = new System.Random (value); } }

		public static float Range (float min, float max)
		{
			return min + (float)generator.NextDouble () * (max - min);
		}

		public static int Range (int min, int max)
		{
			return generator.Next (min, max);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void DrawRay (Vector3 start, Vector3 dir, Color color)
		{
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
		public static string loadedLevelName = "";
		internal static string levelToLoad;

		public static void LoadLevel (string name)
		{
			// Only the name is recorded. Engine.Frame then empties the scene and sets
			// loadedLevelName without creating any of the named scene's objects, where Unity would
			// load them.
			levelToLoad = name;
		}
	}

	public static class Input
	{
		internal static bool mouseDown;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown (int button)
		{
			// Buttons other than 0 never read as pressed here.
			return button == 0 && mouseDown;
		}
	}
}
