/*
 * Runs the vertical speed slider. Start places the handle at ConfigScript.DefaultSpeed. Drag
 * follows the pointer only inside the background's height. UpdateSpeed turns the handle height
 * into a speed, sends a scaled value over Bluetooth and turns the needle.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpeedScript : MonoBehaviour {

	public Image mBgImage;
	public Image mDragmage;
	public Canvas canvas;
	public Image mNiddleImage;

	private Vector2 anchoredPosition;
	private Vector3 rotateVector = Vector3.zero;

	// Use this for initialization
	void Start () {
		anchoredPosition = mDragmage.rectTransform.anchoredPosition;
		Vector3 v3 = mDragmage.transform.localPosition;
		// Handle y is measured from the background's centre. For example, with height 400,
		// DefaultSpeed 50 and MaxSpeed 100, y = 200 - 200 = 0, which is the middle.
		v3.y = ConfigScript.DefaultSpeed * mBgImage.rectTransform.rect.height / ConfigScript.MaxSpeed - mBgImage.rectTransform.rect.height / 2;
		mDragmage.transform.localPosition = v3;
		UpdateSpeed ();
	}

	// Update is called once per frame
	void Update () {
		
	}

	public void Drag(){
		Vector2 anchoredPosition;
		RectTransformUtility.ScreenPointToLocalPointInRectangle(mBgImage.transform as RectTransform, Input.mousePosition, canvas.worldCamera, out anchoredPosition);

		// A point outside half the height above or below the centre is ignored, so the handle
		// stays where it was. The speed is still resent below.
		if (anchoredPosition.y <= mBgImage.rectTransform.sizeDelta.y / 2) {
			if (anchoredPosition.y >= -mBgImage.rectTransform.sizeDelta.y / 2) {
				this.anchoredPosition.y = anchoredPosition.y;
				mDragmage.rectTransform.anchoredPosition = this.anchoredPosition;
			}
		}

		UpdateSpeed ();

	}

	/// <summary>
	/// The handle height becomes a fraction of MaxSpeed. For example, with y 100, height 400 and
	/// MaxSpeed 100, the height is 300, the speed 75, the value sent 80 and the needle angle -45.
	/// </summary>
	private void UpdateSpeed(){
		float currentHeight = mDragmage.rectTransform.localPosition.y + mBgImage.rectTransform.rect.height / 2;
		float totalHeight = mBgImage.rectTransform.rect.height;
		int speed = (int)(currentHeight / totalHeight * ConfigScript.MaxSpeed);

		// Maps speed into a range starting at 20. With MaxSpeed 100, a speed of 0 sends 20 and a
		// speed of 100 sends 100.
		int actualSpeed = (int) (speed * 0.8f + 20);

		BlueToothController.SetSpeed (actualSpeed);
		rotateVector.z = 90 - ((float)speed / ConfigScript.MaxSpeed * 180);
		mNiddleImage.rectTransform.localEulerAngles = rotateVector;
	}

}
