// Stand-in for the engine's (Unity's) Object: written from this game's calls, not the engine's code.
namespace UnityEngine;

public class Object
{
	static int lastId;
	readonly int id = ++lastId;
	internal bool destroyed;
	public string name;

	public int GetInstanceID() { return id; }

	public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

	// Removal happens in the frame when the delay has passed.
	public static void Destroy(Object obj, float t = 0) { Engine.At(t, () => Engine.Kill(obj)); }

	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
	{
		var o = (GameObject)original;
		var copy = new GameObject(o.name) { tag = o.tag, layer = o.layer };
		copy.transform.position = position;
		copy.transform.rotation = rotation;
		return copy;
	}
}
