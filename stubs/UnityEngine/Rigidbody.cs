// Stand-in for the engine's (Unity's) Rigidbody, of mass 1: forces change velocity only; it is not integrated.
namespace UnityEngine;

public class Rigidbody : Component
{
	public bool useGravity = true;
	public Vector3 velocity;

	public void AddForce(Vector3 force) { velocity += force * Time.deltaTime; }

	public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
	{
		var away = transform.position - explosionPosition;
		float distance = away.magnitude;
		if (distance < explosionRadius)
			velocity += (distance > 0 ? away / distance : Vector3.up) * (explosionForce * (1 - distance / explosionRadius));
	}
}
