// Stand-in for the engine's (Unity's) MonoBehaviour: written from this game's calls, not the engine's code.
using System.Collections;

namespace UnityEngine;

public class MonoBehaviour : Behaviour
{
	internal bool started;

	public static void print(object message) { Engine.Write("print " + message); }

	public void Invoke(string methodName, float time) { Engine.At(time, () => { if (this) Engine.Call(this, methodName); }); }

	// Runs at once up to the first yield, as the engine does; WaitForSeconds resumes after its delay,
	// anything else in the next frame.
	public void StartCoroutine(IEnumerator routine)
	{
		if (this && gameObject.activeInHierarchy && routine.MoveNext())
			Engine.At(routine.Current is WaitForSeconds w ? w.seconds : 0, () => StartCoroutine(routine));
	}
}
