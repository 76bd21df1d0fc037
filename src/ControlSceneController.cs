/*
 * Runs the car control screen. It keeps the current driving mode, sends mode, avoid and fire
 * commands through BlueToothController, and reads back the measured distance each frame while
 * connected. When the mode changes, it stops the car, resets the joystick, sends the new mode,
 * rearranges the panels and shows that mode's guide on first use. Taps forwarded as "x:y" strings
 * are raycast against the UI and dispatched by button name. Leaving the screen turns avoidance off
 * and returns the car to mode 0.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;

public class ControlSceneController : BaseSceneController {

	/// <summary>
	/// The order matches the integers used by setMode and MenuScript.setUIMode: Normal 0, FindLine
	/// 1, Walking 2, Path 3, Guide 4.
	/// </summary>
	public enum ModeType{
		Normal ,
		FindLine,
		Walking,
		Path,
		Guide
	}

	public GameObject mCoverPanel;
	public GameObject mAvoidPanel;
	public GameObject mCarPanel;
	public GameObject mSpeedPanel;
	public GameObject mControlPanel;
	public GameObject mDistancePanel;
	public MenuScript mMenuScript;
	public CarPanelScript mCarPanelScript;

	public Text mDistanceText;
	public ControlGuidePanel guidePanel;
	public JoystickObjectScript jObject;
	private float mSecond = 0;


	private ModeType mModeType = ModeType.Normal;
	private PointerEventData eventData;

	// Use this for initialization
	void Start () {
		Input.multiTouchEnabled = true;
		eventData = new PointerEventData (eventSystem);

		BlueToothController.ChangeFace (0);
		BlueToothController.SetMode (0);

		CheckGuidePanel ();
		BlueToothController.SetAvoid (false);
	}

	/// <summary>
	/// Reads this mode's PlayerPrefs flag and then sets it to 1, so the guide opens by itself only
	/// the first time a mode is entered, when the stored value is still the default 0.
	/// </summary>
	private void CheckGuidePanel(){
		
		int isClickGuideButton = 0;
		switch (mModeType) {
		case ModeType.Normal:
			isClickGuideButton = PlayerPrefs.GetInt ("guideNormal");
			PlayerPrefs.SetInt ("guideNormal", 1);
			break;
		case ModeType.FindLine:
			isClickGuideButton = PlayerPrefs.GetInt ("guideFindLine");
			PlayerPrefs.SetInt ("guideFindLine", 1);
			break;
		case ModeType.Walking:
			isClickGuideButton = PlayerPrefs.GetInt ("guideWalking");
			PlayerPrefs.SetInt ("guideWalking", 1);
			break;
		case ModeType.Path:
			isClickGuideButton = PlayerPrefs.GetInt ("guidePath");
			PlayerPrefs.SetInt ("guidePath", 1);
			break;
		case ModeType.Guide:
			isClickGuideButton = PlayerPrefs.GetInt ("guideGuide");
			PlayerPrefs.SetInt ("guideGuide", 1);
			break;
		}

		if (isClickGuideButton == 0) {
			OnHelp ();
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Distance is only refreshed while connected, so mDistanceText keeps its last value after
		// a disconnect.
		if (BlueToothController.isConnected) {
			UpdateDistance ();
			UpdateFindPathLineLeight ();
		}
	}

	private void UpdateDistance(){
		int distance = BlueToothController.mDistance;
		mDistanceText.text = BlueToothController.mDistance + "cm";

		// A reading below ConfigScript.avoidDistance is shown in red. For example, with a
		// threshold of 20, a reading of 15 is red and 20 is white.
		if (distance < ConfigScript.avoidDistance) {
			mDistanceText.color = Color.red;
		} else {
			mDistanceText.color = Color.white;
		}
	}

	private void UpdateFindPathLineLeight()
	{
	}

	//(Normal,FindLine, Walking, Path,Guide)

	public void setMode(int value){

		// Without a connection, the method opens the connect flow and changes nothing else, so the
		// mode, panels and guide stay as they were.
		if (!BlueToothController.isConnected) {
			BlueToothController.GotoConnect ();
			return;
		}

		// Stops the car and clears the joystick's speeds before switching, so no drive command
		// from the old mode keeps being sent.
		BlueToothController.Stop ();
		jObject.ResetData ();


		// Only values 0 to 4 change mModeType, and only Normal also calls CallNormal. SetMode
		// below receives the raw value in every case.
		if (value == 0) {
			mModeType = ModeType.Normal;
			BlueToothController.CallNormal ();
		} else if (value == 1) {
			mModeType = ModeType.FindLine;
		} else if (value == 2) {
			mModeType = ModeType.Walking;
		} else if (value == 3) {
			mModeType = ModeType.Path;
		} else if (value == 4) {
			mModeType = ModeType.Guide;
		}

		BlueToothController.SetMode (value);

		UpdateUI ();
		CheckGuidePanel ();

	}

	/// <summary>
	/// Restores the default layout (cover hidden, all other panels shown, line drawing closed,
	/// lights hidden) before the per-mode changes. Because of this, no setting carries over from
	/// the previous mode. Path hides every control panel, shows the cover and opens the native line
	/// drawing.
	/// </summary>
	private void UpdateUI(){
		mCoverPanel.SetActive(false);
		mAvoidPanel.SetActive (true);
		mCarPanel.SetActive (true);
		mSpeedPanel.SetActive (true);
		mControlPanel.SetActive (true);
		mDistancePanel.SetActive (true);
		PluginsControllAndroid.CloseDrowLine ();
		mCarPanelScript.SetLightVisible (false);
		switch (mModeType) {
		case ModeType.Normal:
			break;
		case ModeType.FindLine:
			mCarPanelScript.SetLightVisible (true);
			break;
		case ModeType.Walking:
			mAvoidPanel.SetActive (false);
			break;
		case ModeType.Path:
			mCoverPanel.SetActive (true);
			mAvoidPanel.SetActive (false);
			mCarPanel.SetActive (false);
			mSpeedPanel.SetActive (false);
			mControlPanel.SetActive (false);
			mDistancePanel.SetActive (false);
			PluginsControllAndroid.OpenDrowLine ();
			break;
		case ModeType.Guide:
			mAvoidPanel.SetActive (false);
			break;
		}
	}

	public void ToggleAvoid(){

		if (!BlueToothController.isConnected) {
			BlueToothController.GotoConnect ();
			return;
		}

		BlueToothController.SetAvoid (!BlueToothController.GetAvoid ());
	}

	/// <summary>
	/// The position arrives as "x:y" and is split into at most two parts; for example, "120.5:300"
	/// becomes (120.5, 300). Every hit in the raycast list is handled, so overlapping named buttons
	/// would each trigger.
	/// </summary>
	public void OnScreenClick(string postion){
		
		string[] splitString = postion.Split(new char[]{':'},2);
		float x = float.Parse(splitString[0]);
		float y = float.Parse(splitString[1]);
		
		Vector2 destVector = new Vector2 (x, y);
		eventData.pressPosition = destVector;
		eventData.position = destVector;

		List<RaycastResult> list = new List<RaycastResult> ();
		graphicRaycaster.Raycast (eventData, list);

		for (int i = 0; i < list.Count; i++) {
			string name = list [i].gameObject.name;

			if (name.Equals ("BackButton")) {
				Back ();
			} else if (name.Equals ("HelpButton")) {
				OnHelp ();
			} else if (name.Equals ("FireButton")) {
				OnFire ();
			} else if (name.Equals ("NormalButton")) {
				// Mode buttons update the car first and the menu highlight second. setUIMode does
				// nothing while disconnected, which keeps the highlight in step with the mode that
				// setMode refused to change.
				setMode (0);
				mMenuScript.setUIMode (0);
			} else if (name.Equals ("FindLineButton")) {
				setMode (1);
				mMenuScript.setUIMode (1);
			} else if (name.Equals ("WalkingButton")) {
				setMode (2);
				mMenuScript.setUIMode (2);
			} else if (name.Equals ("PathButton")) {
				setMode (3);
				mMenuScript.setUIMode (3);
			} else if (name.Equals ("GuideButton")) {
				setMode (4);
				mMenuScript.setUIMode (4);
			}
		}
	}

	/// <summary>
	/// Closes the native line drawing so it does not cover the guide. The dismiss action reopens it
	/// only when the mode is still Path at dismissal.
	/// </summary>
	public void OnHelp(){
		PluginsControllAndroid.CloseDrowLine ();
		guidePanel.Show (mModeType);
		guidePanel.gameObject.SetActive (true);

		guidePanel.SetDismissAction (()=>{
			if(mModeType == ModeType.Path){
				PluginsControllAndroid.OpenDrowLine ();
			}
		});
	}

	public void OnFire(){
		if (!BlueToothController.isConnected) {
			BlueToothController.GotoConnect ();
			return;
		}

		BlueToothController.fire ();
	}

	/// <summary>
	/// Hides the base Back, which calls BackScene(false). This version passes true, and it also
	/// turns avoidance off, closes line drawing and puts the car back in mode 0.
	/// </summary>
	public void Back(){
		BlueToothController.SetAvoid (false);
		Singleton<SceneController>.Instance.BackScene (true);
		PluginsControllAndroid.CloseDrowLine ();
		BlueToothController.SetMode (0);
	}

}
