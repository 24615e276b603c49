// Stand-in for the engine's (Unity's) Component: written from this game's calls, not the engine's code.
using System;

namespace UnityEngine;

public class Component : Object
{
	public GameObject gameObject { get; internal set; }
	public Transform transform { get { return gameObject.transform; } }
	public string tag { get { return gameObject.tag; } }
	public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	public Animation animation { get { return GetComponent<Animation>(); } }
	public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
	public Collider collider { get { return GetComponent<Collider>(); } }
	public bool active { set { gameObject.SetActive(value); } }

	public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
	public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
	/// <summary>
	/// A missing receiver is skipped silently in this stub; Unity logs an error by default.
	/// </summary>
	public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
}
