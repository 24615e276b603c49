// Stand-in for the engine's (Unity's) Application: scenes are not written, so each call is only logged.
namespace UnityEngine;

public static class Application
{
	public static int loadedLevel { get; internal set; }

	public static void LoadLevel(int index) { loadedLevel = index; Engine.Write("LoadLevel " + index); }
	public static void OpenURL(string url) { Engine.Write("OpenURL " + url); }
	public static void Quit() { Engine.Write("Quit"); }
}
