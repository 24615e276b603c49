/*
 * Builds the main menu and a music object, steps one frame, then turns each input line into frames
 * and prints that frame's GUI lines and both audio sources' state, until input ends or Quit is
 * logged.
 */
using System;
using UnityEngine;

/// <summary>
/// Does the engine's part for the first scene, the main menu: builds it, runs frames of 1/30 s and
/// reads commands from standard input, one a line.
/// </summary>
public class Program
{
	const float Frame = 1 / 30f;

	public static void Main()
	{
		var menu = new GameObject("MainMenu");
		var menuSource = menu.AddComponent<AudioSource>();
		var mainMenn = menu.AddComponent<MainMenn>();
		// Each public Texture2D field gets a texture named after the field, so the printed GUI
		// lines show which image was drawn.
		foreach (var field in typeof(MainMenn).GetFields())
			if (field.FieldType == typeof(Texture2D)) field.SetValue(mainMenn, new Texture2D { name = field.Name });
		mainMenn.guiSkin = new GUISkin { customStyles = new[] { new GUIStyle(), new GUIStyle() } };
		mainMenn.playClickSound = new AudioClip { name = "click" };
		var music = new GameObject("GameMusic");
		var musicSource = music.AddComponent<AudioSource>();
		music.AddComponent<GameMusic>();

		Engine.Step(Frame);
		string line;
		// Log.Contains compares whole entries, so the loop stops only once a logged line is
		// exactly Quit, as Application.Quit writes it.
		while (!Engine.Log.Contains("Quit") && (line = Console.ReadLine()) != null)
		{
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// Seconds are rounded to whole frames: wait 1 runs 30 frames, while wait 0.01 runs
			// none and reprints the last frame's GUI.
			if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], out var seconds))
				for (int frames = (int)Math.Round(seconds / Frame); frames > 0; frames--) Engine.Step(Frame);
			else if (words.Length == 3 && words[0] == "click" && float.TryParse(words[1], out var x) && float.TryParse(words[2], out var y))
			{
				Input.click = new Vector2(x, y);
				Engine.Step(Frame);
			}
			else if (words.Length == 2 && words[0] == "key" && Enum.TryParse<KeyCode>(words[1], out var key))
			{
				Input.keys.Add(key);
				Engine.Step(Frame);
			}
			else
			{
				Console.WriteLine("commands: wait SECONDS | click X Y | key Escape");
				continue;
			}
			GUI.drawn.ForEach(Console.WriteLine);
			Console.WriteLine($"MainMenu audio: enabled {menuSource.enabled}, volume {menuSource.volume}; GameMusic audio: enabled {musicSource.enabled}, volume {musicSource.volume}");
		}
	}
}
