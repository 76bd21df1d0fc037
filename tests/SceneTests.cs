using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SceneTests : SceneTest
{
	private static void Load(string scene)
	{
		SceneController.Instance.EnterScene(scene);
		RunLoad();
	}

	[Fact]
	public void BackGoesToSceneBeforeAndMusicFollowsTheSceneGroups()
	{
		AudioSource music = LayAudioManager();
		SceneController scenes = SceneController.Instance;
		Load("CloudScene");
		scenes.EnterScene("TaskScene");
		scenes.EnterScene("ControlScene");
		scenes.BackScene();
		RunLoad();
		Assert.Equal("TaskScene", scenes.CurrentScene);
		Assert.Equal("levelmusic", music.clip.name);
		Assert.Equal(new[] { "onLoadScene(CloudScene)", "onLoadScene(TaskScene)" }, TakeCalls());

		new GameObject("Scene").AddComponent<BaseSceneController>().Back();
		RunLoad();
		Assert.Equal("CloudScene", scenes.CurrentScene);
		Assert.Equal("TaskScene", scenes.PrevScene);
		Assert.Equal(new[] { "onDestroyScene(TaskScene)", "onLoadScene(CloudScene)" }, TakeCalls());
		Assert.Equal("mainmusic", music.clip.name);
		Assert.True(music.isPlaying);

		scenes.BackScene();
		RunLoad();
		Assert.Equal("MainScene", scenes.CurrentScene);
		scenes.BackScene();
		RunLoad();
		Assert.Equal("MainScene", scenes.CurrentScene);

		Load("ControlScene");
		Assert.False(music.isPlaying);
		Load("OdevScene");
		Assert.True(music.isPlaying);
		Assert.Equal("mainmusic", music.clip.name);
	}

	[Fact]
	public void FinishedSceneIsLeftOutOfTheHistory()
	{
		LayAudioManager();
		Load("CloudScene");
		Load("ProgramScene");
		new GameObject("Scene").AddComponent<BaseSceneController>().FinishScene();
		Load("ControlScene");
		SceneController.Instance.BackScene();
		RunLoad();
		Assert.Equal("CloudScene", SceneController.Instance.CurrentScene);
	}

	[Fact]
	public void QuitDuringALoadWaitsForTheScene()
	{
		LayAudioManager();
		SceneController.Instance.EnterScene("CloudScene");
		Engine.Quit();
		Assert.False(Application.hasQuit);
		for (int i = 0; i < 60 && !Application.hasQuit; i++) Engine.Frame();
		Assert.True(Application.hasQuit);

		Engine.Quit();
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void LoadingPanelOutlivesTheLoadUntilUnloaded()
	{
		var panel = (GameObject)Object.Instantiate(Resources.Load("Prefabs/LoadingPanel"));
		LoadingScreen screen = panel.GetComponent<LoadingScreen>();
		var searching = Make<SearchingAnimation>("Searching");
		searching.image = Make<Image>("Image", searching.gameObject);
		Engine.Frame();
		Assert.Equal(1.2f, screen.bg.transform.localScale.x, 3);
		Assert.Equal(358.5f, searching.image.rectTransform.localEulerAngles.z, 3);
		Engine.Frame();
		Assert.Equal(357f, searching.image.rectTransform.localEulerAngles.z, 3);

		UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("MainScene", UnityEngine.SceneManagement.LoadSceneMode.Single);
		Engine.Frames(2);
		Assert.True(screen != null);
		Assert.True(searching == null);
		screen.Unload();
		Assert.Null(GameObject.Find("LoadingPanel(Clone)"));
	}
}

public class AudioTests : SceneTest
{
	[Fact]
	public void MusicAndSoundPlayOnTheirOwnSources()
	{
		var go = new GameObject("AudioManager");
		go.AddComponent<AudioSource>();
		AudioManager audio = go.AddComponent<AudioManager>();
		Assert.Equal(2, go.GetComponents<AudioSource>().Length);
		Assert.Equal(0.5f, audio.musicSource.volume);

		var song = Resources.Load<AudioClip>("Audio/mainmusic");
		var beep = Resources.Load<AudioClip>("Audio/beep");
		audio.PlayMusic(song, true);
		Assert.True(audio.IsMusicPlaying());
		audio.PauseMusic();
		audio.PlayMusic(song);
		Assert.False(audio.IsMusicPlaying());
		audio.UnPauseMusic();
		Assert.True(audio.musicSource.loop && audio.IsMusicPlaying());

		audio.PlaySound(beep);
		Assert.Equal(beep, audio.soundSource.lastOneShot);
		Assert.Null(audio.soundSource.clip);
		audio.PlaySound(beep, true);
		Assert.True(audio.soundSource.isPlaying && audio.soundSource.loop);
		audio.StopSoud();
		Assert.False(audio.soundSource.isPlaying);
		Assert.True(audio.IsMusicPlaying());
		audio.StopMusic();
		Assert.False(audio.IsMusicPlaying());
	}

	[Fact]
	public void TwoSourcesAreKeptInComponentOrder()
	{
		var go = new GameObject("AudioManager");
		AudioSource first = go.AddComponent<AudioSource>();
		AudioSource second = go.AddComponent<AudioSource>();
		AudioManager audio = go.AddComponent<AudioManager>();
		Assert.Same(first, audio.musicSource);
		Assert.Same(second, audio.soundSource);
		Assert.Equal(1f, first.volume);
	}
}

public class VoiceTests : SceneTest
{
	[Fact]
	public void VoiceFileAndLengthFollowTheLanguage()
	{
		Assert.Equal("7.1.1_en", VoiceHelper.GetPath(StringEN.task_str_tip1));
		Assert.Equal(7f, VoiceManager.GetVoiceTime(0, 0));
		Assert.Equal(2f, VoiceManager.GetVoiceTime(12, 0));

		Application.systemLanguage = SystemLanguage.ChineseTraditional;
		Assert.Equal("7.1.1", VoiceHelper.GetPath(StringCN.task_str_tip1));
		Assert.Equal(3f, VoiceManager.GetVoiceTime(0, 0));
		Assert.Equal(2f, VoiceManager.GetVoiceTime(0, 99));
	}
}
