// Stand-in for the engine's (Unity's) Handheld: the phone's activity indicator, only logged.
namespace UnityEngine;

public static class Handheld
{
	public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { Engine.Write("SetActivityIndicatorStyle " + style); }
	public static void StartActivityIndicator() { Engine.Write("StartActivityIndicator"); }
	public static void StopActivityIndicator() { Engine.Write("StopActivityIndicator"); }
}
