// Stand-in for the engine's (Unity's) Mathf: written from this game's calls, not the engine's code.
using System;

namespace UnityEngine;

public static class Mathf
{
	public const float Deg2Rad = MathF.PI / 180, Rad2Deg = 180 / MathF.PI;

	public static int Min(int a, int b) { return Math.Min(a, b); }
	public static float Clamp01(float value) { return Math.Clamp(value, 0, 1); }
	public static float Sin(float f) { return MathF.Sin(f); }
	public static float Cos(float f) { return MathF.Cos(f); }
}
