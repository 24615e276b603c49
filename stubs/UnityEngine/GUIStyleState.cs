// Stand-in for the engine's (Unity's) GUIStyleState: written from this game's calls, not the engine's code.
namespace UnityEngine;

public class GUIStyleState
{
	public Color textColor;
}
