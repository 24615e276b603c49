// Stand-in for the engine's (Unity's) GameObject: written from this game's calls, not the engine's code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject : Object
{
	internal readonly List<Component> components = new List<Component>();
	public string tag = "Untagged";
	public int layer;
	public bool activeSelf { get; private set; } = true;
	public Transform transform { get; }

	public GameObject(string name = "New Game Object")
	{
		this.name = name;
		transform = AddComponent<Transform>();
		Engine.objects.Add(this);
	}

	public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
	public Animation animation { get { return GetComponent<Animation>(); } }
	public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

	public void SetActive(bool value) { activeSelf = value; }

	public T AddComponent<T>() where T : Component, new()
	{
		var c = new T { gameObject = this };
		components.Add(c);
		Engine.Call(c, "Awake");
		return c;
	}

	public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
	public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

	public T[] GetComponentsInChildren<T>()
	{
		return components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();
	}

	/// <summary>
	/// A message no component has is skipped silently here; Unity logs an error by default.
	/// </summary>
	public void SendMessage(string methodName, object value = null)
	{
		foreach (var b in components.OfType<MonoBehaviour>().ToList())
			if (Engine.Live(b)) Engine.Call(b, methodName, value);
	}

	/// <summary>
	/// Names are matched whole; Unity reads a '/' as a path.
	/// </summary>
	public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy); }
	public static GameObject FindGameObjectWithTag(string tag) { return Engine.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy); }
}
