// Stand-in for the phone's share sheet (not rebuilt): a share request is only logged.
using UnityEngine;

public static class SocialNetworks
{
	public static void ShareURL(string title, string url) { Engine.Write("ShareURL " + title + " " + url); }
}
