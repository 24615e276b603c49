// Stand-in for the engine's (Unity's) immediate GUI: nothing is rendered; each call adds a line to drawn.
using System.Collections.Generic;

namespace UnityEngine;

public static class GUI
{
	public static GUISkin skin;
	public static readonly List<string> drawn = new List<string>();

	public static void DrawTexture(Rect position, Texture2D image) { drawn.Add("DrawTexture " + image?.name + " " + position); }
	public static void Label(Rect position, string text, GUIStyle style) { drawn.Add("Label " + text + " " + position); }

	public static bool Button(Rect position, Texture2D image, GUIStyle style)
	{
		drawn.Add("Button " + image?.name + " " + position);
		return Input.click is Vector2 tap && position.Contains(tap);
	}
}
