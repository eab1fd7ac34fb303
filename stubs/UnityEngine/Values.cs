// Stand-in for Unity 4's value types (UnityEngine): only what the game's scripts call.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	// A box in the x-y plane: 2D colliders have no depth.
	public struct Bounds
	{
		public Vector3 center, size;

		public Bounds (Vector3 center, Vector3 size) { this.center = center; this.size = size; }

		public bool Intersects (Bounds other)
		{
			return Math.Abs (center.x - other.center.x) <= (size.x + other.size.x) / 2
				&& Math.Abs (center.y - other.center.y) <= (size.y + other.size.y) / 2;
		}

		public bool Contains (Vector3 point)
		{
			// Unity's Bounds.Contains also tests z; here a point at any depth inside the x-y box
			// counts.
			return Math.Abs (point.x - center.x) <= size.x / 2 && Math.Abs (point.y - center.y) <= size.y / 2;
		}
	}

	public static class Mathf
	{
		public static int CeilToInt (float f) { return (int)Math.Ceiling (f); }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape }

	public enum TextureFormat { ARGB32 }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;

		public RequireComponent (Type type) { this.type = type; }
	}

	public class WaitForSeconds
	{
		/// <summary>
		/// Unity keeps this delay internal; it is public here so Player can schedule the wait.
		/// </summary>
		public float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
}
