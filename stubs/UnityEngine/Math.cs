// Stands in for the Unity engine, which is not here: vectors, colours, time and random numbers.
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		
		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		
		public Vector3 normalized {
			get {
				float length = (float)Math.Sqrt(x * x + y * y + z * z);
				// Only an exact zero length gives zero here; Unity also gives zero for lengths
				// below a small epsilon.
				return length > 0 ? this * (1 / length) : zero;
			}
		}
		
		internal float this[int axis] { get { return axis == 0 ? x : axis == 1 ? y : z; } }
		
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		
		// t is clamped to 0..1.
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}
		
		public override string ToString () {
			return "(" + x.ToString("F1") + ", " + y.ToString("F1") + ", " + z.ToString("F1") + ")";
		}
	}
	
	public struct Vector2 {
		public float x, y;
		
		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}
	
	public struct Quaternion {
		/// <summary>
		/// Has no fields, so identity holds no rotation, unlike Unity's (0, 0, 0, 1).
		/// </summary>
		public static Quaternion identity { get { return new Quaternion(); } }
	}
	
	public struct Color {
		public float r, g, b, a;
		
		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
		
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color cyan { get { return new Color(0, 1, 1, 1); } }
		
		public override string ToString () {
			return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
		}
	}
	
	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}
	
	public static class Random {
		static System.Random generator = new System.Random();
		
		// max is exclusive.
		public static int Range (int min, int max) {
			return generator.Next(min, max);
		}
	}
}
