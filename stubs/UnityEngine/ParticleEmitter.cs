// Stand-in for the engine's (Unity's) ParticleEmitter: it holds the settings the game changes, draws nothing.
namespace UnityEngine;

public class ParticleEmitter : Component
{
	public float maxSize = 1;
	public Vector3 worldVelocity;
	public bool emit = true;
}
