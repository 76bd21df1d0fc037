/*
 * A node holding its data; OnLink enlarges its base sprite to 1.2 and Unlink puts it back to 1.
 */
using UnityEngine;

/// <summary>
/// 程序中的一个节点
/// </summary>
public class NodeScript : MonoBehaviour {

	public GameObject baseSprite;
	public NodeData nodeData;

	public NodeData GetNodeData(){
		return nodeData;
	}

	public void OnLink(){
		baseSprite.transform.localScale = Vector3.one * 1.2f;
	}

	public void Unlink(){
		baseSprite.transform.localScale = Vector3.one;
	}
}
