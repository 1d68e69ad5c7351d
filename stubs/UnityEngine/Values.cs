// Stand-in for the engine's plain values, enums and attributes.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity, whose attributes keep the header and the min and max values in public fields,
	/// these constructors drop their arguments.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public override string ToString() { return "(" + x.ToString("0.0") + ", " + y.ToString("0.0") + ", " + z.ToString("0.0") + ")"; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color black { get { return new Color(0, 0, 0, 1); } }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector3 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;
		public static int Clamp(int value, int min, int max) { return Math.Min(Math.Max(value, min), max); }
	}

	public enum KeyCode { None, Escape, Menu }
	public enum QueueMode { CompleteOthers }
	public enum TextureFormat { RGB24 }
	public enum FullScreenMovieControlMode { CancelOnInput }
	public enum SystemLanguage { English, Japanese }

	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	public class ExecuteInEditMode : Attribute { }
}
