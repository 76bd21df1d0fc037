using UnityEngine;

public class BaseEventScript : MonoBehaviour {

	/// <summary>
	/// 是否点在 UI 上
	/// </summary>
	protected bool IsClickUGUI(){
		return FindObjectOfType<BaseSceneController> ().IsClickUGUI ();
	}
}
