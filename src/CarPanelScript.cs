/*
 * Copies four light states from BlueToothController onto four images every frame. Start loads a
 * lit and a dark sprite for each side once. Update then picks one sprite per image, with Image1
 * and Image2 using the left pair and Image3 and Image4 the right pair. SetLightVisible shows or
 * hides all four images together.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarPanelScript : MonoBehaviour {

    public Image Image1;
    public Image Image2;
    public Image Image3;
    public Image Image4;

    private Sprite leftLightSprite;
    private Sprite leftDarkSprite;
    private Sprite rightLightSprite;
    private Sprite rightDarkSprite;

    // Use this for initialization
    void Start () {
        leftLightSprite = Resources.Load("Images/ControlScene/remote1_7_1", typeof(Sprite)) as Sprite;
        leftDarkSprite = Resources.Load("Images/ControlScene/remote1_7_2", typeof(Sprite)) as Sprite;
        rightLightSprite = Resources.Load("Images/ControlScene/remote1_8_1", typeof(Sprite)) as Sprite;
        rightDarkSprite = Resources.Load("Images/ControlScene/remote1_8_2", typeof(Sprite)) as Sprite;
    }
	
	// Update is called once per frame
	void Update () {
		// Only the values 0 and 1 are handled. Any other value leaves that image's current sprite
		// in place, and each of the four checks below works the same way.
		if (BlueToothController.light1 == 0) {
            Image1.sprite = leftDarkSprite;
        } else if (BlueToothController.light1 == 1) {
            Image1.sprite = leftLightSprite;
        }

        if (BlueToothController.light2 == 0) {
            Image2.sprite = leftDarkSprite;
        } else if (BlueToothController.light2 == 1) {
            Image2.sprite = leftLightSprite;
        }

        if (BlueToothController.light3 == 0) {
            Image3.sprite = rightDarkSprite;
        } else if (BlueToothController.light3 == 1) {
            Image3.sprite = rightLightSprite;
        }

        if (BlueToothController.light4 == 0) {
            Image4.sprite = rightDarkSprite;
        } else if (BlueToothController.light4 == 1) {
            Image4.sprite = rightLightSprite;
        }
    }

    /// <summary>
    /// Hiding or showing works by activating the images' GameObjects, so all four always share one
    /// visibility.
    /// </summary>
    public void SetLightVisible(bool visible) {
        Image1.gameObject.SetActive(visible);
        Image2.gameObject.SetActive(visible);
        Image3.gameObject.SetActive(visible);
        Image4.gameObject.SetActive(visible);
    }
}
