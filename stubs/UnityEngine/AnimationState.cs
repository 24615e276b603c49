// Stand-in for the engine's (Unity's) AnimationState: written from this game's calls, not the engine's code.
namespace UnityEngine;

public class AnimationState
{
	public float speed = 1;
}
