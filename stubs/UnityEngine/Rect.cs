// Stand-in for the engine's (Unity's) Rect: written from this game's calls, not the engine's code.
namespace UnityEngine;

public struct Rect
{
	public float x, y, width, height;

	public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

	public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }

	public override string ToString() { return $"({x:F0}, {y:F0}, {width:F0}, {height:F0})"; }
}
