/*
 * Controls the programming scene: keeps whether the pointer is on UI, clears all nodes and curves,
 * and uploads every active node's data as one JSON list with a title and content.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 编程场景控制类
/// </summary>
public class ProgramController : BaseSceneController {

	public enum SceneStatus {
		normal,
		touchingUI
	}

	public static int levelId;

	public SceneStatus status { get; private set; }

	public void SetStatus(SceneStatus status){
		this.status = status;
	}

	public void DeleteAll(){
		// Only active objects are found, so nodes under inactive parents are not deleted.
		foreach (NodeScript node in FindObjectsOfType<NodeScript> ()) {
			Destroy (node.gameObject);
		}
		foreach (CurveScript curve in FindObjectsOfType<CurveScript> ()) {
			Destroy (curve.gameObject);
		}
	}

	public void OnUpLoad(string title, string content){
		List<NodeData> datas = new List<NodeData> ();
		foreach (NodeScript node in FindObjectsOfType<NodeScript> ()) {
			datas.Add (node.GetNodeData ());
		}
		PluginsControllAndroid.Upload (title, content, LitJson.JsonMapper.ToJson (datas), string.Empty, string.Empty);
	}
}
