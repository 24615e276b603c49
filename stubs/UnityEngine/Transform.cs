// Stand-in for the engine's (Unity's) Transform: written from this game's calls, not the engine's code.
// The world pose is kept; children follow their parent's moves and turns.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component
{
	internal readonly List<Transform> children = new List<Transform>();
	Transform parentTransform;
	Vector3 pos;
	Quaternion rot = Quaternion.identity;

	public Vector3 position
	{
		get { return pos; }
		set { var move = value - pos; pos = value; foreach (var c in children) c.position += move; }
	}

	public Quaternion rotation
	{
		get { return rot; }
		set
		{
			var turn = value * Quaternion.Inverse(rot);
			rot = value;
			foreach (var c in children) { c.position = pos + turn * (c.pos - pos); c.rotation = turn * c.rot; }
		}
	}

	public Vector3 eulerAngles { get { return rot.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
	public Vector3 forward { get { return rot * Vector3.forward; } }
	public Vector3 up { get { return rot * Vector3.up; } }
	public Transform root { get { return parent == null ? this : parent.root; } }

	public Transform parent
	{
		get { return parentTransform; }
		set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
	}

	public Transform FindChild(string path)
	{
		var t = this;
		foreach (var name in path.Split('/'))
			if ((t = t.children.Find(c => c.gameObject.name == name)) == null) return null;
		return t;
	}

	public Vector3 TransformDirection(Vector3 direction) { return rot * direction; }

	public void LookAt(Vector3 worldPosition)
	{
		var d = worldPosition - pos;
		if (d.magnitude == 0) return;
		rotation = Quaternion.Euler(MathF.Asin(-d.y / d.magnitude) * Mathf.Rad2Deg, MathF.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
	}
}
