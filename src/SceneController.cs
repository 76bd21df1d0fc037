/*
 * Loads one scene at a time as a singleton and keeps a history of entered scene names for back
 * navigation. EnterScene adds to the history, BackScene removes from it, and both call the private
 * EnterScene, which sets IsLoading under a lock and starts AsyncLoadLevel. That coroutine chooses
 * the background music and can show a loading panel. It holds activation back until progress
 * reaches 0.9, then activates the scene and calls OnSceneEntered. OnSceneEntered updates the scene
 * names, clears IsLoading and runs the one-shot completion action.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// 场景管理
/// </summary>
public class SceneController : Singleton<SceneController>
{

	public string SceneToLoad { get; private set; }
	public string CurrentScene { get; private set; }
	public string PrevScene{get; private set;}

	/// <summary>
	/// 同一时间只加载一个场景
	/// </summary>
	public bool IsLoading { get; private set; }
	public float LoadProgress{get; private set;}

	public bool ApplicationIsQuitting {get; private set;}
	/// <summary>
	/// Runs once after the next load finishes and is then cleared, so set it before calling
	/// EnterScene.
	/// </summary>
	private System.Action loadComplateAction;
	public static bool isBack;
	/// <summary>
	/// 锁
	/// </summary>
	private object loadSceneLock = new object();

	/// <summary>
	/// History of entered scenes with the newest last; BackScene returns to the second-to-last
	/// entry.
	/// </summary>
	private List<string> sceneIds = new List<string>();

	/// <summary>
	/// dealMusic matches scene names by substring search, so each list is a single comma-separated
	/// string.
	/// </summary>
	private string mainMusicScene = "CloudScene,LocalScene,MainScene,NewCloudScene,OdevScene";

	private string levelMusicScene = "DistanceMapTheory,LedMapTheory,MotorMapTheory,Story1Scene,Story2Scene,Story3Scene,Story4Scene," +
		"StoryScene,TaskScene,TheoryScene";


	void Start()
	{
		
	}

	public void SetLoadComplateAction(System.Action action)
	{
		this.loadComplateAction = action;
	}
	/**
    * 进入某个场景
    */
	public void EnterScene(string sceneId,bool showLodingScene = false)
	{
		EnterScene(sceneId,false,showLodingScene);
	}

	/**
    * 结束某个场景
    */
	public void FinishScene(string sceneId)
	{
		sceneIds.Remove(sceneId);
	}

	private void EnterScene(string sceneId,bool isBack,bool showLodingScene = false)
	{
		// A cheap check outside the lock is repeated inside it, so two callers cannot both start a
		// load.
		if (IsLoading) return;
		lock (loadSceneLock)
		{
			if (IsLoading) return; //查看是否已经加载场景
			IsLoading = true;
			SceneToLoad = sceneId;
			if (!isBack)
			{
				sceneIds.Add(sceneId);
			}
			PluginsControllAndroid.OnLoadScene(sceneId);
			StartCoroutine(AsyncLoadLevel(SceneToLoad,showLodingScene));

		}
	}

	public void BackScene(bool showLodingScene = false)
	{
		if (IsLoading) return;
		PluginsControllAndroid.OnDestroyScene(CurrentScene);
		isBack = true;
		// With one entry left the history is cleared and MainScene loads; an empty history also
		// falls back to MainScene.
		if (sceneIds.Count == 1)
		{
			sceneIds.RemoveAt(0);
			EnterScene("MainScene",true,showLodingScene);
		}
		else if (sceneIds.Count == 0)
		{
			EnterScene("MainScene", true, showLodingScene);
		}
		else
		{
			// Example: history [MainScene, A, B] targets A, drops B and leaves [MainScene, A];
			// isBack true keeps A from being added again.
			string sceneId = sceneIds[sceneIds.Count - 2];
			sceneIds.RemoveAt(sceneIds.Count-1);
			EnterScene(sceneId,true, showLodingScene);
		}
	}

	/**
     * 场景加载完毕
     */
	private void OnSceneEntered()
	{
		lock (loadSceneLock)
		{
			// A quit cancelled by OnApplicationQuit during loading is carried out here, once the
			// load is done.
			if (ApplicationIsQuitting) //加载场景时不允许退出程序
			{
				Application.Quit();
				return;
			}
			Resources.UnloadUnusedAssets();
			PrevScene = CurrentScene;
			CurrentScene = SceneToLoad;
			SceneToLoad = null;
			IsLoading = false;
			if(loadComplateAction!=null)
				loadComplateAction();
			loadComplateAction = null;
		}
	}

	private void dealMusic(string level)
	{
		if (mainMusicScene.Contains(level))
		{
			AudioClip clip = AudioManager.Instance.GetCurrentMusicClip();
			if (!clip.name.Equals("mainmusic"))
			{
				clip = (AudioClip)(Resources.Load("Audio/mainmusic", typeof(AudioClip)));
				AudioManager.Instance.PlayMusic(clip, true);
			}
			else 
			{
				if(!AudioManager.Instance.IsMusicPlaying())
				    AudioManager.Instance.UnPauseMusic();
			}
		}
		else if (levelMusicScene.Contains(level))
		{
			AudioClip clip = AudioManager.Instance.GetCurrentMusicClip();
			if (!clip.name.Equals("levelmusic"))
			{			
				clip = (AudioClip)(Resources.Load("Audio/levelmusic", typeof(AudioClip)));
				AudioManager.Instance.PlayMusic(clip, true);
			}
			else
			{
				if(!AudioManager.Instance.IsMusicPlaying())
				    AudioManager.Instance.UnPauseMusic();
			}

		}
		else 
		{
			AudioManager.Instance.PauseMusic();
		}
	}

    private IEnumerator AsyncLoadLevel(string level, bool showLoadingScene)
    {
		//1背景音乐处理
		dealMusic(level);
		//2加载读条
		LoadingScreen loadingScreen = null;
		if (showLoadingScene)
		{
			GameObject loadingObject = GameObject.Instantiate(Resources.Load("Prefabs/LoadingPanel")) as GameObject;
			loadingScreen = loadingObject.GetComponent<LoadingScreen>();
			
			var canvas = GameObject.Find("Canvas");
			// Assigning parent keeps the world transform, so local position and scale are reset to
			// place the panel at the Canvas origin at normal size.
			loadingScreen.transform.parent = canvas.transform;
			loadingScreen.transform.localPosition = Vector3.zero;
			loadingScreen.transform.localScale = Vector3.one;
		}
		yield return new WaitForSeconds(0.1f);
		//3预加载下一个场景
		AsyncOperation status = SceneManager.LoadSceneAsync(level, LoadSceneMode.Single);
        status.allowSceneActivation = false;
        while (status.isDone == false)
        {
            //process this frame
            LoadProgress = status.progress;
            Debug.Log("LoadProgress: " + LoadProgress);
            // While activation is held back, Unity stops progress at 0.9 and never sets isDone, so
            // the loop exits on this threshold instead.
            if(LoadProgress>= 0.9f)
            	break;
            yield return null;
        }
		// Allowing activation lets the load finish, and yielding the operation waits for it before
		// OnSceneEntered runs.
		status.allowSceneActivation = true;
        //wait for our async loading to complete
		yield return status;
		//4Do scene initialization tasks
		OnSceneEntered();
		//scene initialization complete
		if (showLoadingScene)
		{
			if (loadingScreen != null)
			{
				loadingScreen.Unload();
			}
			else
			{
				Debug.LogWarning("LoadingScreen is null. No unloading animation will be played.");
			}
		}
	}
	
	void OnDestroy()
	{
		if (IsLoading)
		{
			StopCoroutine("AsyncLoadLevel");
		}
		base.OnDestroy();
	}

	void OnApplicationQuit()
	{
		if (IsLoading)
		{
			Debug.Log("A scene is currently being loaded. Application will quit after the scene has been loaded.");
			ApplicationIsQuitting = true;
			Application.CancelQuit();
		}
	}
}
