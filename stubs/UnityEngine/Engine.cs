// Stand-in only, no engine class: the host's side of the engine (Unity). Step runs one frame, Log keeps
// every host-side effect, and Reset forgets everything (for tests).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
	public static readonly List<string> Log = new List<string>();
	internal static readonly List<GameObject> objects = new List<GameObject>();
	static readonly List<(double at, Action run)> timers = new List<(double, Action)>();
	static HashSet<(int, int)> touching = new HashSet<(int, int)>();
	static double now;

	public static void Step(float seconds)
	{
		now += seconds;
		Time.time = (float)now;
		Time.deltaTime = seconds;
		foreach (var b in Behaviours())
			if (!b.started && Live(b)) { b.started = true; Call(b, "Start"); }
		Each("FixedUpdate");
		Triggers();
		Each("Update");
		var due = timers.Where(t => t.at <= now + 1e-6).OrderBy(t => t.at).ToList();
		timers.RemoveAll(due.Contains);
		due.ForEach(t => t.run());
		GUI.drawn.Clear();
		Each("OnGUI");
		Input.click = null;
		// A key counts as held for this frame only; Unity's GetKey stays true while the key is
		// down.
		Input.keys.Clear();
	}

	public static void Reset()
	{
		Log.Clear();
		objects.Clear();
		timers.Clear();
		touching.Clear();
		now = 0;
		Time.time = Time.deltaTime = 0;
		Input.click = null;
		Input.keys.Clear();
		GUI.skin = null;
		GUI.drawn.Clear();
		PlayerPrefs.Prefs = new Dictionary<string, object>();
		Application.loadedLevel = 0;
		AudioListener.pause = false;
	}

	internal static void Write(string line)
	{
		Log.Add(line);
		Console.WriteLine(line);
	}

	internal static void At(float delay, Action run) { timers.Add((now + delay, run)); }

	internal static bool Live(Behaviour b) { return b && b.enabled && b.gameObject.activeInHierarchy; }

	// Messages are found by name, private ones included.
	internal static void Call(object target, string message, object value = null)
	{
		var m = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		m?.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { value });
	}

	internal static void Kill(Object obj)
	{
		if (!obj) return;
		obj.destroyed = true;
		if (obj is Component c) c.gameObject.components.Remove(c);
		if (obj is not GameObject g) return;
		foreach (var child in g.transform.children.ToList()) Kill(child.gameObject);
		g.components.ForEach(k => k.destroyed = true);
		g.transform.parent = null;
		objects.Remove(g);
	}

	static List<MonoBehaviour> Behaviours() { return objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList(); }

	static void Each(string message)
	{
		foreach (var b in Behaviours())
			if (Live(b)) Call(b, message);
	}

	// A pair of colliders that overlaps now and did not in the last frame: both objects get OnTriggerEnter.
	static void Triggers()
	{
		// Any two overlapping colliders trigger here, with no rigidbody or trigger flag needed;
		// Unity sends OnTriggerEnter only when one is a trigger and one has a rigidbody.
		var colliders = Physics.Colliders();
		var overlapping = new HashSet<(int, int)>();
		foreach (var a in colliders)
			foreach (var b in colliders)
				if (a.GetInstanceID() < b.GetInstanceID() && a.gameObject != b.gameObject
					&& (a.transform.position - b.transform.position).magnitude < a.radius + b.radius)
				{
					var pair = (a.GetInstanceID(), b.GetInstanceID());
					overlapping.Add(pair);
					if (touching.Contains(pair)) continue;
					a.gameObject.SendMessage("OnTriggerEnter", b);
					b.gameObject.SendMessage("OnTriggerEnter", a);
				}
		touching = overlapping;
	}
}
