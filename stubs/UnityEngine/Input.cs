// Stand-in for the engine's (Unity's) Input: the host sets this frame's tap and held keys.
using System.Collections.Generic;

namespace UnityEngine;

public static class Input
{
	// A tap in pixels from the top left, as GUI rectangles are given.
	public static Vector2? click;
	public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

	public static bool GetKey(KeyCode key) { return keys.Contains(key); }
}
