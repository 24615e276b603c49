// Stand-in for the engine's (Unity's) Behaviour: written from this game's calls, not the engine's code.
namespace UnityEngine;

public class Behaviour : Component
{
	public bool enabled = true;
}
