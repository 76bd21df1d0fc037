using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests : SceneTest
{
	[Fact]
	public void WelcomeShowsPictureThenEntersMainSceneBehindLoadingPanel()
	{
		Application.systemLanguage = SystemLanguage.ChineseSimplified;
		WelcomeController welcome = Program.LayWelcomeScene();
		Engine.Frame();
		Assert.Equal("welcome_cn", welcome.image.sprite.name);

		welcome.GotoMainScene();
		Assert.Equal(new[] { "onLoadScene(MainScene)" }, TakeCalls());
		Transform panel = GameObject.Find("Canvas").transform.Cast<Transform>().Single(t => t.name == "LoadingPanel(Clone)");
		Assert.NotNull(panel.GetComponent<LoadingScreen>());

		for (int i = 0; i < 60 && SceneController.Instance.CurrentScene != "MainScene"; i++) Engine.Frame();
		Assert.Equal("MainScene", SceneController.Instance.CurrentScene);
		Assert.Null(GameObject.Find("LoadingPanel(Clone)"));
		Assert.Equal("mainmusic", AudioManager.Instance.GetCurrentMusicClip().name);
		Assert.True(AudioManager.Instance.IsMusicPlaying());
	}
}
