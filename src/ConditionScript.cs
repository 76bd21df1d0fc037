/*
 * Holds a condition's data and the node it leaves from, both set from outside.
 */
using UnityEngine;

public class ConditionScript : MonoBehaviour {

	public ConditionData conditionData;
	public NodeScript fromNode;

	public void SetConditionData(ConditionData data){
		conditionData = data;
	}

	public void SetFromNode(NodeScript node){
		fromNode = node;
	}
}
