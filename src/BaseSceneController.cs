/*
 * Shared base for the scene controllers. Back and FinishScene hand navigation to the
 * SceneController singleton. IsClickUGUI tells whether the mouse is over a UI graphic that is not
 * tagged Ignore. SetRunButtonStatus swaps the run button between two sprites loaded from
 * Resources.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;

public class BaseSceneController : MonoBehaviour {

	public EventSystem eventSystem;
	public GraphicRaycaster graphicRaycaster;
	/// <summary>
	/// Reused by every IsClickUGUI call and cleared before each raycast, so hits from an earlier
	/// call never carry over.
	/// </summary>
	private List<RaycastResult> list = new List<RaycastResult>();
	public Image runButton;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void Back(){
		Singleton<SceneController>.Instance.BackScene (false);
	}

	/// <summary>
	/// Raycasts the current mouse position through graphicRaycaster and subtracts each hit tagged
	/// Ignore. For example, three hits with one tagged Ignore leave size 2 and return true, while
	/// hits that are all tagged Ignore return false.
	/// </summary>
	public bool IsClickUGUI(){
		PointerEventData pd = new PointerEventData (eventSystem);
		pd.pressPosition = Input.mousePosition;
		pd.position = Input.mousePosition;

		list.Clear ();

		graphicRaycaster.Raycast (pd, list);

		int size = list.Count;

		foreach (RaycastResult result in list) {
			if (result.gameObject.tag.Equals ("Ignore")) {
				size--;
			}
		}

		return  size > 0;
	}

	public void SetRunButtonStatus(bool isRun){

		if (isRun) {
			runButton.sprite =  Resources.Load ("Images/Program/programme2_8_3", typeof(Sprite)) as Sprite;
		} else {
			runButton.sprite =  Resources.Load ("Images/Program/programme2_8", typeof(Sprite)) as Sprite;
		}
	}

	public void FinishScene(){
		Singleton<SceneController>.Instance.FinishScene (Singleton<SceneController>.Instance.CurrentScene);
	}

}
