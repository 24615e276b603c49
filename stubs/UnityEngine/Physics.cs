// Stand-in for the engine's (Unity's) Physics, plain: colliders are spheres; layer 2 (Ignore Raycast) is not cast.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public static class Physics
{
	internal static List<Collider> Colliders()
	{
		return Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).ToList();
	}

	// The first sphere that the segment enters from outside.
	public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo)
	{
		hitInfo = default;
		float first = 2;
		var d = end - start;
		foreach (var c in Colliders())
		{
			var m = start - c.transform.position;
			float a = Vector3.Dot(d, d), b = Vector3.Dot(m, d), outside = Vector3.Dot(m, m) - c.radius * c.radius;
			float disc = b * b - a * outside;
			if (c.gameObject.layer == 2 || a == 0 || outside <= 0 || disc < 0) continue;
			float t = (-b - MathF.Sqrt(disc)) / a;
			if (t >= 0 && t < first) { first = t; hitInfo = new RaycastHit { collider = c, point = start + d * t }; }
		}
		return first <= 1;
	}

	public static Collider[] OverlapSphere(Vector3 position, float radius)
	{
		return Colliders().Where(c => (c.transform.position - position).magnitude < radius + c.radius).ToArray();
	}
}
