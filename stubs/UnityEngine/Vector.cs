// Stand-in for Unity's maths: Vector2, Vector3, Quaternion, Mathf and Random, with the members
// that the scripts call.
using System;

namespace UnityEngine
{
	public record struct Vector2(float x, float y)
	{
		public static readonly Vector2 zero=new Vector2(0,0);
		public static readonly Vector2 up=new Vector2(0,1);
		public static readonly Vector2 right=new Vector2(1,0);
		public float magnitude { get { return (float)Math.Sqrt(x*x+y*y); } }
		/// <summary>
		/// A zero vector gives NaN components in this stub, where Unity returns a zero vector.
		/// </summary>
		public Vector2 normalized { get { return this*(1/magnitude); } }

		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x+b.x,a.y+b.y); }
		public static Vector2 operator -(Vector2 a) { return new Vector2(-a.x,-a.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x*d,a.y*d); }

		// The angle between the two, in degrees.
		public static float Angle(Vector2 from, Vector2 to)
		{
			float cos=(from.x*to.x+from.y*to.y)/(from.magnitude*to.magnitude);
			return (float)(Math.Acos(Math.Clamp(cos,-1,1))*180/Math.PI);
		}
	}

	public record struct Vector3(float x, float y, float z)
	{
		public static readonly Vector3 left=new Vector3(-1,0,0);
		public static readonly Vector3 right=new Vector3(1,0,0);
		public static readonly Vector3 up=new Vector3(0,1,0);

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x+b.x,a.y+b.y,a.z+b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x-b.x,a.y-b.y,a.z-b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x*d,a.y*d,a.z*d); }
	}

	// Holds the Euler angles that it was made from.
	public struct Quaternion
	{
		/// <summary>
		/// Angles are kept as given, so a tilt can be negative here, whereas Unity's eulerAngles
		/// lie in 0 to 360.
		/// </summary>
		public Vector3 eulerAngles;

		public static Quaternion Euler(Vector3 euler)
		{
			return new Quaternion { eulerAngles=euler };
		}
	}

	public static class Mathf
	{
		public static float Sign(float f)
		{
			return f>=0 ? 1 : -1;
		}
	}

	public static class Random
	{
		private static System.Random random=new System.Random();

		// In [0, 1).
		public static float value { get { return random.NextSingle(); } }
	}
}
