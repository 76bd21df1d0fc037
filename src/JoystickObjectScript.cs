/*
 * Turns joystick drags or phone tilt into two speed values and sends them to the car over
 * Bluetooth. Move stores new speeds only when the input has moved far enough from the last stored
 * vector. Update resends the current speeds about every 0.1 seconds while sendData is set.
 * StopMove clears that state and stops the car, and ResetData clears the speeds without sending
 * anything. setMode chooses between the on-screen joystick and the tilt control, and tilt needs a
 * connection.
 */
using UnityEngine;
using UnityEngine.UI;

public class JoystickObjectScript : MonoBehaviour {

	public Image rockerImage;
	public Image kinectImage;
	public GameObject joystick;

	public Image gravityImage;
	public Image bgImage;
	private bool isGravityMode;

	private Sprite rockerOn;
	private Sprite kinectOff;
	private Sprite rockerOff;
	private Sprite kinectOn;

	private Sprite controlBgSprite;
	private Sprite gravityBgSprite;
	private Sprite gravityDownSprite;
	private Sprite gravityUpSprite;
	private Sprite controlDownSprite;
	private Sprite controlUpSprite;

	/// <summary>
	/// The last input vector that produced new speeds. Move compares each new input against it to
	/// filter out small jitter.
	/// </summary>
	Vector2 mPreVector = Vector2.zero;
	Vector2 mNextVector = Vector2.zero;

	/// <summary>
	/// Set by every connected Move and cleared by ResetData and StopMove. While it is set, Update
	/// keeps resending speed1 and speed2.
	/// </summary>
	private bool sendData;
	int speed1 = 0;
	int speed2 = 0;

	private float mSecond = 0;

	// Use this for initialization
	void Start () {
		rockerOn = Resources.Load ("Images/ControlScene/rocker_on@3x", typeof(Sprite)) as Sprite;
		kinectOff = Resources.Load ("Images/ControlScene/kinect_off@3x", typeof(Sprite)) as Sprite;
		rockerOff = Resources.Load ("Images/ControlScene/rocker_off@3x", typeof(Sprite)) as Sprite;
		kinectOn = Resources.Load ("Images/ControlScene/kinect_on@3x", typeof(Sprite)) as Sprite;
		controlBgSprite = Resources.Load ("Images/ControlScene/remote1_9_4", typeof(Sprite)) as Sprite;
		gravityBgSprite = Resources.Load ("Images/ControlScene/remote1_9_9", typeof(Sprite)) as Sprite;
		gravityDownSprite = Resources.Load ("Images/ControlScene/remote1_9_11", typeof(Sprite)) as Sprite;
		gravityUpSprite = Resources.Load ("Images/ControlScene/remote1_9_10", typeof(Sprite)) as Sprite;
		controlDownSprite = Resources.Load ("Images/ControlScene/remote1_9_6", typeof(Sprite)) as Sprite;
		controlUpSprite = Resources.Load ("Images/ControlScene/remote1_9_5", typeof(Sprite)) as Sprite;

		setMode (0);
	}

	// Update is called once per frame
	void Update () {

		// Tilt is clamped to ±0.5 and doubled into the joystick range of ±1. For example, x = 0.3
		// gives 0.6, and x = 0.8 is clamped to 0.5, which gives 1.0.
		if (isGravityMode) {
			Move (Mathf.Clamp (Input.acceleration.x, -0.5f, 0.5f) * 2, Mathf.Clamp (Input.acceleration.y, -0.5f, 0.5f) * 2);
		}

		if (sendData) {
			mSecond += Time.deltaTime;
			// The time since the last send builds up until it passes 0.1 seconds, then resets, so
			// commands go out about ten times a second rather than every frame.
			if (mSecond > 0.1f) {
				Debug.Log ("send");
				mSecond = 0;
				BlueToothController.Move (speed1, speed2);
			}
		}
	}

	public void ResetData(){
		speed1 = 0;
		speed2 = 0;
		sendData = false;
	}

	/// <summary>
	/// Mode 0 shows the joystick and does not need a connection. Any other mode opens the connect
	/// flow if disconnected and leaves the current UI unchanged.
	/// </summary>
	public void setMode(int mode){
		if (mode == 0) {
			rockerImage.sprite = rockerOn;
			kinectImage.sprite = kinectOff;
			joystick.SetActive (true);
			gravityImage.gameObject.SetActive (false);

			bgImage.sprite = controlBgSprite;
		} else {
			if (!BlueToothController.isConnected) {
				BlueToothController.GotoConnect ();
				return;
			}
			rockerImage.sprite = rockerOff;
			kinectImage.sprite = kinectOn;
			joystick.SetActive (false);
			gravityImage.gameObject.SetActive (true);

			bgImage.sprite = gravityBgSprite;
		}
	}

	public void OnJoystickMove(Vector2 vector2){
		Move (vector2.x, vector2.y);
	}

	private void Move(float x, float y){
		if (!BlueToothController.isConnected) {
			return;
		}

		sendData = true;
		mNextVector.x = x;
		mNextVector.y = y;
		
		// Speeds change only when the input moves more than 0.1 from mPreVector. For example,
		// (0.5, 0.2) gives speeds 50 and 20, and a later (0.55, 0.2) is only 0.05 away, so it
		// keeps those speeds.
		if (Vector2.Distance (mPreVector, mNextVector) > 0.1f) {
			mPreVector.x = x;
			mPreVector.y = y;

			speed1 = (int)(x * 100);
			speed2 = (int)(y * 100);
		}
	}

	public void OnGarvityTouchDown(){
		isGravityMode = true;

		gravityImage.sprite = gravityDownSprite;
	}

	public void StopMove(){
		sendData = false;
		speed1 = 0;
		speed2 = 0;
		gravityImage.sprite = gravityUpSprite;
		// Resetting the reference to zero means the next Move is measured from the origin. Without
		// this, a new drag close to the last stored input could send no new speeds.
		mPreVector = Vector2.zero;
		isGravityMode = false;
		BlueToothController.Stop ();
	}

	public void OnControlDown(){
		if (!BlueToothController.isConnected) {
			BlueToothController.GotoConnect ();
			return;
		}

		Image image = joystick.GetComponent<Image> ();
		image.sprite = controlDownSprite;
	}

	public void OnControlUp(){
		Image image = joystick.GetComponent<Image> ();
		image.sprite = controlUpSprite;
	}
}
