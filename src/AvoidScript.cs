/*
 * Shows an on/off toggle on a button image and an indicator image, loading both sprites from
 * Resources each time ToggleAvoid flips the state. Start sets the same sprites as the off branch,
 * so the widget begins off.
 */
using UnityEngine;
using UnityEngine.UI;

public class AvoidScript : MonoBehaviour {

    public Image button;
    public Image light;

    bool active;

	// Use this for initialization
	void Start () {
        button.sprite = Resources.Load("Images/ControlScene/remote1_5_2", typeof(Sprite)) as Sprite;
        light.sprite = Resources.Load("Images/ControlScene/remote1_5_3s", typeof(Sprite)) as Sprite;
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ToggleAvoid() {
        // Taps while disconnected are ignored, so active and both sprites stay as they were.
        if (!BlueToothController.isConnected) {
            return;
        }

        active = !active;
        if (active) {
            button.sprite = Resources.Load("Images/ControlScene/remote1_5_1", typeof(Sprite)) as Sprite;
            light.sprite = Resources.Load("Images/ControlScene/remote1_5_3", typeof(Sprite)) as Sprite;
        } else {
            button.sprite = Resources.Load("Images/ControlScene/remote1_5_2", typeof(Sprite)) as Sprite;
            light.sprite = Resources.Load("Images/ControlScene/remote1_5_3s", typeof(Sprite)) as Sprite;
        }
    }
}
