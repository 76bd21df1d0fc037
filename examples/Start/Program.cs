// The start: does the engine's part for the first scene, the welcome scene, as a Unity scene
// would (a Canvas, the AudioManager with its two sources, the WelcomeController with its picture),
// runs frames, presses GotoMainScene and runs until MainScene is loaded.
// The machine's language (LANG, e.g. zh_CN.UTF-8 or en_US.UTF-8) picks Chinese or English.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		WelcomeController welcome = LayWelcomeScene();
		Engine.Frame();
		Console.WriteLine("language: " + Application.systemLanguage);
		Console.WriteLine("welcome picture: " + welcome.image.sprite.name);

		welcome.GotoMainScene();
		for (int i = 0; i < 600 && SceneController.Instance.CurrentScene != "MainScene"; i++) Engine.Frame();

		Console.WriteLine("native calls: " + string.Join("; ", NativeApp.Calls));
		Console.WriteLine("music: " + AudioManager.Instance.GetCurrentMusicClip().name + (AudioManager.Instance.IsMusicPlaying() ? " playing" : " stopped"));
		Console.WriteLine("scene reached: " + SceneController.Instance.CurrentScene);
	}

	/// <summary>The welcome scene's objects, with their fields set as the scene sets them.</summary>
	public static WelcomeController LayWelcomeScene()
	{
		var canvas = new GameObject("Canvas");
		canvas.AddComponent<Canvas>();

		var audio = new GameObject("AudioManager");
		AudioSource music = audio.AddComponent<AudioSource>();
		music.clip = Resources.Load<AudioClip>("Audio/mainmusic");
		music.loop = true;
		music.Play();
		audio.AddComponent<AudioSource>();
		audio.AddComponent<AudioManager>();

		var picture = new GameObject("Image");
		picture.transform.SetParent(canvas.transform);
		var welcome = new GameObject("WelcomeController").AddComponent<WelcomeController>();
		welcome.image = picture.AddComponent<Image>();
		welcome.cnSprite = Resources.Load<Sprite>("Images/Welcome/welcome_cn");
		welcome.enSprite = Resources.Load<Sprite>("Images/Welcome/welcome_en");

		return welcome;
	}
}
