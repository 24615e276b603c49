// Stand-in for the engine's (Unity's) Collider: every collider is a sphere of radius at its transform.
namespace UnityEngine;

public class Collider : Component
{
	public float radius = 0.5f;
}
