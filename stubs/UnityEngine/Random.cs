// Stand-in for the engine's (Unity's) Random: written from this game's calls, not the engine's code.
namespace UnityEngine;

public static class Random
{
	// The maximum is excluded.
	public static int Range(int min, int max) { return System.Random.Shared.Next(min, max); }
}
