// Stand-in for the engine's (Unity's) Animation: it only tracks which clip plays, and each clip's state.
using System.Collections.Generic;

namespace UnityEngine;

public class Animation : Behaviour
{
	readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
	string playing;

	public AnimationState this[string name]
	{
		get { return states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState(); }
	}

	public void Play(string name) { playing = name; }
	public void Stop(string name) { if (playing == name) playing = null; }
	public bool IsPlaying(string name) { return playing == name; }
}
