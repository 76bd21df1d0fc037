/*
 * Bridges Unity screens to the Android activity. Each static method returns at once when
 * ConfigScript.isEditor is true; otherwise it fetches UnityPlayer.currentActivity and invokes one
 * Java method by name. Nothing is stored and nothing is returned to the caller. Arguments are
 * passed as strings: the caller's values, JSON built from a data object, or a fixed text such as
 * the method's own name. The cloud-list and local-list groups mirror each other, each with its own
 * create, show, hide, dismiss, delete and find calls.
 */
using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour, but every member is static, so callers need no instance in the
/// scene.
/// </summary>
public  class PluginsControllAndroid : MonoBehaviour {

	/// <summary>
	/// Both line-drawing calls use the same Java method, customOrbit. They differ only in the
	/// argument: "0" here and "1" in CloseDrowLine.
	/// </summary>
	public static void OpenDrowLine()
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        Debug.Log("OpenDrowLine");
        // Every method here repeats this JNI pattern. The using blocks dispose of the Java class
        // and activity references once the call returns, so no reference is held between calls.
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("customOrbit", "0");
            }
        }
	}
	public static void CloseDrowLine()
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("customOrbit", "1");
            }
        }
	}

	/// <summary>
	/// Serializes the NodeData with LitJson and logs the JSON before passing it as the single
	/// argument. The Java side receives text, not an object.
	/// </summary>
	public static void ShowVoiceDialog(NodeData data)
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
				// The JSON is built only after the activity has been fetched, so serialization
				// happens only on the device and never in the editor.
				string json = LitJson.JsonMapper.ToJson(data);
                Debug.Log("showVoiceDialog"+json);
                currentActivity.Call("showVoiceDialog", json); //open voice
            }
        }
	}

	/// <summary>
	/// Follows the same JSON path as ShowVoiceDialog, but calls the showLedDialog method.
	/// </summary>
	public static void ShowLedDialog(NodeData data)
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
				string json = LitJson.JsonMapper.ToJson(data);
                Debug.Log("showLedDialog"+json);
                currentActivity.Call("showLedDialog", json);
            }
        }
	}

	/// <summary>
	/// Follows the same JSON path again; only the Java method name and the log prefix change.
	/// </summary>
	public static void ShowMusicDialog(NodeData data)
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
				string json = LitJson.JsonMapper.ToJson(data);
                Debug.Log("showMusicDialog"+json);
                currentActivity.Call("showMusicDialog", json); //open music
            }
        }
	}

	/// <summary>
	/// Takes ConditionPluginData instead of NodeData, but serializes and sends it the same way.
	/// </summary>
	public static void ShowConditionDialog(ConditionPluginData data)
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
				string json = LitJson.JsonMapper.ToJson(data);
                Debug.Log("showConditionDialog"+json);
                currentActivity.Call("showConditionDialog", json);
            }
        }
	}

	/// <summary>
	/// Passes the string through unchanged to the Java Store method.
	/// </summary>
	public static void Store(string str)
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("Store", str);
            }
        }
	}

    /// <summary>
    /// Java method names are case-sensitive and follow their own spelling, here gotoSignIn, not the
    /// C# name.
    /// </summary>
    public static void GotoSignin()
    {
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("gotoSignIn", "gotoSignIn");
            }
        }        
    }

	/// <summary>
	/// Passes five separate string arguments. Their order must match the Java method's parameter
	/// list, with cost last.
	/// </summary>
	public static void Upload (string title, string detail, string data, string path, string cost)
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("Upload", title, detail, data, path,cost);
            }
        }
    }	

	/// <summary>
	/// Sends the id as given to Favor.
	/// </summary>
	public static void Favor(string id)
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("Favor", id);
            }
        }
    }

	/// <summary>
	/// Sends the shardId as given to Download.
	/// </summary>
	public static void Download (string shardId)
	{
        if (ConfigScript.isEditor) {
			
			return;
		}
		using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("Download",shardId);
            }
        }
	}

	/// <summary>
	/// Forwards the caller's parameter string to CreatCloudList unchanged.
	/// </summary>
	public static void CreatCloudList (string param)
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("CreatCloudList",param);
            }
        }
	}

	/// <summary>
	/// No-data calls such as this one pass their own Java method name as the argument.
	/// </summary>
	public static void ShowCloudList ()
	{
        if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("ShowCloudList","ShowCloudList");
            }
        }  
	}

	public static void HideCloudList ()
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("HideCloudList","HideCloudList");
            }
        }  
	}

	/// <summary>
	/// DissmissCloudList is a separate Java call from HideCloudList; the name is called with the
	/// doubled s exactly as written.
	/// </summary>
	public static void DissmissCloudList ()
	{
		if (ConfigScript.isEditor) {
			
			return;
		}

        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("DissmissCloudList","DissmissCloudList");
            }
        }
	}

	/// <summary>
	/// DisplayHot, DisplayFavor, DisplayHome and DisplayColl each call the Java method of the same
	/// name, with that name as the argument.
	/// </summary>
	public static void DisplayHot ()
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("DisplayHot","DisplayHot");
            }
        }
	}

	public static void DisplayFavor ()
	{
        if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("DisplayFavor","DisplayFavor");
            }
        }
	}

	public static void DisplayHome ()
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("DisplayHome","DisplayHome");
            }
        }
	}

	public static void DisplayColl ()
	{
		if (ConfigScript.isEditor) {
			
			return;
		}

        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("DisplayColl","DisplayColl");
            }
        }
	}

	/// <summary>
	/// The enter string is passed through unchanged. The local-list counterpart is
	/// EnterDeleteStatue2.
	/// </summary>
	public static void EnterDeleteStatue (string enter)
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("EnterDeleteStatue",enter);
            }
        }
	}

	/// <summary>
	/// Delete takes no data from the caller; the argument it sends is its own name.
	/// </summary>
	public static void Delete ()
	{
		if (ConfigScript.isEditor) {
			
			return;
		}

        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("Delete","Delete");
            }
        }
	}

	/// <summary>
	/// FavorOrder and DownOrder each forward an order string to the Java method of the same name.
	/// </summary>
	public static void FavorOrder (string order)
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("FavorOrder",order);
            }
        }
	}

	public static void DownOrder (string order)
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("DownOrder",order);
            }
        }
	}

	/// <summary>
	/// Find sends its own name. Find2 sends the same "Find" argument to a different method.
	/// </summary>
	public static void Find ()
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("Find","Find");
            }
        }
	}

	/// <summary>
	/// Forwards the size argument as a string, as CreatCloudList does with its parameter.
	/// </summary>
	public static void CreatLocalList (string size)
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("CreatLocalList",size);
            }
        }
	}

	/// <summary>
	/// ShowLocalList, HideLocalList and DismissLocalList mirror the cloud-list calls, each with its
	/// own Java method name.
	/// </summary>
	public static void ShowLocalList ()
	{
		if (ConfigScript.isEditor) {
			
			return;
		}

        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("ShowLocalList","ShowLocalList");
            }
        }  
	}

	public static void HideLocalList ()
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("HideLocalList","HideLocalList");
            }
        }  
	}

	public static void DismissLocalList ()
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("DismissLocalList","DismissLocalList");
            }
        }
	}

	/// <summary>
	/// The Java method invoked is EnterDeleteState2, which is spelled differently from this C#
	/// method. The string inside Call is the one that must match.
	/// </summary>
	public static void EnterDeleteStatue2 (string enter)
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("EnterDeleteState2",enter);
            }
        }
	}

	/// <summary>
	/// Calls Delete2 but passes "Delete" as the argument, the same text that Delete sends.
	/// </summary>
	public static void Delete2 ()
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("Delete2","Delete");
            }
        }
	}

	/// <summary>
	/// Calls Find2 with "Find" as the argument, the same text that Find sends.
	/// </summary>
	public static void Find2 ()
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("Find2","Find");
            }
        }
	}

	/// <summary>
	/// Like Upload, sends five strings in a fixed order, but the last one is an id rather than a
	/// cost.
	/// </summary>
	public static void Save (string title, string detail, string data, string path, string id)
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("Save",title,detail,data,path,id);
            }
        }
	}

	/// <summary>
	/// One-argument overload that forwards to the two-argument Share, with string.Empty as the
	/// code.
	/// </summary>
	public static void Share(string index)
	{
		Share (index, string.Empty);
	}

	public static void Share (string index, string code)
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // Both strings go as separate Java arguments, so with the short overload the
                // second one is empty.
                currentActivity.Call("Share",index,code);
            }
        }
	}

	/// <summary>
	/// Sends index and star as two separate arguments.
	/// </summary>
	public static void AddBq (string index, string star)
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("AddBq",index,star);
            }
        }
	}

	/// <summary>
	/// Calls the Java Upgrade method, not StartUpgrade, with string.Empty as its only argument.
	/// </summary>
	public static void StartUpgrade ()
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("Upgrade",string.Empty);
            }
        }
	}

	/// <summary>
	/// Forwards tipFlag unchanged to UpgradeTip.
	/// </summary>
	public static void UpgradeTip (string tipFlag)
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("UpgradeTip",tipFlag);
            }
        }
	}

	/// <summary>
	/// Like StartUpgrade, passes string.Empty as its only argument.
	/// </summary>
	public static void UpdateTask ()
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("UpdateTask",string.Empty);
            }
        }
	}

    /// <summary>
    /// OnLoadScene and OnDestroyScene pass the scene name to onLoadScene and onDestroyScene, which
    /// are written in lower camel case on the Java side.
    /// </summary>
    public static void OnLoadScene(string scene)
    {
        if (ConfigScript.isEditor)
        {
            return;
        }
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("onLoadScene", scene);
            }
        }
    }

    public static void OnDestroyScene(string scene)
    {
        if (ConfigScript.isEditor)
        {
            return;
        }
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("onDestroyScene", scene);
            }
        }
    }

    /// <summary>
    /// Forwards the page string to SetAppPage unchanged. Like every method here, it does nothing in
    /// the editor.
    /// </summary>
    public static void SetAppPage(string pag)
    {
        if (ConfigScript.isEditor)
        {
            return;
        }
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("SetAppPage", pag);
            }
        }
    }
}
