// Stand-in for the engine's (Unity's) CharacterController: a collider that walks, level, with no obstacles.
namespace UnityEngine;

public class CharacterController : Collider
{
	public void SimpleMove(Vector3 speed) { transform.position += new Vector3(speed.x, 0, speed.z) * Time.deltaTime; }
}
