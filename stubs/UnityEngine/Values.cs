// A stand-in for the engine's UnityEngine assembly, not the engine: the value types that the scripts use.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;
		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	/// <summary>
	/// Unlike Unity's Vector3 and Quaternion, these structs define no == operator and no tolerance,
	/// so values are compared only through the struct's Equals, field by field, as Assert.Equal
	/// does in the tests.
	/// </summary>
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;
		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public float magnitude
		{
			get { return (float)Math.Sqrt(x * x + y * y + z * z); }
		}
		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
		public static Vector3 operator -(Vector3 a)
		{
			return new Vector3(-a.x, -a.y, -a.z);
		}
		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;
		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
		/// <summary>
		/// Turns z degrees around z, then x around x, then y around y.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			double hx = x * Math.PI / 360, hy = y * Math.PI / 360, hz = z * Math.PI / 360;
			double sx = Math.Sin(hx), cx = Math.Cos(hx), sy = Math.Sin(hy), cy = Math.Cos(hy), sz = Math.Sin(hz), cz = Math.Cos(hz);
			return new Quaternion((float)(cy * sx * cz + sy * cx * sz), (float)(sy * cx * cz - cy * sx * sz), (float)(cy * cx * sz - sy * sx * cz), (float)(cy * cx * cz + sy * sx * sz));
		}
		/// <summary>
		/// The angles that Euler turns back into this rotation, each in 0 to 360 degrees.
		/// </summary>
		public Vector3 eulerAngles
		{
			get
			{
				double ex = Math.Asin(Math.Clamp(-2 * (y * z - w * x), -1, 1));
				double ey = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				double ez = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
		}
		private static float Degrees(double radians)
		{
			return (float)((radians * 180 / Math.PI + 360) % 360);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;
		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
		public static Color red { get { return new Color(1F, 0F, 0F, 1F); } }
		public static Color green { get { return new Color(0F, 1F, 0F, 1F); } }
		public static Color blue { get { return new Color(0F, 0F, 1F, 1F); } }
		public static Color white { get { return new Color(1F, 1F, 1F, 1F); } }
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;
		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public struct WheelFrictionCurve
	{
		public float stiffness;
	}
}
