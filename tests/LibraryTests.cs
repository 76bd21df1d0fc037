/*
 * Tests the library screens and the native and network bridges: the cloud and local list
 * controllers, the cloud check against a local HTTP server, and the PluginsControllAndroid
 * wrappers. Native calls are recorded and read back either with TakeCalls, as method(args)
 * strings, or as NativeCall objects from NativeApp.Calls. PlayerPrefs carries the tab, sort and
 * item state the screens save and restore. RunLoad completes a pending scene load so the resulting
 * calls and SceneController's current scene can be checked.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CloudLibraryTests : SceneTest
{
	/// <summary>
	/// Each tab and sort button gets an Image, whose sprite name the tests compare, and a "Mark"
	/// child at index 0 whose visibility marks the chosen tab; user "kid" with 12 under its
	/// ConfigScript.BQ key supplies the value text.
	/// </summary>
	private static CloudManager LayCloudScene()
	{
		LayAudioManager();
		Make<Canvas>("Canvas");
		CloudManager cloud = Fill(Make<CloudManager>("CloudManager"));
		foreach (Button button in new[] { cloud.hotButton, cloud.fovorButton, cloud.homeButton, cloud.collectionButton, cloud.favorOrderButton, cloud.downOrderButton, cloud.deleteButton })
		{
			button.gameObject.AddComponent<Image>();
			Make("Mark", button.gameObject);
		}
		// The list rectangle is derived from the three bases: x 100 and y 800 from the first,
		// width 900 − 100 = 800 from the second, height 800 − 200 = 600 from the third, as
		// CreatCloudList(100,800,800,600) shows.
		cloud.textBase1.transform.position = new Vector3(100, 800, 0);
		cloud.textBase2.transform.position = new Vector3(900, 800, 0);
		cloud.textBase3.transform.position = new Vector3(100, 200, 0);
		PlayerPrefs.SetString(ConfigScript.CurrentUser, "kid");
		PlayerPrefs.SetInt("kid" + ConfigScript.BQ, 12);
		return cloud;
	}

	private static string Sprite(Button button) { return button.GetComponent<Image>().sprite.name; }

	[Fact]
	public void CloudListCreatedSortedAndItemOpensProgramScene()
	{
		CloudManager cloud = LayCloudScene();
		Engine.Frame();
		// With no saved "cloud" flag, the first frame creates the list and shows the hot tab.
		Assert.Equal(new[] { "SetAppPage(0)", "CreatCloudList(100,800,800,600)", "DisplayHot(DisplayHot)" }, TakeCalls());
		Assert.Equal("12", cloud.valueText.text);
		Assert.Equal("Delete", cloud.deleteText.text);
		Assert.Equal("cloud7_1", Sprite(cloud.hotButton));
		Assert.True(cloud.hotButton.transform.GetChild(0).gameObject.activeSelf);
		Assert.False(cloud.deleteButton.interactable);

		// Each argument is the sort direction after the tap; two DownOrder taps flip it from 0 to
		// 1.
		cloud.FavorOrder();
		cloud.DownOrder();
		cloud.DownOrder();
		Assert.Equal(new[] { "FavorOrder(1)", "DownOrder(0)", "DownOrder(1)" }, TakeCalls());
		Assert.Equal("cloud1_4", Sprite(cloud.favorOrderButton));
		Assert.Equal("cloud2_1b", Sprite(cloud.downOrderButton));

		// Switching tabs keeps the down-order sprite, and entering delete mode enables
		// deleteButton and shows deleteButton1.
		cloud.SelectFavor();
		cloud.SelectHot();
		Assert.Equal("cloud2_1b", Sprite(cloud.downOrderButton));
		cloud.SelectCollection();
		cloud.EnterDeleteStatue();
		cloud.Delete();
		cloud.Find();
		Assert.Equal(new[] { "DisplayFavor(DisplayFavor)", "DisplayHot(DisplayHot)", "DisplayColl(DisplayColl)", "EnterDeleteStatue(1)", "Delete(Delete)", "Find(Find)" }, TakeCalls());
		Assert.True(cloud.deleteButton.interactable && cloud.deleteButton1.gameObject.activeSelf);
		Assert.Equal("cloud1_1c", Sprite(cloud.favorOrderButton));
		Assert.False(cloud.hotButton.transform.GetChild(0).gameObject.activeSelf);

		// "0" disables the tab, sort and delete buttons and "1" enables them.
		cloud.ChangeButtonState("0");
		Assert.False(cloud.hotButton.interactable || cloud.deleteButton.interactable || cloud.downOrderButton.interactable);
		cloud.ChangeButtonState("1");
		Assert.True(cloud.hotButton.interactable && cloud.deleteButton.interactable);

		// The value is refreshed on a timer: 20 is not shown after 90 frames of 0.02 s (1.8 s) but
		// is after 20 more (2.2 s).
		PlayerPrefs.SetInt("kid" + ConfigScript.BQ, 20);
		Engine.Frames(90, 0.02f);
		Assert.Equal("12", cloud.valueText.text);
		Engine.Frames(20, 0.02f);
		Assert.Equal("20", cloud.valueText.text);

		// Opening an item saves its JSON, sets levelId to -1 and stores the tab and sort state;
		// cloudType is 3 because the collection tab was chosen last, and -9 would mark a missing
		// key. The list is hidden both before and after the ProgramScene load.
		cloud.OnItemClick("{\"s_id\":3}");
		Assert.Equal("{\"s_id\":3}", PlayerPrefs.GetString("cloudItemData"));
		Assert.Equal(-1, ProgramController.levelId);
		Assert.Equal(new[] { 3, 0, 1, 1 }, new[] { "cloudType", "cloudOrder", "cloudFavorDecs", "cloudDownDecs" }.Select(k => PlayerPrefs.GetInt(k, -9)));
		RunLoad();
		Assert.Equal(new[] { "HideCloudList(HideCloudList)", "onLoadScene(ProgramScene)", "HideCloudList(HideCloudList)" }, TakeCalls());
		Assert.Equal("ProgramScene", SceneController.Instance.CurrentScene);
	}

	[Fact]
	public void ReopenedCloudListIsReshownWithItsTabAndSort()
	{
		CloudManager cloud = LayCloudScene();
		// With the "cloud" flag set, the saved tab and sort are restored and the list is shown
		// rather than created again; from this saved state the next DownOrder and FavorOrder both
		// send 0.
		PlayerPrefs.SetInt("cloud", 1);
		PlayerPrefs.SetInt("cloudType", 2);
		PlayerPrefs.SetInt("cloudOrder", 1);
		PlayerPrefs.SetInt("cloudDownDecs", 1);
		Engine.Frame();
		Assert.Equal(new[] { "SetAppPage(0)", "ShowCloudList(ShowCloudList)" }, TakeCalls());
		Assert.Equal("cloud5_1", Sprite(cloud.homeButton));
		Assert.Equal("cloud2_1b", Sprite(cloud.downOrderButton));
		Assert.Equal("cloud1_4", Sprite(cloud.favorOrderButton));

		cloud.DownOrder();
		Assert.Equal(new[] { "DownOrder(0)" }, TakeCalls());
		cloud.FavorOrder();
		Assert.Equal(new[] { "FavorOrder(0)" }, TakeCalls());

		// Back dismisses the list, destroys the scene and loads MainScene.
		cloud.Back();
		RunLoad();
		Assert.Equal(new[] { "DissmissCloudList(DissmissCloudList)", "onDestroyScene()", "onLoadScene(MainScene)" }, TakeCalls());
	}
}

public class LocalLibraryTests : SceneTest
{
	private static LocalSceneController LayLocalScene()
	{
		LayAudioManager();
		Make<Canvas>("Canvas");
		LocalSceneController local = Fill(Make<LocalSceneController>("LocalSceneController"));
		// The same rule as the cloud list gives CreatLocalList(50,700,600,600): width 650 − 50 and
		// height 700 − 100.
		local.base1.transform.position = new Vector3(50, 700, 0);
		local.base2.transform.position = new Vector3(650, 700, 0);
		local.base3.transform.position = new Vector3(50, 100, 0);
		return local;
	}

	[Fact]
	public void LocalListCreatedDeletedSearchedAndProgramOpened()
	{
		LocalSceneController local = LayLocalScene();
		Engine.Frame();
		// OnDeleteTouch toggles the delete state, 1 then 0, showing and then hiding deleteButton.
		local.OnDeleteTouch();
		Assert.True(local.deleteButton.gameObject.activeSelf);
		Assert.Equal("programme1_5_2", local.deleteImage.sprite.name);
		local.Delete();
		local.OnDeleteTouch();
		local.SearchLocal();
		Assert.False(local.deleteButton.gameObject.activeSelf);
		Assert.Equal(new[] { "SetAppPage(0)", "CreatLocalList(50,700,600,600)", "EnterDeleteState2(1)", "Delete2(Delete)", "EnterDeleteState2(0)", "Find2(Find)" }, TakeCalls());

		local.EnterProgramFromItem("{\"id\":7}");
		RunLoad();
		Assert.Equal("{\"id\":7}", PlayerPrefs.GetString("localItemData"));
		Assert.Equal(new[] { "HideLocalList(HideLocalList)", "onLoadScene(ProgramScene)", "HideLocalList(HideLocalList)" }, TakeCalls());
		Assert.Equal("ProgramScene", SceneController.Instance.CurrentScene);
	}

	[Fact]
	public void ReopenedLocalListIsReshownAndNewProgramStartsEmpty()
	{
		LocalSceneController local = LayLocalScene();
		PlayerPrefs.SetInt("local", 1);
		PlayerPrefs.SetString("localItemData", "{\"id\":7}");
		Engine.Frame();
		// An empty argument starts a new program: the localItemData left from before is
		// overwritten with "", and the "unset" default is not returned because the key still
		// exists.
		local.EnterProgarmScene("");
		Assert.Equal("", PlayerPrefs.GetString("localItemData", "unset"));
		Assert.Equal(new[] { "SetAppPage(0)", "ShowLocalList(ShowLocalList)", "HideLocalList(HideLocalList)", "onLoadScene(ProgramScene)" }, TakeCalls());
	}

	[Fact]
	public void BackDismissesTheLocalList()
	{
		LocalSceneController local = LayLocalScene();
		Engine.Frame();
		// The startup calls are discarded so only the Back sequence is compared.
		TakeCalls();
		local.Back();
		RunLoad();
		Assert.Equal(new[] { "DismissLocalList(DismissLocalList)", "onDestroyScene()", "onLoadScene(MainScene)" }, TakeCalls());
	}
}

public class CloudCheckTests : SceneTest
{
	private static int FreePort()
	{
		// Binding to port 0 makes the OS pick a free loopback port, which is then released for the
		// test server to use.
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	/// <summary>
	/// Steps a frame and sleeps 10 ms until the condition holds, giving up silently after 500 tries
	/// (over five seconds); the asserts that follow then report the timeout.
	/// </summary>
	private static void RunUntil(System.Func<bool> done)
	{
		for (int i = 0; i < 500 && !done(); i++)
		{
			Engine.Frame();
			Thread.Sleep(10);
		}
	}

	[Fact]
	public void CloudCheckReachesTheServerOrShowsTheError()
	{
		int port = FreePort();
		HttpListener server = CloudServer.Start(port);
		try
		{
			// cloudServer is host and port, with no scheme.
			ConfigScript.cloudServer = "127.0.0.1:" + port;
			CloudController cloud = Fill(Make<CloudController>("CloudController"));
			cloud.NetWork();
			// The tip reads "..." while the request is pending; the expected result is "success"
			// followed by the opening of the server's JSON.
			Assert.Equal("...", cloud.mTipText.text);
			RunUntil(() => cloud.mTipText.text != "...");
			Assert.Equal("success{\"code\":0,\"data\":[{\"", cloud.mTipText.text);

			string posted = null, failed = null;
			var form = new WWWForm();
			form.AddField("op", "3");
			form.AddField("carmode", "2");
			// The POST with op 3 should return a body containing "Line follower". The GET with op
			// 9 gets a {"code":404} body that still arrives through the success callback, which
			// here writes to failed.
			NetWorkController.Instance.Post("http://127.0.0.1:" + port + "/cloud/script", form, json => posted = json, error => failed = error);
			NetWorkController.Instance.Get("http://127.0.0.1:" + port + "/cloud/script?op=9&carmode=1", json => failed = json, null);
			RunUntil(() => posted != null && failed != null);
			Assert.Contains("Line follower", posted);
			Assert.Equal("{\"code\":404}", failed);
		}
		finally
		{
			// Stopping in finally keeps a failed assertion from leaving the port bound.
			server.Stop();
		}

		// A fresh free port with no listener makes the check fail, and the tip carries the
		// connection error, expected to contain "refused".
		ConfigScript.cloudServer = "127.0.0.1:" + FreePort();
		CloudController offline = Fill(Make<CloudController>("Offline"));
		offline.NetWork();
		RunUntil(() => offline.mTipText.text != "...");
		Assert.Contains("refused", offline.mTipText.text);
	}
}

public class NativeCommandTests : SceneTest
{
	[Fact]
	public void EachCallHandsItsCommandAndArgumentsToTheNativeApp()
	{
		// Each wrapper reaches the native side under a set method name: opening and closing
		// drawing both become customOrbit with 0 or 1, Share with one argument sends an empty
		// second, and StartUpgrade becomes Upgrade.
		PluginsControllAndroid.OpenDrowLine();
		PluginsControllAndroid.CloseDrowLine();
		PluginsControllAndroid.Store("gems");
		PluginsControllAndroid.GotoSignin();
		PluginsControllAndroid.Upload("t", "d", "[]", "p", "5");
		PluginsControllAndroid.Favor("9");
		PluginsControllAndroid.Download("s1");
		PluginsControllAndroid.Save("t", "d", "[]", "p", "4");
		PluginsControllAndroid.Share("2");
		PluginsControllAndroid.Share("2", "c");
		PluginsControllAndroid.AddBq("1", "3");
		PluginsControllAndroid.StartUpgrade();
		PluginsControllAndroid.UpgradeTip("1");
		PluginsControllAndroid.UpdateTask();
		PluginsControllAndroid.SetAppPage("1");
		Assert.Equal(new[] { "customOrbit(0)", "customOrbit(1)", "Store(gems)", "gotoSignIn(gotoSignIn)", "Upload(t, d, [], p, 5)", "Favor(9)", "Download(s1)", "Save(t, d, [], p, 4)", "Share(2, )", "Share(2, c)", "AddBq(1, 3)", "Upgrade()", "UpgradeTip(1)", "UpdateTask()", "SetAppPage(1)" }, TakeCalls());

		// The dialog calls pass the node or condition as a single JSON argument, checked here by
		// parsing it back with LitJson.
		var node = new NodeData { id = 4, type = 0, index = 1, data = new MoveData { time = 3, speed = 50 } };
		PluginsControllAndroid.ShowVoiceDialog(node);
		PluginsControllAndroid.ShowLedDialog(node);
		PluginsControllAndroid.ShowMusicDialog(node);
		PluginsControllAndroid.ShowConditionDialog(new ConditionPluginData { nodeId = 4, conditionData = new ConditionData { id = 1, type = 2, lights = new[] { 1, 0 } }, allreadyConditions = new System.Collections.Generic.List<ConditionData> { new ConditionData { id = 2 } } });
		NativeCall[] dialogs = NativeApp.Calls.ToArray();
		Assert.Equal(new[] { "showVoiceDialog", "showLedDialog", "showMusicDialog", "showConditionDialog" }, dialogs.Select(c => c.method));
		LitJson.JsonData json = LitJson.JsonMapper.ToObject(dialogs[0].args[0]);
		Assert.Equal(4, (int)json["id"]);
		Assert.Equal(50, (int)json["data"]["speed"]);
		LitJson.JsonData condition = LitJson.JsonMapper.ToObject(dialogs[3].args[0]);
		Assert.Equal(0, (int)condition["conditionData"]["lights"][1]);
		Assert.Equal(2, (int)condition["allreadyConditions"][0]["id"]);
	}
}
