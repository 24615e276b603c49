// Stand-in for the engine's (Unity's) GUISkin: written from this game's calls, not the engine's code.
namespace UnityEngine;

public class GUISkin : Object
{
	public GUIStyle[] customStyles;
}
