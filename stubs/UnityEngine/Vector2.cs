// Stand-in for the engine's (Unity's) Vector2: written from this game's calls, not the engine's code.
namespace UnityEngine;

public struct Vector2
{
	public float x, y;

	public Vector2(float x, float y) { this.x = x; this.y = y; }
}
