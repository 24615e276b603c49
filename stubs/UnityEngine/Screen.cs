// Stand-in for the engine's (Unity's) Screen; the host may set the size: written from this game's calls.
namespace UnityEngine;

public static class Screen
{
	public static int width = 1920, height = 1080;
}
