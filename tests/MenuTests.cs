/*
 * Drives the main menu by setting click positions and Escape key presses in Input and stepping
 * frames. The tests then check the GUI.drawn lines, the engine log, PlayerPrefs and audio volume
 * or pause. Buttons only respond after roughly two seconds of loading, so most tests Run(2.125f)
 * first. Rectangles are in pixels of a 1920×1080 screen.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : EngineTest
{
	readonly AudioSource source;

	// The main-menu scene as the example builds it, on a 1920×1080 screen.
	public MenuTests()
	{
		var menu = new GameObject("MainMenu");
		source = menu.AddComponent<AudioSource>();
		var mainMenn = menu.AddComponent<MainMenn>();
		// Each Texture2D field gets a texture named after the field, so drawn lines such as Button
		// texYes show which texture was drawn.
		foreach (var field in typeof(MainMenn).GetFields())
			if (field.FieldType == typeof(Texture2D)) field.SetValue(mainMenn, new Texture2D { name = field.Name });
		mainMenn.guiSkin = new GUISkin { customStyles = new[] { new GUIStyle(), new GUIStyle() } };
		mainMenn.playClickSound = new AudioClip { name = "click" };
	}

	static void Click(float x, float y)
	{
		Input.click = new Vector2(x, y);
		Engine.Step(0.125f);
	}

	static void Escape()
	{
		Input.keys.Add(KeyCode.Escape);
		Engine.Step(0.125f);
	}

	[Fact]
	public void LoadingBarFillsThenMainScreenShowsCoins()
	{
		PlayerPrefs.SetInt("totalCoins", 7);
		Run(1);
		// At one second the loading bar is drawn at 0.3, 0.9, 0.2 and 0.05 of the screen: 576,
		// 972, 384 and 54 pixels.
		Assert.Contains("DrawTexture progressBarFull (576, 972, 384, 54)", GUI.drawn);
		Assert.DoesNotContain(GUI.drawn, line => line.StartsWith("Label"));
		Run(1.25f);
		// Once loading ends, the coin label is drawn at 0.9 of the width, 1728, and is 192 pixels
		// wide.
		Assert.Contains("Label $ 7 (1728, 39, 192, 54)", GUI.drawn);
		Assert.DoesNotContain(GUI.drawn, line => line.Contains("progressBar"));
	}

	[Fact]
	public void PlayClicksShowsIndicatorForFiveSecondsAndLoadsLevel9()
	{
		Run(2.125f);
		Click(1613, 453);
		Assert.Equal(new[] { "PlayClipAtPoint click 1", "SetActivityIndicatorStyle Large", "StartActivityIndicator", "LoadLevel 9" }, Engine.Log);
		Assert.Equal(9, Application.loadedLevel);
		// The click frame plus 4.875 s comes to exactly 5 s, and the indicator is not stopped yet;
		// the next frame stops it.
		Run(4.875f);
		Assert.DoesNotContain("StopActivityIndicator", Engine.Log);
		Run(0.125f);
		Assert.Contains("StopActivityIndicator", Engine.Log);
	}

	[Fact]
	public void ShareAndMoreAppsAreRequested()
	{
		Run(2.125f);
		Click(1590, 605);
		Click(1590, 745);
		Assert.Equal(new[] { "PlayClipAtPoint click 1", "ShareURL Apple Archery Training https://play.google.com/store/apps/details?id=com.example.archerytraining",
			"PlayClipAtPoint click 1", "OpenURL https://play.google.com/store/apps/developer?id=Example+Studio" }, Engine.Log);
	}

	[Fact]
	public void SoundButtonMutesUnmutesAndSavesTheChoice()
	{
		Run(2.125f);
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		// The sound button pauses the listener and saves both flags as False to PlayerPrefs.txt.
		Click(154, 983);
		Assert.True(AudioListener.pause);
		Assert.Contains("string\tSoundOn\tFalse", File.ReadAllLines("PlayerPrefs.txt"));
		Assert.Contains("string\tMusicOn\tFalse", File.ReadAllLines("PlayerPrefs.txt"));
		// The volume is forced back each frame, to 0 while muted and to 0.8 once sound is on
		// again.
		source.volume = 0.5f;
		Run(0.125f);
		Assert.Equal(0, source.volume);
		Click(154, 983);
		Assert.False(AudioListener.pause);
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.Contains("string\tSoundOn\tTrue", File.ReadAllLines("PlayerPrefs.txt"));
		Run(0.125f);
		Assert.Equal(0.8f, source.volume);
	}

	[Theory]
	[InlineData("maybe", "True", 0.8f)]
	[InlineData("False", "False", 0f)]
	public void SavedSoundChoiceIsReadAtStartAndUnknownIsFirstRun(string saved, string soundOn, float volume)
	{
		// A saved value other than True or False is treated as a first run and rewritten as True;
		// a saved False stays muted.
		PlayerPrefs.SetString("SoundOn", saved);
		Run(0.125f);
		Assert.Equal(soundOn, PlayerPrefs.GetString("SoundOn"));
		Assert.Equal(volume, source.volume);
	}

	[Fact]
	public void QuitDialogNoOpensOtherGameAndTurnsSoundOnYesQuits()
	{
		PlayerPrefs.SetString("SoundOn", "False");
		Run(2.125f);
		Escape();
		Assert.Contains(GUI.drawn, line => line.StartsWith("Button texYes"));
		// The No button opens the other game, turns sound back on and closes the dialog; the Yes
		// button quits.
		Click(1200, 886);
		Assert.Equal("OpenURL https://play.google.com/store/apps/details?id=com.example.othergame", Assert.Single(Engine.Log));
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Run(0.125f);
		Assert.Equal(0.8f, source.volume);
		Assert.Contains(GUI.drawn, line => line.StartsWith("Button texPlay"));
		Assert.DoesNotContain(GUI.drawn, line => line.StartsWith("Button texYes"));
		Escape();
		Click(720, 886);
		Assert.Equal("Quit", Engine.Log[^1]);
	}

	[Fact]
	public void EscapeIsIgnoredWhileLoading()
	{
		// At one second the menu is still loading, so Escape does not open the quit dialog.
		Run(1);
		Escape();
		Assert.DoesNotContain(GUI.drawn, line => line.Contains("texYes"));
	}

	[Fact]
	public void GameMusicPlaysOnlyWhenSoundOnIsExactlyTrue()
	{
		var music = new GameObject("GameMusic");
		var musicSource = music.AddComponent<AudioSource>();
		music.AddComponent<GameMusic>();
		PlayerPrefs.SetString("SoundOn", "True");
		Engine.Step(0.125f);
		Assert.True(musicSource.enabled);
		Assert.Equal(1, musicSource.volume);
		Application.LoadLevel(3);
		// After level 3 loads, only the exact string True keeps the music on; lowercase true
		// disables it and the volume becomes 0.2.
		PlayerPrefs.SetString("SoundOn", "true");
		Engine.Step(0.125f);
		Assert.False(musicSource.enabled);
		Assert.Equal(0.2f, musicSource.volume);
	}
}
