// Stand-in for the engine's (Unity's) GUIStyle: written from this game's calls, not the engine's code.
namespace UnityEngine;

public class GUIStyle
{
	public int fontSize;
	public GUIStyleState normal = new GUIStyleState();
}
