/*
 * A delete button that calls DeleteAll only on a second click made within about two seconds. The
 * first click shows a tip and starts a timer, the second clears everything, and Update cancels the
 * pending state once the timer passes two seconds. Hovering enlarges the button and swaps its
 * sprite.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class DeleteScript : MonoBehaviour {
	public ProgramController controller;
	private bool isClickFirst = false;
	public Text text;
	public GameObject tipBg;
	public Sprite normalSprite;
	public Sprite openSprite;
	private float mSecond;
	private bool counting;

	// Use this for initialization
	void Start () {
		if (Util.isChinese ()) {
			text.text = "再次点击可删除全部";
		} else {
			text.text = "Click again to delete all";
		}
	}
	
	public void OnPointerEnter(){
		gameObject.transform.localScale = Vector3.one * 1.2f;
		GetComponent <Button>().image.sprite = openSprite;
	}

	public void OnPointerExit(){
		gameObject.transform.localScale = Vector3.one;
		GetComponent <Button>().image.sprite = normalSprite;
	}

	public void OnClick(){
		//点击两次删除全部
		if (isClickFirst) {
			isClickFirst = false;
			controller.DeleteAll ();
			tipBg.SetActive (false);
			counting = false;
		} else {
			isClickFirst = true;
			tipBg.SetActive (true);
			mSecond = 0;
			counting = true;
		}
	}

	// Update is called once per frame
	void Update () {
		if (counting) {
			mSecond += Time.deltaTime;	
			// mSecond sums frame times, so the window closes on the first frame past two seconds.
			// After that, the next click counts as a first click again.
			if (mSecond > 2) {
				isClickFirst = false;
				counting = false;
				tipBg.SetActive (false);
			}
		}
	}
}
