/*
 * Shows one of eleven sound icons in a cell. The cell index is wrapped into the range 0 to 10, and
 * the sprite is loaded once per index and then cached. A tap sends that sound over Bluetooth,
 * tells the parent SoundContentContainer, and records the index as current so only the current
 * cell shows its light.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class SoundItem : MonoBehaviour {

	private int mIndex;
	private Image image;
	private Sprite[] sprites;
	public Image light;
	private SoundContentContainer container;

	/// <summary>
	/// Wraps any index into 0 to 10. For example, 25 gives 3, -3 gives 11 - 3 = 8, and -11 gives
	/// 11, which the check below turns into 0.
	/// </summary>
	private void ScrollCellIndex(int idx){
		if (idx >= 0) {
			mIndex = (idx) % 11;
		} else {
			mIndex = 11 - Mathf.Abs (idx % 11);
			if (mIndex == 11) {
				mIndex = 0;
			}
		}

		if (image == null) {
			image = this.gameObject.GetComponent<Image> ();
		}
		if (sprites == null) {
			sprites = new Sprite[11];
		}
		if (sprites [mIndex] == null) {
			sprites [mIndex] = Resources.Load ("Images/ControlScene/state2_"+(mIndex + 1), typeof(Sprite)) as Sprite;
			// The container is fetched only when a sprite is loaded for the first time. The check
			// below it relies on this having happened.
			container = this.transform.parent.gameObject.GetComponent<SoundContentContainer> ();
		} 

		image.sprite = sprites[mIndex];


		if (mIndex == container.currentIndex) {
			light.gameObject.SetActive (true);
		} else {
			light.gameObject.SetActive (false);
		}
	}

	public void OnItemClick(){

		if (!BlueToothController.isConnected) {
			BlueToothController.GotoConnect ();
			return;
		}

		BlueToothController.SetSound (mIndex);
		// container.OnClick runs before currentIndex is replaced, so it can still see the
		// previously selected index.
		container.OnClick ();
		container.currentIndex = mIndex;
		light.gameObject.SetActive (true);
	}

	public void UnSelect(){
		light.gameObject.SetActive (false);
	}
}
