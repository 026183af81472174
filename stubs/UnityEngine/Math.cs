// Stand-in for the Unity engine's math types, which cannot run here: only the members that the game's scripts call.
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public static float Clamp01(float value)
		{
			return value < 0f ? 0f : value > 1f ? 1f : value;
		}

		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Clamp01(t);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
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

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
		}

		// Turns the direction by t of the angle between a and b, and changes the length by t.
		public static Vector3 Slerp(Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01(t);
			float lengthA = Length(a), lengthB = Length(b);
			double angle = lengthA * lengthB == 0f ? 0.0 : Math.Acos(Math.Clamp((a.x * b.x + a.y * b.y + a.z * b.z) / (lengthA * lengthB), -1.0, 1.0));
			if (Math.Sin(angle) < 1e-6) return Lerp(a, b, t);
			float length = Mathf.Lerp(lengthA, lengthB, t);
			float weightA = (float)(Math.Sin((1 - t) * angle) / Math.Sin(angle)) * length / lengthA;
			float weightB = (float)(Math.Sin(t * angle) / Math.Sin(angle)) * length / lengthB;
			return new Vector3(a.x * weightA + b.x * weightB, a.y * weightA + b.y * weightB, a.z * weightA + b.z * weightB);
		}

		private static float Length(Vector3 v)
		{
			return (float)Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}
}
