// Stand-in for the engine's (Unity's) Quaternion: written from this game's calls, not the engine's code.
using System;

namespace UnityEngine;

/// <summary>
/// Builds rotations from Euler angles, combines them, applies them to vectors and reads angles
/// back; Inverse only negates x, y and z, which inverts unit quaternions alone.
/// </summary>
public struct Quaternion
{
	public float x, y, z, w;

	public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

	public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

	// The engine's order: about Z, then X, then Y.
	public static Quaternion Euler(float x, float y, float z)
	{
		float h = Mathf.Deg2Rad / 2;
		return new Quaternion(0, MathF.Sin(y * h), 0, MathF.Cos(y * h))
			* new Quaternion(MathF.Sin(x * h), 0, 0, MathF.Cos(x * h))
			* new Quaternion(0, 0, MathF.Sin(z * h), MathF.Cos(z * h));
	}

	public static Quaternion Euler(Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }

	public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

	public Vector3 eulerAngles
	{
		get
		{
			float m02 = 2 * (x * z + w * y), m22 = 1 - 2 * (x * x + y * y), m12 = 2 * (y * z - w * x);
			float m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
			return new Vector3(Angle(MathF.Asin(Math.Clamp(-m12, -1, 1))), Angle(MathF.Atan2(m02, m22)), Angle(MathF.Atan2(m10, m11)));
		}
	}

	static float Angle(float radians) { return (radians * Mathf.Rad2Deg + 360) % 360; }

	public static Quaternion operator *(Quaternion a, Quaternion b)
	{
		return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
	}

	public static Vector3 operator *(Quaternion q, Vector3 v)
	{
		var u = new Vector3(q.x, q.y, q.z);
		var t = Vector3.Cross(u, v) * 2;
		return v + t * q.w + Vector3.Cross(u, t);
	}
}
