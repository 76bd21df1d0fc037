/*
 * Edits the left and right speeds of a move node with two arc dials. setData copies the speeds out
 * of the node's MoveData and maps them to dial angles. It also hooks listeners that map angles
 * back and refresh a center picture chosen from the signs and order of the two speeds. dosure
 * writes the speeds into moveData, hides the dialog and calls the confirm callback, then the
 * dismiss callback; OnClose only hides and dismisses. setData must run before either, since both
 * use the callbacks it stores.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class FreeDialog : MonoBehaviour{
	public Text title;
	public Text text1;
	public Text text2;
	public Text text3;
	public Text text4;
	public Text text5;
	public Text text6;
	public Text text7;
	public Text text8;
	public Text text9;
	public Text text10;
	public Text text11;
	public Text text12;
	public ArcView leftView;
	public ArcView rightView;
	public Image centerImage;
	public Sprite[] centerSptite;
	private NodeData nodeData;
	private MoveData moveData;
	private int mLeftSpeed;
	private int mRightSpeed;
	private Action<int, MoveData> sureAction;
	private Action dismissAction;
	private float mWidth;
	private float mHeight;

	// Use this for initialization
	void Start (){
		mWidth = gameObject.GetComponent<RectTransform>().sizeDelta.x;
		mHeight = gameObject.GetComponent<RectTransform>().sizeDelta.y;
		if (Util.isChinese()) {
			this.text1.text = StringCN.program_dialog_str2;
			this.text2.text = StringCN.program_dialog_str2;
			this.text3.text = StringCN.program_dialog_str5;
			this.text4.text = StringCN.program_dialog_str4;
			this.text5.text = StringCN.program_dialog_str3;
			this.text6.text = StringCN.program_dialog_str4;
			this.text7.text = StringCN.program_dialog_str5;
			this.text8.text = StringCN.program_dialog_str5;
			this.text9.text = StringCN.program_dialog_str4;
			this.text10.text = StringCN.program_dialog_str3;
			this.text11.text = StringCN.program_dialog_str4;
			this.text12.text = StringCN.program_dialog_str5;
			this.title.text = StringCN.dialog_str104;
		} else {
			this.text1.text = StringEN.program_dialog_str2;
			this.text2.text = StringEN.program_dialog_str2;
			this.text3.text = StringEN.program_dialog_str5;
			this.text4.text = StringEN.program_dialog_str4;
			this.text5.text = StringEN.program_dialog_str3;
			this.text6.text = StringEN.program_dialog_str4;
			this.text7.text = StringEN.program_dialog_str5;
			this.text8.text = StringEN.program_dialog_str5;
			this.text9.text = StringEN.program_dialog_str4;
			this.text10.text = StringEN.program_dialog_str3;
			this.text11.text = StringEN.program_dialog_str4;
			this.text12.text = StringEN.program_dialog_str5;
			this.title.text = StringEN.dialog_str104;
		}
	}

	public void setData(NodeData nodeData,Action<int,MoveData> action, Action dismissAction){
		this.sureAction = action;
		this.dismissAction = dismissAction;
		this.nodeData = nodeData;
		moveData =  (MoveData)nodeData.data;
		this.mLeftSpeed = moveData.leftSpeed;
		this.mRightSpeed = moveData.rightSpeed;
		// Left speeds from -100 to 100 map to 0 to 180 degrees: -100 gives 0, 0 gives 90 and 100
		// gives 180. Integer division truncates, so 33 gives 119.
		leftView.setAngle ((mLeftSpeed + 100) * 180 / 200);
		leftView.setAngleChangeListener ((angle) => {
			// This is the inverse of the left mapping: 90 degrees gives 0 and 180 gives 100.
			// Truncation means a round trip can drift, e.g. 33 becomes 119 degrees and then 32.
			mLeftSpeed = angle * 200/180 - 100;
			UpdateCenter();
		});
		// The right dial runs the other way: 100 maps to 0 degrees, 0 to 90 and -100 to 180.
		rightView.setAngle ((mRightSpeed - 100) * 180 / -200);
		rightView.setAngleChangeListener ((angle) => {
			// This is the inverse of the right mapping: 0 degrees gives 100 and 180 gives -100.
			mRightSpeed = angle * -200/180 + 100;
			UpdateCenter();
		});
		// Called once here so the picture matches the loaded speeds before any dial moves.
		UpdateCenter ();
	}

	/// <summary>
	/// Picks one of nine sprites, indices 0 to 8, so centerSptite needs at least nine entries. Both
	/// zero gives 0, equal positive speeds give 1 and equal negative speeds give 2. For example,
	/// left 50 with right -20 gives 4, and left -50 with right -20 gives 8.
	/// </summary>
	private void UpdateCenter(){
		if (mLeftSpeed > 0) {
			if (mRightSpeed > 0) {
				if (mRightSpeed == mLeftSpeed) {
					centerImage.sprite = centerSptite [1];
				} else if (mRightSpeed > mLeftSpeed) {
					centerImage.sprite = centerSptite [6];
				} else {
					centerImage.sprite = centerSptite [3];
				}
			} else {
				centerImage.sprite = centerSptite [4];
			}
		} else if (mLeftSpeed == 0) {
			if (mRightSpeed == 0) {
				centerImage.sprite = centerSptite [0];
			} else {
				if (mRightSpeed > 0) {
					centerImage.sprite = centerSptite [6];	
				} else {
					centerImage.sprite = centerSptite [7];
				}
			}
		} else {
			if (mRightSpeed > 0) {
				centerImage.sprite = centerSptite [5];

			} else {
				if (mRightSpeed > mLeftSpeed) {
					centerImage.sprite = centerSptite [8];
				} else {
					if (mRightSpeed == mLeftSpeed) {
						centerImage.sprite = centerSptite [2];
					} else {
						centerImage.sprite = centerSptite [7];
					}
				}
			}
		}
	}

	public  void dosure(){
		moveData.leftSpeed = this.mLeftSpeed;
		moveData.rightSpeed = this.mRightSpeed;
		Debug.Log (moveData.leftSpeed + "|" + moveData.rightSpeed);
		// The dialog is hidden before the callbacks run, and sureAction gets the node id with the
		// edited data before dismissAction fires.
		gameObject.SetActive (false);
		sureAction (nodeData .id , moveData);
		this.dismissAction ();
	}



	public void OnClose(){
		gameObject.SetActive (false);
		this.dismissAction ();
	}
}
