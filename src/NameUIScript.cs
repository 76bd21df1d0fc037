/*
 * Drives the panel for a program's title and description. OpenDialog shows the panel, hides the
 * open button, shows the close button, plays the Show animation and puts the controller in the
 * touchingUI state. CloseDialog only plays Close. EndCloseDialog hides the panel, brings back the
 * open button, returns the controller to normal and runs a one-shot close action. OnUpload reads
 * both fields and passes them to the controller's OnUpLoad.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class NameUIScript : MonoBehaviour {
	public ProgramController controller;
	public Button openButton;
	public Button closeButton;
	public GameObject titleInput;
	public GameObject detailInput;
	public GameObject saveButton;
	public Text storyTitleText;
	public Text storyContentText;
	public Text titleHint;
	public Text contentHint;
	public Text saveText;
	public Text title;
	public Text description;
	private Action closeAction;
	// Use this for initialization
	void Start () {
		if (Util.isChinese ()) {
			this.title.text = "标题";
			this.description.text = "描述";
			this.titleHint.text = "点击输入程序标题";
			this.contentHint.text = "点击输入程序描述";
			this.saveText.text = "保存";
		} else {
			this.title.text = "TITLE";
			this.description.text = "DESC";
			this.titleHint.text = "Click here to input the name of program.";
			this.contentHint.text = "Click here to input the description.";
			this.saveText.text = "Save";
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void OpenDialog(){
		this.gameObject.SetActive (true);
		openButton.gameObject.SetActive (false);
		closeButton.gameObject.SetActive (true);
		this.GetComponent<Animator> ().SetTrigger ("Show");
		controller.SetStatus (ProgramController.SceneStatus.touchingUI);
	}

	public void CloseDialog(){
		// Hiding the panel and restoring the scene status are left to EndCloseDialog, so the panel
		// stays active until that runs.
		this.GetComponent<Animator> ().SetTrigger ("Close");
	}

	public void EndCloseDialog(){
		this.gameObject.SetActive (false);
		openButton.gameObject.SetActive (true);
		controller.SetStatus (ProgramController.SceneStatus.normal);
		if (closeAction != null) {
			closeAction ();
		}
		// The action is cleared after it runs, so SetCloseAction must be called again before the
		// next close.
		closeAction = null;
	}

	public void SetCloseAction(Action action){
		closeAction = action;
	}

	public void OnSaveClick(){
		CloseDialog ();
		string title = titleInput.GetComponent<InputField> ().text;
		string content = detailInput.GetComponent<InputField> ().text;
	}

	public void OnUpload(){
		string title = titleInput.GetComponent<InputField> ().text;
		string content = detailInput.GetComponent<InputField> ().text;
		// The fields are read before closing starts, and the controller gets the text while the
		// Close animation plays.
		CloseDialog ();
		controller.OnUpLoad (title, content);
	}

	public void SetData(string title,string content){
		// A null title or content clears the field rather than being passed to the input.
		titleInput.GetComponent <InputField> ().text = title == null ? string.Empty : title;
		detailInput.GetComponent <InputField> ().text = content == null ? string.Empty : content;
	}

	public string GetTitle(){
		string text = titleInput.GetComponent <InputField> ().text;
		// Returns an empty string instead of null, so callers need no null check; GetDes below
		// does the same.
		return text == null ? string.Empty : text;
	}

	public string GetDes(){
		string text = detailInput.GetComponent<InputField> ().text;
		return text == null ? string.Empty : text;
	}
}
