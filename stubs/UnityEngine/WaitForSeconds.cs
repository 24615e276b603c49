// Stand-in for the engine's (Unity's) WaitForSeconds: written from this game's calls, not the engine's code.
namespace UnityEngine;

public class WaitForSeconds
{
	internal readonly float seconds;

	public WaitForSeconds(float seconds) { this.seconds = seconds; }
}
