// Stand-in for the engine's (Unity's) Time, advanced by Engine.Step: written from this game's calls.
namespace UnityEngine;

public static class Time
{
	public static float time { get; internal set; }
	public static float deltaTime { get; internal set; }
}
