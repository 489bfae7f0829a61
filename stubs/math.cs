/*
 * A stand-in of the Unity engine, not the engine: vectors, rotations and the random numbers, with
 * only the members that the scene's scripts and the host in example/ call.
 */
using System;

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

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		/// <summary>
		/// Degrees, applied in the engine's order: z first, then x, then y.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			return turn(0, 1, 0, y) * turn(1, 0, 0, x) * turn(0, 0, 1, z);
		}

		static Quaternion turn(float axis_x, float axis_y, float axis_z, float degrees)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(axis_x * s, axis_y * s, axis_z * s, (float)Math.Cos(half));
		}

		/// <summary>
		/// The angles that Euler takes, each in 0 to 360; at a pitch of 90 the turn is given as y.
		/// </summary>
		public Vector3 eulerAngles
		{
			get
			{
				double m12 = 2 * (y * z - w * x), m02 = 2 * (x * z + w * y), m22 = 1 - 2 * (x * x + y * y);
				double m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
				double m20 = 2 * (x * z - w * y), m00 = 1 - 2 * (y * y + z * z);
				double pitch = Math.Asin(Math.Clamp(-m12, -1, 1));
				bool locked = Math.Abs(m12) > 0.99999;
				double yaw = locked ? Math.Atan2(-m20, m00) : Math.Atan2(m02, m22);
				double roll = locked ? 0 : Math.Atan2(m10, m11);
				return new Vector3(degrees(pitch), degrees(yaw), degrees(roll));
			}
		}

		static float degrees(double radians)
		{
			double angle = radians * 180 / Math.PI % 360;
			return (float)(angle < 0 ? angle + 360 : angle);
		}

		public static Quaternion Inverse(Quaternion q)
		{
			return new Quaternion(-q.x, -q.y, -q.z, q.w);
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
			Quaternion turned = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
			return new Vector3(turned.x, turned.y, turned.z);
		}
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max)
		{
			return Math.Clamp(value, min, max);
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static void InitState(int seed)
		{
			generator = new System.Random(seed);
		}

		/// <summary>
		/// The maximum is left out.
		/// </summary>
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			return min + (float)generator.NextDouble() * (max - min);
		}
	}
}
