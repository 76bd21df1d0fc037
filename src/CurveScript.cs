/*
 * Holds the links that leave one node toward a single next node. Each link becomes a condition
 * object spawned under this object, and the shared curve line is told where they all sit. Only the
 * first AddLink fixes the target node and the line's endpoints; later calls just add conditions.
 * DeleteCondition removes one, refreshes the line and destroys it. GetConditions returns the live
 * list itself, so callers see later additions and removals.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CurveScript : MonoBehaviour {
	public NodeScript fromNode;
	public CurveLineScript curveLine;
	private NodeScript nextNode;
	private List<GameObject> conditions = new List<GameObject> ();

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// nextNode is set only while the list is empty, so a later call with a different node keeps
	/// the first target. Every new condition starts with wait times of 1 and type -1.
	/// </summary>
	public ConditionScript AddLink(NodeScript node , int conditionId){
		if (GetConditions ().Count == 0) {
			nextNode = node;
			curveLine.fromObject = fromNode.baseSprite.transform;
			curveLine.toObject = node.baseSprite.transform;
		}
		GameObject condition = Util.loadPrefabTranfrom("prefabs/ConditionObject", this.gameObject);
		Vector3 pos = condition.transform.localPosition;
		// z is forced to -129 so each condition sits at the same depth whatever the prefab's own
		// local z.
		pos.z = -129f;
		condition.transform.localPosition = pos;
		condition.transform.localScale = Vector3.one;
		conditions.Add (condition);
		//condition setData
		ConditionScript conditionScript = condition.GetComponent<ConditionScript> ();
		var iniConditionData = new ConditionData{
			id = conditionId,
			waitTime = 1,
			secondWaitTime = 1,
			type = -1
		};
		conditionScript.SetConditionData (iniConditionData);
		conditionScript.SetFromNode (fromNode);
		curveLine.SetConditionTranform (conditions);
		return conditionScript;
	}

	public List<GameObject> GetConditions(){
		return this.conditions;
	}

	public List<ConditionScript> GetAllConditionScripts(){
		var ret = new List<ConditionScript> ();
		foreach (GameObject c in GetConditions()) {
			ret.Add (c.GetComponent<ConditionScript> ());
		}	
		return ret;
	}
		
	public bool ContainNextNode(NodeScript node){
		// Compares node ids rather than references. AddLink must have run at least once first,
		// because nextNode is only assigned there.
		if (nextNode.GetNodeData ().id == node.GetNodeData ().id) {
			return true;
		} else {
			return false;
		}
	}

	public void SetLockPostion(bool lockPosition){
		curveLine.SetLockPostion (lockPosition);
	}

	public void DeleteCondition(GameObject condition){
		conditions.Remove (condition);
		// The line is given the shortened list before Destroy, so it no longer holds the removed
		// condition.
		curveLine.SetConditionTranform (conditions);
		Destroy (condition);
	}

	public NodeScript GetNextNode(){
		return nextNode;
	}


}
