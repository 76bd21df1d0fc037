/*
 * Runs a paged guide panel that the user swipes horizontally. While dragging, the panel follows
 * the pointer and picks the next or previous page from the drag direction. On release, it snaps to
 * that page's fixed x offset and marks the matching indicator. Pages run from 0 to 5.
 */
using UnityEngine;
using UnityEngine.UI;

public class NormalGuidePanel : MonoBehaviour {

	public RectTransform mPanel;
	public Image[] image;
	public Sprite lightSprite;
	public Sprite darkSprite;
	private Vector3 downPostion;
	private Vector3 prePostion;
	private int preIndex;
	public int index;

	// Use this for initialization
	void Start () {
		Reset ();
	}

	// Update is called once per frame
	void Update () {
		
	}

	public void Reset(){
		preIndex = 0;
		index = 0;
		SetIndex (0);
	}

	public void OnBeginDrag(){
		downPostion = Input.mousePosition;
		prePostion = mPanel.anchoredPosition;
		preIndex = index;
	}

	/// <summary>
	/// The page moves one step from the page where the drag began, whatever the distance. For
	/// example, from page 2 a left drag (negative distance) chooses 3 and a right drag chooses 1,
	/// clamped to 0 to 5.
	/// </summary>
	public void OnDrag(){

		float distance = Input.mousePosition.x - downPostion.x;
		Vector3 postion = mPanel.anchoredPosition;
		postion.x = prePostion.x + distance;

		if (distance < 0) {
			index = preIndex + 1;
		} else {
			index = preIndex - 1;
		}
		if (index <= 0) {
			index = 0;
		} else if (index >= 5) {
			index = 5;
		}

		mPanel.anchoredPosition = postion;
	}

	public void OnEndDrag(){
		preIndex = index;
		SetIndex (index);
	}

	/// <summary>
	/// Snaps to a fixed offset per page, then lights every indicator and darks the current one. The
	/// index must be below image.Length.
	/// </summary>
	private void SetIndex(int index){
		Vector3 postion = mPanel.anchoredPosition;
		if (index == 0) {
			postion.x = 0;
		} else if (index == 1) {
			postion.x = -894f;
		} else if (index == 2) {
			postion.x = -1784.5f;
		} else if (index == 3) {
			postion.x = -2676f;
		} else if (index == 4) {
			postion.x = -3570f;
		} else if (index == 5) {
			postion.x = -4464f;
		}
		mPanel.anchoredPosition = postion;


		for (int i = 0; i < image.Length; i++) {
			image [i].sprite = lightSprite;
		}
		image [index].sprite = darkSprite;
	}
}
