/*
 * Drives the cloud browsing screen: Unity UI holds the tab, sort and delete buttons, while the
 * item list itself lives in a native view that PluginsControllAndroid creates, shows, hides and
 * sorts. Each tab keeps its own sort choice in a two-slot array, and the Select methods redraw the
 * sort buttons from that array. When the user opens an item, the tab and sort state go to
 * PlayerPrefs with 0 meaning true. On return, Start reshows the existing native list and
 * RestoreUnityUI rebuilds the buttons. The mRestore flag stops the Select methods from asking the
 * native list to reload during that step.
 */
using UnityEngine;
using DG.Tweening;
using LitJson;
using System;
using UnityEngine.UI;

/// <summary>
/// Tab numbers used in type and the order arrays: 0 popular, 1 favourite, 2 own, 3 collected, as
/// set by SelectHot, SelectFavor, SelectHome and SelectCollection.
/// </summary>
public class CloudManager : BaseSceneController
{
		public Button hotButton;
		public Button fovorButton;
		public Button homeButton;
		public Button collectionButton;
		public Text valueText;
		public Button favorOrderButton;
		public Button downOrderButton;
		public Text deleteText;
		public Button deleteButton;
		public Button deleteButton1;
		/// <summary>
		/// Whether delete mode is on; every tab switch turns it off.
		/// </summary>
		private bool deleteState;

		public Text textBase1;
		public Text textBase2;
		public Text textBase3;
		public Text textBase4;

		/// <summary>
		/// Direction of each sort criterion, true meaning descending; sent to the native list as
		/// "0" for descending and "1" for ascending.
		/// </summary>
		private bool favorDesc = true;
		private bool downDesc = true;

		/// <summary>
		/// Which sort criterion is active; FavorOrder, DownOrder and the tab Select methods keep exactly
		/// one of these true.
		/// </summary>
		private bool favorButtonEnable;
		private bool downButtonEnable;

		/// <summary>
		/// Set by Back after the native list is dismissed, so OnDestroy does not also try to hide
		/// it.
		/// </summary>
		private bool isDismiss;

		private int type;

		/// <summary>
		/// Per-tab sort state: slot 0 is 1 for likes and 0 for downloads, slot 1 is 0 for
		/// descending and 1 for ascending; {1,0} is likes, descending.
		/// </summary>
		private int[] hotOrder;
		private int[] favorOrder;
		private int[] homeOrder;
		private int[] collOrder;

		/// <summary>
		/// Seconds since the coin balance was last refreshed by Update.
		/// </summary>
		private float mDeconds;

		/// <summary>
		/// True only while RestoreUnityUI runs, so the Select methods redraw buttons without
		/// telling the native list to load a tab it already shows.
		/// </summary>
		private bool mRestore;

		void Start ()
		{
				PluginsControllAndroid.SetAppPage("0");
				Input.multiTouchEnabled = false;
				hotOrder = new int[]{1,0};
				favorOrder = new int[]{1,0};
				homeOrder = new int[]{1,0};
				collOrder = new int[]{1,0};

				// The balance is read from a PlayerPrefs key built from the current user name plus
				// ConfigScript.BQ; Update later refreshes it from PlayerManager.
				string  current = PlayerPrefs.GetString (ConfigScript.CurrentUser, string.Empty);
				SetValue ("" + PlayerPrefs.GetInt (current + ConfigScript.BQ, 0));
				if (Util.isChinese ()) {
						deleteText.text = StringCN.delete;
				} else {
						deleteText.text = StringEN.delete;
				}

				downOrderButton.GetComponent<Image> ().sprite = Resources.Load ("Images/LocalScene/cloud2_4", typeof(Sprite)) as Sprite;
				downButtonEnable = false;
				favorButtonEnable = true;

		
				// A nonzero "cloud" or "local" flag means the screen is being re-entered, so the
				// native list is shown again instead of created, and the saved tab and sort are
				// restored.
				var restoreCloud = PlayerPrefs.GetInt ("cloud", 0);
				var restoreLocal = PlayerPrefs.GetInt ("local", 0);
				if(restoreCloud == 0 && restoreLocal == 0){
						GetCloudSize ();
						SelectHot ();
				}
				else{
						PluginsControllAndroid.ShowCloudList();
						RestoreUnityUI();
				}
		}

		/// <summary>
		/// Decodes the values OnItemClick saved (0 means true; a missing key also reads as 0). It
		/// writes them into the saved tab's order array, then calls that tab's Select method.
		/// </summary>
		void RestoreUnityUI(){
				mRestore = true;
				type = PlayerPrefs.GetInt("cloudType", 0);
				favorButtonEnable = PlayerPrefs.GetInt ("cloudOrder") == 0;
				downButtonEnable = !favorButtonEnable;
				favorDesc = PlayerPrefs.GetInt ("cloudFavorDecs") == 0;
				downDesc = PlayerPrefs.GetInt ("cloudDownDecs") == 0;
				switch (type) {
				case 0:
						if(favorButtonEnable){
								hotOrder[0] = 1;
								if(favorDesc){
										hotOrder[1] = 0;
								}
								else{
										hotOrder[1] = 1;
								}
						}
						else{
								hotOrder[0] = 0;
								if(downDesc){
										hotOrder[1] = 0;
								}
								else{
										hotOrder[1] = 1;
								}
						}
						SelectHot();
						break;
				case 1:
						if(favorButtonEnable){
								favorOrder[0] = 1;
								if(favorDesc){
										favorOrder[1] = 0;
								}
								else{
										favorOrder[1] = 1;
								}
						}
						else{
								favorOrder[0] = 0;
								if(downDesc){
										favorOrder[1] = 0;
								}
								else{
										favorOrder[1] = 1;
								}
						}
						SelectFavor();
						break;
				case 2:
						if(favorButtonEnable){
								homeOrder[0] = 1;
								if(favorDesc){
										homeOrder[1] = 0;
								}
								else{
										homeOrder[1] = 1;
								}
						}
						else{
								homeOrder[0] = 0;
								if(downDesc){
										homeOrder[1] = 0;
								}
								else{
										homeOrder[1] = 1;
								}
						}
						SelectHome();
						break;
				case 3:
						if(favorButtonEnable){
								collOrder[0] = 1;
								if(favorDesc){
										collOrder[1] = 0;
								}
								else{
										collOrder[1] = 1;
								}
						}
						else{
								collOrder[0] = 0;
								if(downDesc){
										collOrder[1] = 0;
								}
								else{
										collOrder[1] = 1;
								}
						}
						SelectCollection();
						break;
				}
				mRestore = false;
		}


		/// <summary>
		/// Sends the native list its screen rectangle as "x,y,width,height" in world coordinates.
		/// The origin is textBase1, the width runs to textBase2's x and the height runs down to
		/// textBase3's y.
		/// </summary>
		void GetCloudSize(){
				string value = string.Empty;
				Vector3 pos1 = textBase1.transform.position;
				Vector3 pos2 = textBase2.transform.position;
				Vector3 pos3 = textBase3.transform.position;
				float w = pos2.x - pos1.x;
				float h = pos1.y - pos3.y;
				value  = value + pos1.x + "," + pos1.y + "," + w + "," + h;
				
				PluginsControllAndroid.CreatCloudList(value);
		}

		/// <summary>
		/// Polls the balance about every two seconds.
		/// </summary>
		void Update(){
				mDeconds += Time.deltaTime;
				if (mDeconds > 2) {
						SetValue ("" + PlayerManager.GetBQ ());
						mDeconds = 0;
				}
		}
	
		/// <summary>
		/// Selecting a tab always leaves delete mode and hides deleteButton1. Popular and favourite
		/// show a disabled delete button, while own and collected enable it.
		/// </summary>
		public void SelectHot ()
		{
				deleteButton1.gameObject.SetActive (false);
				deleteState = false;
				type = 0;
				deleteButton.GetComponent<Image> ().sprite = Resources.Load ("Images/LocalScene/programme1_5_3", typeof(Sprite)) as Sprite;
				deleteButton.GetComponent<Button> ().interactable = false;
				ResetButton ();
				hotButton.GetComponent<Image> ().sprite = Resources.Load ("Images/LocalScene/cloud7_1", typeof(Sprite)) as Sprite;
				hotButton.transform.GetChild (0).gameObject.SetActive (true);
				// Skipped during restore because the native list already shows this tab.
				if(!mRestore){
						PluginsControllAndroid.DisplayHot();
				}
				favorButtonEnable = hotOrder [0] == 1;
				downButtonEnable = !favorButtonEnable;
				// The inactive criterion's button gets its dimmed sprite, and the active one gets
				// the "c" sprite when slot 1 is 0 (descending) or the "b" sprite when it is 1.
				if (hotOrder [0] == 1) {
						downOrderButton.GetComponent<Image> ().sprite = Resources.Load ("Images/LocalScene/cloud2_4", typeof(Sprite)) as Sprite;
						favorOrderButton.GetComponent<Image> ().sprite = Resources.Load (hotOrder [1] == 0 ? "Images/LocalScene/cloud1_1c" : "Images/LocalScene/cloud1_1b", typeof(Sprite)) as Sprite;
				} else {
						favorOrderButton.GetComponent<Image> ().sprite = Resources.Load ("Images/LocalScene/cloud1_4", typeof(Sprite)) as Sprite;
						downOrderButton.GetComponent<Image> ().sprite = Resources.Load (hotOrder [1] == 0 ? "Images/LocalScene/cloud2_1c" : "Images/LocalScene/cloud2_1b", typeof(Sprite)) as Sprite;
				}
		}

		public void SelectFavor ()
		{
				deleteButton1.gameObject.SetActive (false);
				deleteState = false;
				type = 1;
				deleteButton.GetComponent<Image> ().sprite = Resources.Load ("Images/LocalScene/programme1_5_3", typeof(Sprite)) as Sprite;
				deleteButton.GetComponent<Button> ().interactable = false;
				ResetButton ();
				fovorButton.GetComponent<Image> ().sprite = Resources.Load ("Images/LocalScene/cloud6_1", typeof(Sprite)) as Sprite;
				fovorButton.transform.GetChild (0).gameObject.SetActive (true);
				// Skipped during restore because the native list already shows this tab.
				if(!mRestore){
					PluginsControllAndroid.DisplayFavor();
				}

				favorButtonEnable = favorOrder [0] == 1;
				downButtonEnable = !favorButtonEnable;
				if (favorOrder [0] == 1) {
						downOrderButton.GetComponent<Image> ().sprite = Resources.Load ("Images/LocalScene/cloud2_4", typeof(Sprite)) as Sprite;
						favorOrderButton.GetComponent<Image> ().sprite = Resources.Load (favorOrder [1] == 0 ? "Images/LocalScene/cloud1_1c" : "Images/LocalScene/cloud1_1b", typeof(Sprite)) as Sprite;
				} else {
						favorOrderButton.GetComponent<Image> ().sprite = Resources.Load ("Images/LocalScene/cloud1_4", typeof(Sprite)) as Sprite;
						downOrderButton.GetComponent<Image> ().sprite = Resources.Load (favorOrder [1] == 0 ? "Images/LocalScene/cloud2_1c" : "Images/LocalScene/cloud2_1b", typeof(Sprite)) as Sprite;
				}
		}

		/// <summary>
		/// Own items: unlike popular and favourite, the delete button is enabled with the normal
		/// delete sprite.
		/// </summary>
		public void SelectHome ()
		{
				deleteButton1.gameObject.SetActive (false);
				deleteState = false;
				type = 2;
				deleteButton.GetComponent<Image> ().sprite = Resources.Load ("Images/Common/programme1_5_1", typeof(Sprite)) as Sprite;
				deleteButton.GetComponent<Button> ().interactable = true;
				ResetButton ();
				homeButton.GetComponent<Image> ().sprite = Resources.Load ("Images/LocalScene/cloud5_1", typeof(Sprite)) as Sprite;
				homeButton.transform.GetChild (0).gameObject.SetActive (true);
				if(!mRestore){
					PluginsControllAndroid.DisplayHome ();
				}

				favorButtonEnable = homeOrder [0] == 1;
				downButtonEnable = !favorButtonEnable;
				if (homeOrder [0] == 1) {
						downOrderButton.GetComponent<Image> ().sprite = Resources.Load ("Images/LocalScene/cloud2_4", typeof(Sprite)) as Sprite;
						favorOrderButton.GetComponent<Image> ().sprite = Resources.Load (homeOrder [1] == 0 ? "Images/LocalScene/cloud1_1c" : "Images/LocalScene/cloud1_1b", typeof(Sprite)) as Sprite;
				} else {
						favorOrderButton.GetComponent<Image> ().sprite = Resources.Load ("Images/LocalScene/cloud1_4", typeof(Sprite)) as Sprite;
						downOrderButton.GetComponent<Image> ().sprite = Resources.Load (homeOrder [1] == 0 ? "Images/LocalScene/cloud2_1c" : "Images/LocalScene/cloud2_1b", typeof(Sprite)) as Sprite;
				}
		}

		/// <summary>
		/// Collected items: the delete button is enabled here too.
		/// </summary>
		public void SelectCollection ()
		{
				deleteButton1.gameObject.SetActive (false);
				deleteState = false;
				type = 3;
				deleteButton.GetComponent<Image> ().sprite = Resources.Load ("Images/Common/programme1_5_1", typeof(Sprite)) as Sprite;
				deleteButton.GetComponent<Button> ().interactable = true;
				ResetButton ();
				collectionButton.GetComponent<Image> ().sprite = Resources.Load ("Images/LocalScene/cloud4_1", typeof(Sprite)) as Sprite;
				collectionButton.transform.GetChild (0).gameObject.SetActive (true);
				if(!mRestore){
						PluginsControllAndroid.DisplayColl ();
				}

				favorButtonEnable = collOrder [0] == 1;
				downButtonEnable = !favorButtonEnable;
				if (collOrder [0] == 1) {
						downOrderButton.GetComponent<Image> ().sprite = Resources.Load ("Images/LocalScene/cloud2_4", typeof(Sprite)) as Sprite;
						favorOrderButton.GetComponent<Image> ().sprite = Resources.Load (collOrder [1] == 0 ? "Images/LocalScene/cloud1_1c" : "Images/LocalScene/cloud1_1b", typeof(Sprite)) as Sprite;
				} else {
						favorOrderButton.GetComponent<Image> ().sprite = Resources.Load ("Images/LocalScene/cloud1_4", typeof(Sprite)) as Sprite;
						downOrderButton.GetComponent<Image> ().sprite = Resources.Load (collOrder [1] == 0 ? "Images/LocalScene/cloud2_1c" : "Images/LocalScene/cloud2_1b", typeof(Sprite)) as Sprite;
				}
		}

		/// <summary>
		/// Gives every tab its unselected sprite and hides each tab's first child. It must run
		/// before a Select method highlights its own tab.
		/// </summary>
		private void ResetButton ()
		{
				hotButton.GetComponent<Image> ().sprite = Resources.Load ("Images/LocalScene/cloud7_2", typeof(Sprite)) as Sprite;
				fovorButton.GetComponent<Image> ().sprite = Resources.Load ("Images/LocalScene/cloud6_2", typeof(Sprite)) as Sprite;
				homeButton.GetComponent<Image> ().sprite = Resources.Load ("Images/LocalScene/cloud5_2", typeof(Sprite)) as Sprite;
				collectionButton.GetComponent<Image> ().sprite = Resources.Load ("Images/LocalScene/cloud4_2", typeof(Sprite)) as Sprite;
				hotButton.transform.GetChild (0).gameObject.SetActive (false);
				fovorButton.transform.GetChild (0).gameObject.SetActive (false);
				homeButton.transform.GetChild (0).gameObject.SetActive (false);
				collectionButton.transform.GetChild (0).gameObject.SetActive (false);

		}

		public void SetValue (string  value)
		{
				valueText.text = value;
		}

		/// <summary>
		/// If downloads was the active criterion, the first press only switches to likes and keeps
		/// the last likes direction. Later presses flip that direction. Either way the native list
		/// is re-sorted and the current tab's array records likes plus the direction.
		/// </summary>
		public void FavorOrder (){
				if (!favorButtonEnable) {//现在是下载排序
						favorButtonEnable = true;
						downButtonEnable = false;
						downOrderButton.GetComponent<Image> ().sprite = Resources.Load ("Images/LocalScene/cloud2_4", typeof(Sprite)) as Sprite;
				} else {
						favorDesc = !favorDesc;
				}

				favorOrderButton.GetComponent<Image> ().sprite = Resources.Load (favorDesc ? "Images/LocalScene/cloud1_1c" : "Images/LocalScene/cloud1_1b", typeof(Sprite)) as Sprite;
				PluginsControllAndroid.FavorOrder (favorDesc ? "0" : "1");
				switch (type) {
				case 0:
						hotOrder [0] = 1;
						hotOrder [1] = favorDesc ? 0 : 1;
						break;
				case 1:
						favorOrder [0] = 1;
						favorOrder [1] = favorDesc ? 0 : 1;
						break;
				case 2:
						homeOrder [0] = 1;
						homeOrder [1] = favorDesc ? 0 : 1;
						break;
				case 3:
						collOrder [0] = 1;
						collOrder [1] = favorDesc ? 0 : 1;
						break;

				}
		}

		/// <summary>
		/// Mirror of FavorOrder for downloads. The first press switches criterion and keeps
		/// downDesc, later presses flip it, and the tab's array gets slot 0 set to 0.
		/// </summary>
		public void DownOrder (){
				if (!downButtonEnable) {
						downButtonEnable = true;
						favorButtonEnable = false;
						favorOrderButton.GetComponent<Image> ().sprite = Resources.Load ("Images/LocalScene/cloud1_4", typeof(Sprite)) as Sprite;
				} else {
						downDesc = !downDesc;
				}
		
				downOrderButton.GetComponent<Image> ().sprite = Resources.Load (downDesc ? "Images/LocalScene/cloud2_1c" : "Images/LocalScene/cloud2_1b", typeof(Sprite)) as Sprite;
				PluginsControllAndroid.DownOrder (downDesc ? "0" : "1");
				switch (type) {
				case 0:
						hotOrder [0] = 0;
						hotOrder [1] = downDesc ? 0 : 1;
						break;
				case 1:
						favorOrder [0] = 0;
						favorOrder [1] = downDesc ? 0 : 1;
						break;
				case 2:
						homeOrder [0] = 0;
						homeOrder [1] = downDesc ? 0 : 1;
						break;
				case 3:
						collOrder [0] = 0;
						collOrder [1] = downDesc ? 0 : 1;
						break;
				}
		}

		/// <summary>
		/// Toggles delete mode, swaps the delete sprite, shows or hides the second delete button,
		/// and tells the native list "1" for on or "0" for off.
		/// </summary>
		public void EnterDeleteStatue(){
				deleteState = !deleteState;
				deleteButton.GetComponent<Image> ().sprite = Resources.Load (deleteState ? "Images/Common/programme1_5_2" : "Images/Common/programme1_5_1", typeof(Sprite)) as Sprite;
				deleteButton1.gameObject.SetActive (deleteState);
				PluginsControllAndroid.EnterDeleteStatue (deleteState ? "1" : "0");
		}
		
		public void Delete ()
		{
				PluginsControllAndroid.Delete ();	
		}
		
		public void Find ()
		{
				PluginsControllAndroid.Find ();	
		}
		
		/// <summary>
		/// The native list is dismissed rather than hidden; isDismiss stops OnDestroy from hiding
		/// it again.
		/// </summary>
		public void Back ()
		{
				isDismiss = true;
				PluginsControllAndroid.DissmissCloudList();
				Singleton<SceneController>.Instance.BackScene (true);
		}

		/// <summary>
		/// Stores the clicked item's data for the program scene and hides the native list without
		/// dismissing it, so Start can show it again on return. The tab and sort state are saved in
		/// the 0-means-true form that RestoreUnityUI reads.
		/// </summary>
		public void OnItemClick(string data){
				isDismiss = false;
				PlayerPrefs.SetString("cloudItemData", data);
				PluginsControllAndroid.HideCloudList();
				ProgramController.levelId = -1;
				Singleton<SceneController>.Instance.EnterScene ("ProgramScene", true);
				PlayerPrefs.SetInt("cloudType", type);
				PlayerPrefs.SetInt("cloudOrder", favorButtonEnable ? 0 : 1);
				PlayerPrefs.SetInt("cloudFavorDecs", favorDesc ? 0 : 1);
				PlayerPrefs.SetInt("cloudDownDecs", downDesc ? 0 : 1);
		}
		
		/// <summary>
		/// Hides the native list whenever the screen goes away other than through Back, such as
		/// when entering the program scene.
		/// </summary>
		void OnDestroy(){
				if(!isDismiss){
				PluginsControllAndroid.HideCloudList();
				}
		}

		/// <summary>
		/// Any value other than "1" disables the controls. The delete button is changed only on the
		/// own and collected tabs, so on the other tabs it stays disabled as their Select method left it.
		/// </summary>
		public void ChangeButtonState(string type){
				if (type.Equals ("1")) {
						hotButton.interactable = true;
						fovorButton.interactable = true;
						homeButton.interactable = true;
						collectionButton.interactable = true;
						favorOrderButton.interactable = true;
						downOrderButton.interactable = true;
						if(this.type >= 2){
								deleteButton.interactable = true;
						}
				}
				else{
						hotButton.interactable = false;
						fovorButton.interactable = false;
						homeButton.interactable = false;
						collectionButton.interactable = false;
						favorOrderButton.interactable = false;
						downOrderButton.interactable = false;
						if(this.type >= 2){
								deleteButton.interactable = false;
						}
				}
		}

}
