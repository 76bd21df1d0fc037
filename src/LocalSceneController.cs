/*
 * Controls the scene that lists locally saved programs. The list itself is drawn by the native
 * Android plugin. Unity supplies the layout measured from placeholder texts, forwards delete and
 * search actions, and opens ProgramScene with the chosen item's data stored in PlayerPrefs.
 * isDismiss records whether the plugin list was already dismissed by Back, so OnDestroy only hides
 * it when needed.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocalSceneController : BaseSceneController {

	public Image image;
	public Image deleteImage;
	public Text deleteText;
	private bool isDeleteMode = false;

	/// <summary>
	/// Set to true only by Back, which has already dismissed the native list. OnDestroy checks it
	/// so it does not hide the list a second time.
	/// </summary>
	private bool isDismiss = false;
	public Text base1;
	public Text base2;
	public Text base3;
	public Text base4;
	public Button deleteButton;

	// Use this for initialization
	void Start () {
		PluginsControllAndroid.SetAppPage ("0");
		Input.multiTouchEnabled = false;
		if (Util.isChinese ()) {
			deleteText.text = StringCN.delete_str;
		} else {
			deleteText.text = StringEN.delete_str;
		}

		// When the "local" flag is 0, the default, the native list is created from the measured
		// layout. Otherwise the plugin is only asked to show its list.
		int isLocal = PlayerPrefs.GetInt ("local", 0);
		if (isLocal == 0) {
			GetLocalSize ();
		} else {
			PluginsControllAndroid.ShowLocalList ();
		}
	}

	/// <summary>
	/// Sends "x,y,width,height" built from three placeholder positions. For example, base1 at (100,
	/// 800), base2 at x 400 and base3 at y 500 give "100,800,300,300".
	/// </summary>
	private void GetLocalSize(){
		string message = string.Empty;
		Vector3 pos1 = base1.transform.position;
		Vector3 pos2 = base2.transform.position;
		Vector3 pos3 = base3.transform.position;
		float width = pos2.x - pos1.x;
		float height = pos1.y - pos3.y;

		message += pos1.x  + "," + pos1.y + "," + width + "," + height;
		PluginsControllAndroid.CreatLocalList (message);
	}

	public void Delete(){
		PluginsControllAndroid.Delete2 ();
	}

	public void SearchLocal(){
		PluginsControllAndroid.Find2 ();
	}

	/// <summary>
	/// Each tap flips delete mode. The plugin, the delete button and the icon sprite are all
	/// updated together so they stay consistent.
	/// </summary>
	public void OnDeleteTouch(){
		isDeleteMode = !isDeleteMode;

		if (isDeleteMode) {
			PluginsControllAndroid.EnterDeleteStatue2 ("1");
			deleteButton.gameObject.SetActive (true);
			deleteImage.sprite = Resources.Load ("Images/Common/programme1_5_2", typeof(Sprite)) as Sprite;
		} else {
			PluginsControllAndroid.EnterDeleteStatue2 ("0");
			deleteButton.gameObject.SetActive (false);
			deleteImage.sprite = Resources.Load ("Images/Common/programme1_5_1", typeof(Sprite)) as Sprite;
		}
	}

	public void Back(){
		isDismiss = true;
		PluginsControllAndroid.DismissLocalList ();
		Singleton<SceneController>.Instance.BackScene (true);
	}

	/// <summary>
	/// Stores an empty string under localItemData and sets levelId to -1 before loading
	/// ProgramScene. The native list is hidden, not dismissed.
	/// </summary>
	public void EnterProgarmScene(string data){
		isDismiss = false;
		PlayerPrefs.SetString ("localItemData", string.Empty);
		ProgramController.levelId = -1;
		PluginsControllAndroid.HideLocalList ();
		Singleton<SceneController>.Instance.EnterScene ("ProgramScene", true);
	}

	public void EnterProgramFromItem(string data){
		isDismiss = false;
		Debug.Log ("EnterProgramFromItem" + data);
		PlayerPrefs.SetString ("localItemData", data);
		ProgramController.levelId = -1;
		PluginsControllAndroid.HideLocalList ();

		Singleton<SceneController>.Instance.EnterScene ("ProgramScene", true);
	}

	/// <summary>
	/// Stores the data under cloudItemData rather than localItemData, so it takes a different key
	/// from EnterProgramFromItem.
	/// </summary>
	public void OnItemClick(string data){
		Debug.Log ("OnItemClick");
		PlayerPrefs.SetString ("cloudItemData", data);

		ProgramController.levelId = -1;
		PluginsControllAndroid.HideLocalList ();
		Singleton<SceneController>.Instance.EnterScene ("ProgramScene", true);
	}

	/// <summary>
	/// Hides the native list when the scene is left by any route other than Back.
	/// </summary>
	void OnDestroy(){
		if (!isDismiss) {
			PluginsControllAndroid.HideLocalList ();
		}
	}

}
