/*
 * Spreads the given condition objects evenly between fromObject and toObject, keeping each one's
 * own z, and redoes this every frame unless locked.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 连线：条件沿线均匀排列，未锁定时每帧跟随两端
/// </summary>
public class CurveLineScript : MonoBehaviour {

	public Transform fromObject;
	public Transform toObject;
	private List<GameObject> conditions = new List<GameObject> ();
	private bool lockPosition;

	void Update () {
		if (!lockPosition) {
			UpdateConditions ();
		}
	}

	public void SetConditionTranform(List<GameObject> conditions){
		this.conditions = conditions;
		UpdateConditions ();
	}

	public void SetLockPostion(bool lockPosition){
		this.lockPosition = lockPosition;
	}

	private void UpdateConditions(){
		// Without both ends set, nothing is moved.
		if (fromObject == null || toObject == null) {
			return;
		}
		Vector3 from = fromObject.position;
		Vector3 to = toObject.position;
		for (int i = 0; i < conditions.Count; i++) {
			// With 3 conditions t is 0.25, 0.5 and 0.75, so none sits on either end.
			float t = (i + 1f) / (conditions.Count + 1);
			Vector3 pos = from + (to - from) * t;
			pos.z = conditions [i].transform.position.z;
			conditions [i].transform.position = pos;
		}
	}
}
