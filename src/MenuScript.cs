/*
 * Sets the five mode labels in Chinese or English and highlights the selected mode by swapping
 * sprites. Mode 0 is highlighted at start, and later changes are ignored while the car is
 * disconnected.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuScript : MonoBehaviour {

	public Image[] bgImages;
	public Text[] bgTexts;

	// Use this for initialization
	void Start () {
		if (Util.isChinese ()) {
			bgTexts [0].text = StringCN.noraml_str;
			bgTexts [1].text = StringCN.findLine_str;
			bgTexts [2].text = StringCN.walking_str;
			bgTexts [3].text = StringCN.path_str;
			bgTexts [4].text = StringCN.guide_str;
		} else {
			bgTexts [0].text = StringEN.noraml_str;
			bgTexts [1].text = StringEN.findLine_str;
			bgTexts [2].text = StringEN.walking_str;
			bgTexts [3].text = StringEN.path_str;
			bgTexts [4].text = StringEN.guide_str;
		}

		UpdateUI (0);
	}

	public void setUIMode(int value){
		if (!BlueToothController.isConnected) {
			return;
		}

		UpdateUI (value);
	}

	/// <summary>
	/// Loads the "_2" sprite for all five buttons, then the "_1" sprite for the chosen one. For
	/// example, a value of 3 loads "Images/ControlScene/remote1_13_1". The value must be 0 to 4 to
	/// index bgImages.
	/// </summary>
	private void UpdateUI(int value){
		for (int i = 0; i < 5; i++) {
			bgImages [i].sprite = Resources.Load ("Images/ControlScene/remote1_1" + i + "_2", typeof(Sprite)) as Sprite;
		}
		bgImages [value].sprite = Resources.Load ("Images/ControlScene/remote1_1" + value + "_1", typeof(Sprite)) as Sprite;

	}

}
