// Stand-in for the engine's (Unity's) KeyCode: written from this game's calls, not the engine's code.
namespace UnityEngine;

public enum KeyCode
{
	Escape
}
