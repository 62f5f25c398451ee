/*
 * Stand-in for the Unity engine's maths types that the game's scripts use: vectors, rotations as
 * quaternions with the engine's Euler order (z, then x, then y, in degrees), rectangles and Mathf.
 */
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

		public static Vector3 zero
		{
			get { return new Vector3(0, 0, 0); }
		}

		public static Vector3 up
		{
			get { return new Vector3(0, 1, 0); }
		}

		public float magnitude
		{
			get { return (float)Math.Sqrt(Dot(this, this)); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static float Dot(Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		public static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Mathf.Clamp01(t);
		}

		public override string ToString()
		{
			// Unity always prints a fixed number of decimals, but this stub prints at most two and
			// drops trailing zeros, so a unit x vector prints as (1, 0, 0).
			return FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})");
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

		public static Quaternion identity
		{
			get { return new Quaternion(0, 0, 0, 1); }
		}

		/// <summary>
		/// Turns z degrees about the z axis, then x about the x axis, then y about the y axis.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			return Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z);
		}

		static Quaternion Axis(float ax, float ay, float az, float degrees)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		/// <summary>
		/// The angles that Euler turns back into this rotation, each from 0 to 360.
		/// </summary>
		public Vector3 eulerAngles
		{
			get
			{
				double m02 = 2 * (x * z + w * y);
				double m12 = 2 * (y * z - w * x);
				double m22 = 1 - 2 * (x * x + y * y);
				double m10 = 2 * (x * y + w * z);
				double m11 = 1 - 2 * (x * x + z * z);
				double ex = Math.Asin(Math.Clamp(-m12, -1, 1));
				return new Vector3(Degrees(ex), Degrees(Math.Atan2(m02, m22)), Degrees(Math.Atan2(m10, m11)));
			}
		}

		static float Degrees(double radians)
		{
			double degrees = radians * 180 / Math.PI;
			return (float)(degrees < 0 ? degrees + 360 : degrees);
		}

		/// <summary>
		/// The rotation whose forward (z) axis points along forward, its up axis towards up.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward, Vector3 up)
		{
			// A zero forward vector gives the identity rotation here with no message, while Unity
			// also logs that the look rotation viewing vector is zero.
			if (forward.magnitude == 0)
			{
				return identity;
			}
			Vector3 f = forward * (1 / forward.magnitude);
			Vector3 r = Vector3.Cross(up, f);
			if (r.magnitude == 0)
			{
				r = Vector3.Cross(new Vector3(0, 0, 1), f);
			}
			r = r * (1 / r.magnitude);
			Vector3 u = Vector3.Cross(f, r);
			double trace = r.x + u.y + f.z;
			if (trace > 0)
			{
				double s = Math.Sqrt(trace + 1) * 2;
				return Make((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
			}
			if (r.x > u.y && r.x > f.z)
			{
				double s = Math.Sqrt(1 + r.x - u.y - f.z) * 2;
				return Make(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if (u.y > f.z)
			{
				double s = Math.Sqrt(1 + u.y - r.x - f.z) * 2;
				return Make((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			double t = Math.Sqrt(1 + f.z - r.x - u.y) * 2;
			return Make((f.x + r.z) / t, (f.y + u.z) / t, t / 4, (r.y - u.x) / t);
		}

		public static Quaternion LookRotation(Vector3 forward)
		{
			return LookRotation(forward, Vector3.up);
		}

		static Quaternion Make(double x, double y, double z, double w)
		{
			return new Quaternion((float)x, (float)y, (float)z, (float)w);
		}

		/// <summary>
		/// Turns from a towards b along the shorter arc, t from 0 to 1.
		/// </summary>
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01(t);
			double dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (dot < 0)
			{
				b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
				dot = -dot;
			}
			double wa = 1 - t;
			double wb = t;
			if (dot < 0.9995)
			{
				double angle = Math.Acos(dot);
				wa = Math.Sin((1 - t) * angle) / Math.Sin(angle);
				wb = Math.Sin(t * angle) / Math.Sin(angle);
			}
			Quaternion q = Make(wa * a.x + wb * b.x, wa * a.y + wb * b.y, wa * a.z + wb * b.z, wa * a.w + wb * b.w);
			double len = Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return Make(q.x / len, q.y / len, q.z / len, q.w / len);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 axis = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(axis, v) * 2;
			return v + t * q.w + Vector3.Cross(axis, t);
		}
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

		public Vector2 center
		{
			get { return new Vector2(x + width / 2, y + height / 2); }
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			// Unity labels each field, as in (x:…, y:…, width:…, height:…), but this stub prints
			// the four bare numbers, with at most two decimals and no trailing zeros.
			return FormattableString.Invariant($"({x:0.##}, {y:0.##}, {width:0.##}, {height:0.##})");
		}
	}

	public static class Mathf
	{
		public static float Clamp01(float value)
		{
			return Math.Clamp(value, 0, 1);
		}

		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Clamp01(t);
		}

		public static float Abs(float f)
		{
			return Math.Abs(f);
		}
	}
}
