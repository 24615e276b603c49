// Stand-in for the engine's (Unity's) RaycastHit: written from this game's calls, not the engine's code.
namespace UnityEngine;

public struct RaycastHit
{
	public Collider collider;
	public Vector3 point;
}
