// Stand-in for the engine's (Unity's) AudioListener: written from this game's calls, not the engine's code.
namespace UnityEngine;

public static class AudioListener
{
	public static bool pause;
}
