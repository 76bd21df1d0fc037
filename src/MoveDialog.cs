/*
 * Edits the time and speed of a move node, with a circular dial for time and an arc dial for
 * speed. setData copies both values from the node's MoveData, picks the title from the node index,
 * sets the dials' starting angles and installs listeners that convert angles back. The time
 * listener also updates the time label live. dosure writes both values into moveData, hides the
 * dialog and calls the confirm callback, then the dismiss callback; OnClose only hides and
 * dismisses.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MoveDialog : MonoBehaviour{
	public Text mTv_title;
	public Text mTv_time;
	public CircleView mCircleview;
	public ArcView mArcview;
	public Text text1;
	public Text text2;
	public Text text3;
	public Text text4;
	public Text text5;
	private NodeData nodeData;
	private MoveData moveData;
	private int time;
	private int speed;
	private Action<int, MoveData> sureAction;
	private Action dismissAction;
	// Use this for initialization
	void Start () {
		if (Util.isChinese ()) {
			this.text1.text = StringCN.program_dialog_str1;
			this.text2.text = StringCN.program_dialog_str2;
			this.text3.text = StringCN.program_dialog_str3;
			this.text4.text = StringCN.program_dialog_str4;
			this.text5.text = StringCN.program_dialog_str5;
		} else {
			this.text1.text = StringEN.program_dialog_str1;
			this.text2.text = StringEN.program_dialog_str2;
			this.text3.text = StringEN.program_dialog_str3;
			this.text4.text = StringEN.program_dialog_str4;
			this.text5.text = StringEN.program_dialog_str5;
		}
	}

	public  void dosure(){
		moveData.time = time;
		moveData.speed = speed;
		gameObject.SetActive (false);
		sureAction (nodeData .id , moveData);
		this.dismissAction ();
	}
		
	public void OnClose(){
		gameObject.SetActive (false);
		this.dismissAction ();
	}

	public void setData(NodeData nodeData,Action<int,MoveData> action, Action dismissAction){
		this.sureAction = action;
		this.dismissAction = dismissAction;
		this.nodeData = nodeData;
		moveData =  (MoveData)nodeData.data;
		time = moveData.time;
		speed = moveData.speed;
		mTv_time.text = time + "’’";
		// Index 0 gets the first title and every other index gets the second.
		if(nodeData.index == 0){
			if (Util.isChinese ()) {
				mTv_title.text = StringCN.dialog_title1;
			} else {
				mTv_title.text = StringEN.dialog_title1;
			}
		}else{
			if (Util.isChinese ()) {
				mTv_title.text = StringCN.dialog_title2;
			} else {
				mTv_title.text = StringEN.dialog_title2;
			}
		}
		// A full turn stands for 60 seconds and a half arc for speed 100. Time 15 gives 90 degrees
		// and speed 50 also gives 90 degrees, with integer arithmetic truncating any remainder.
		mCircleview.setAngle(360 * time / 60);
		mArcview.setAngle(180 * speed / 100);
		mCircleview.setAngleChangeListener ((angle) => {
			// Converts back to seconds, e.g. 90 degrees gives 15. Util.toBit is applied to the
			// float before the cast to int.
			time = (int)Util.toBit(angle / 360.0f * 60);
			mTv_time.text = time + "’’";});
		mArcview.setAngleChangeListener ((angle) => {
			speed = (int)Util.toBit(angle / 180.0f * 100);
		});

	}
}
