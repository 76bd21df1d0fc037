/*
 * Tests drive the robot remote's scripts through the stub engine and compare the native commands
 * each action produces. Each test lays out only the objects it needs with the SceneTest helpers
 * Make and Fill, then runs frames with Engine.Frame or Engine.Frames. TakeCalls returns the calls
 * made since the previous TakeCalls as strings such as "setMode(3)", so a bare TakeCalls()
 * discards calls before the next check. Connect turns the robot link on: before it, setting a
 * mode, toggling avoid, firing, moving and changing the face produce only "startBLE(startBLE)",
 * and after it they carry their arguments. Robot state such as the lights, barrier flags and
 * distance is read from static fields of BlueToothController.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ControlTests : SceneTest
{
	/// <summary>
	/// Lays out the remote screen: the audio manager, the controller, and a Canvas raycaster whose
	/// child images are the five buttons. Make's numbers give each button an 80 by 80 image at x =
	/// i * 100, y = 0, so Back is centred at 0, Help at 100, Fire at 200, FindLine at 300 and Path
	/// at 400. The guide panel gets a normal guide for each language.
	/// </summary>
	private static ControlSceneController LayControlScene()
	{
		LayAudioManager();
		var control = Make<ControlSceneController>("ControlSceneController");
		control.graphicRaycaster = Make<GraphicRaycaster>("Canvas");
		string[] buttons = { "BackButton", "HelpButton", "FireButton", "FindLineButton", "PathButton" };
		for (int i = 0; i < buttons.Length; i++) Make<Image>(buttons[i], control.graphicRaycaster.gameObject, i * 100, 0, 80, 80);
		Fill(control);
		Fill(control.mMenuScript, 5);
		Fill(control.mCarPanelScript);
		Fill(control.jObject);
		ControlGuidePanel guide = Fill(control.guidePanel);
		Fill(guide.NormalPanelEN.AddComponent<NormalGuidePanel>(), 6);
		Fill(guide.NormalPanelCN.AddComponent<NormalGuidePanel>(), 6);
		return control;
	}

	[Fact]
	public void RemoteControlScreenSendsCommandsAndShowsPanelsPerMode()
	{
		ControlSceneController control = LayControlScene();
		// The first frame sends the start-up calls although Connect has not run yet, and it opens
		// the English guide over the screen.
		Engine.Frame();
		Assert.Equal(new[] { "changeFace(0)", "setMode(0)", "customOrbit(1)", "setAvoid(0)" }, TakeCalls());
		Assert.True(control.guidePanel.NormalPanelEN.activeSelf);
		Assert.False(control.guidePanel.NormalPanelCN.activeSelf);
		control.guidePanel.Dismiss();

		// While disconnected, each of these three commands only asks for a connection, giving one
		// startBLE per command.
		control.setMode(3);
		control.ToggleAvoid();
		control.OnFire();
		Assert.Equal(Enumerable.Repeat("startBLE(startBLE)", 3), TakeCalls());

		// After Connect, entering mode 3 stops the car first and then sends customOrbit 1, 0 and
		// 1. The cover panel hides the driving, avoid and distance panels, and the mode-3 guide
		// opens; its Dismiss sends one more customOrbit(0).
		Connect();
		control.setMode(3);
		Assert.Equal(new[] { "stopMove(stopMove)", "setMode(3)", "customOrbit(1)", "customOrbit(0)", "customOrbit(1)" }, TakeCalls());
		Assert.True(control.mCoverPanel.activeSelf);
		Assert.False(control.mCarPanel.activeSelf || control.mAvoidPanel.activeSelf || control.mDistancePanel.activeSelf);
		Assert.True(control.guidePanel.GuijiPanelEN.activeSelf);
		control.guidePanel.Dismiss();
		Assert.Equal(new[] { "customOrbit(0)" }, TakeCalls());

		// Entering mode 3 a second time leaves the guide closed. Its calls are not checked, only
		// discarded.
		control.setMode(3);
		Assert.False(control.guidePanel.gameObject.activeSelf);
		TakeCalls();

		// Avoid toggles on, then off. A tap at (300, 10) falls inside the FindLine image (x 260 to
		// 340, y -40 to 40), which sends setMode(2) and swaps the menu backgrounds of items 0 and
		// 1.
		control.ToggleAvoid();
		control.ToggleAvoid();
		control.OnScreenClick("300:10");
		Assert.Equal(new[] { "setAvoid(1)", "setAvoid(0)", "stopMove(stopMove)", "setMode(2)", "customOrbit(1)", "customOrbit(1)" }, TakeCalls());
		Assert.True(control.mCarPanelScript.Image1.gameObject.activeSelf);
		Assert.Equal("remote1_11_1", control.mMenuScript.bgImages[1].sprite.name);
		Assert.Equal("remote1_10_2", control.mMenuScript.bgImages[0].sprite.name);

		// The distance arrives as a native message on the robot object and shows after the next
		// frame. A reading of 29 is drawn red, while 30 in the distance test below is white.
		GameObject.Find("BlueToothController").SendMessage("SetDistance", "29");
		Engine.Frame();
		Assert.Equal("29cm", control.mDistanceText.text);
		Assert.Equal(Color.red, control.mDistanceText.color);

		// Leaving the screen turns avoid off before the scene-change calls, then ends with
		// customOrbit(1) and setMode(0).
		control.Back();
		Assert.Equal(new[] { "setAvoid(0)", "onDestroyScene()", "onLoadScene(MainScene)", "customOrbit(1)", "setMode(0)" }, TakeCalls());
	}

	[Fact]
	public void ScreenTapPressesOnlyTheButtonUnderIt()
	{
		ControlSceneController control = LayControlScene();
		Engine.Frame();
		Connect();
		TakeCalls();
		// Taps go through the Canvas raycaster. (230.5, -30) lies within 40 of Fire's centre at
		// (200, 0), so Fire is pressed. (900, 900) hits nothing. (150, 0) falls in the 20-pixel
		// gap between Help (60 to 140) and Fire (160 to 240). (100, 0) then hits Help, which opens
		// the guide.
		control.OnScreenClick("230.5:-30");
		control.OnScreenClick("900:900");
		control.OnScreenClick("150:0");
		Assert.Equal(new[] { "fire(Fire)" }, TakeCalls());

		control.OnScreenClick("100:0");
		Assert.True(control.guidePanel.gameObject.activeSelf);
		Assert.Equal(new[] { "customOrbit(1)" }, TakeCalls());
	}

	[Fact]
	public void DistanceTextTurnsRedOnlyUnderTheAvoidDistance()
	{
		// The distance text stays empty while disconnected, even after a reading of 10. Once
		// connected, the stored 10 shows in red without a new reading, and a reading of 30 shows
		// in white.
		ControlSceneController control = LayControlScene();
		Engine.Frame();
		// A fresh component is enough here, because SetDistance's results are read back through
		// static BlueToothController fields.
		var robot = new GameObject("BlueToothController").AddComponent<BlueToothController>();
		robot.SetDistance("10");
		Engine.Frame();
		Assert.Equal("", control.mDistanceText.text);

		Connect();
		Engine.Frame();
		Assert.Equal(Color.red, control.mDistanceText.color);
		robot.SetDistance("30");
		Engine.Frame();
		Assert.Equal("30cm", control.mDistanceText.text);
		Assert.Equal(Color.white, control.mDistanceText.color);
	}

	[Fact]
	public void GuidePagesSwipeBetweenFirstAndSixth()
	{
		// On a guide filled with six pages, seven leftward 200-pixel swipes stop on the last page,
		// index 5. That page's dot gets the dark sprite and page 0's the light one. One rightward
		// swipe moves back one page. After Reset, a rightward swipe stays on page 0 at x 0.
		NormalGuidePanel guide = Fill(Make<NormalGuidePanel>("Guide"), 6);
		Engine.Frame();
		for (int i = 0; i < 7; i++) Swipe(guide, -200);
		Assert.Equal(5, guide.index);
		Assert.Equal(-4464f, guide.mPanel.anchoredPosition.x);
		Assert.Equal(guide.darkSprite, guide.image[5].sprite);
		Assert.Equal(guide.lightSprite, guide.image[0].sprite);

		Swipe(guide, 200);
		Assert.Equal(-3570f, guide.mPanel.anchoredPosition.x);
		guide.Reset();
		Swipe(guide, 200);
		Assert.Equal(0, guide.index);
		Assert.Equal(0f, guide.mPanel.anchoredPosition.x);
	}

	/// <summary>
	/// Moves the pointer from x 500 to 500 + distance between OnBeginDrag and OnDrag, so a negative
	/// distance is a leftward drag, which the test above expects to turn to the next page.
	/// </summary>
	private static void Swipe(NormalGuidePanel guide, float distance)
	{
		Input.mousePosition = new Vector3(500, 0, 0);
		guide.OnBeginDrag();
		Input.mousePosition = new Vector3(500 + distance, 0, 0);
		guide.OnDrag();
		guide.OnEndDrag();
	}
}

public class RobotLinkTests : SceneTest
{
	[Fact]
	public void NativeMessagesSetRobotStateAndCommandsCarryArguments()
	{
		var robot = new GameObject("BlueToothController");
		robot.AddComponent<BlueToothController>();
		// Native messages arrive as strings: "1" sets a flag, "1,0,0,1" sets lights 1 to 4 in
		// order, and a distance of 19 counts as a near barrier.
		robot.SendMessage("SetConnection", "1");
		robot.SendMessage("SetLight", "1,0,0,1");
		robot.SendMessage("SetClickButton", "1");
		robot.SendMessage("SetDistance", "19");
		Assert.True(BlueToothController.isConnected && BlueToothController.clickedButton);
		Assert.Equal(new[] { 1, 0, 0, 1 }, new[] { BlueToothController.light1, BlueToothController.light2, BlueToothController.light3, BlueToothController.light4 });
		Assert.True(BlueToothController.nearBarrier && !BlueToothController.farBarrier && !BlueToothController.noBarrier);

		// Each static command becomes one native call. Move(0, -100) at speed 100 is sent as
		// move(-50,50), the same as the first move in the smoothing test. Led code 3 becomes
		// changeFace(3), while code 11 sends the LedData string. MoveWithoutSpeed passes its
		// values through unchanged.
		BlueToothController.SetSpeed(100);
		BlueToothController.Move(0, -100);
		BlueToothController.Led(3, null);
		BlueToothController.Led(11, new LedData { led = "1,1,0" });
		BlueToothController.Voice(2, 5);
		BlueToothController.Music(1, 4);
		BlueToothController.SetSound(7);
		BlueToothController.MoveWithoutSpeed(-30, 30);
		BlueToothController.CallNormal();
		BlueToothController.Stop();
		Assert.Equal(new[] { "setSpeed(100)", "move(-50,50)", "changeFace(3)", "setLed(1,1,0)", "setVoice(2,5)", "setMusic(1,4)", "setSound(7)", "move(-30,30)", "CallNormal(CallNormal)", "stopMove(stopMove)" }, TakeCalls());

		robot.SendMessage("SetConnection", "0");
		Assert.False(BlueToothController.isConnected);
	}

	[Fact]
	public void DistanceSplitsIntoNearFarAndNone()
	{
		var robot = new GameObject("BlueToothController").AddComponent<BlueToothController>();
		// The bands are near below 20, far from 20 through 89, and none from 90 up; mDistance
		// keeps the last reading.
		robot.SetDistance("20");
		Assert.True(BlueToothController.farBarrier && !BlueToothController.nearBarrier && !BlueToothController.noBarrier);
		robot.SetDistance("89");
		Assert.True(BlueToothController.farBarrier);
		robot.SetDistance("90");
		Assert.True(BlueToothController.noBarrier && !BlueToothController.farBarrier && !BlueToothController.nearBarrier);
		Assert.Equal(90, BlueToothController.mDistance);
	}

	[Fact]
	public void MoveSmoothsJumpsAndTurnsAndScalesBySpeed()
	{
		// The same input (0, -100) gives move(-50,50) first and move(-100,100) when repeated.
		// Adding x = 40 gives move(-120,80). After SetSpeed(50), input (100, -100) gives
		// move(-100,0).
		BlueToothController.SetSpeed(100);
		BlueToothController.Move(0, -100);
		BlueToothController.Move(0, -100);
		BlueToothController.Move(40, -100);
		BlueToothController.SetSpeed(50);
		BlueToothController.Move(100, -100);
		Assert.Equal(new[] { "setSpeed(100)", "move(-50,50)", "move(-100,100)", "move(-120,80)", "setSpeed(50)", "move(-100,0)" }, TakeCalls());
	}

	[Fact]
	public void ModesAreMappedForTheRobot()
	{
		// Robot modes 1 and 2 are swapped on the wire, while 0, 3 and 4 pass unchanged.
		for (int mode = 0; mode <= 4; mode++) BlueToothController.SetMode(mode);
		Assert.Equal(new[] { "setMode(0)", "setMode(2)", "setMode(1)", "setMode(3)", "setMode(4)" }, TakeCalls());
	}

	[Fact]
	public void InTheEditorNothingIsSentAndNativeMessagesAreIgnored()
	{
		// With ConfigScript.isEditor set, no command, connect request or scene call reaches the
		// native side. Native messages change no state, and SetSpeed does not even store the
		// speed.
		ConfigScript.isEditor = true;
		var robot = new GameObject("BlueToothController").AddComponent<BlueToothController>();
		robot.SetConnection("1");
		robot.SetLight("1,1,1,1");
		BlueToothController.SetSpeed(60);
		BlueToothController.Move(10, 10);
		BlueToothController.Led(11, new LedData { led = "1" });
		BlueToothController.SetAvoid(true);
		BlueToothController.fire();
		BlueToothController.GotoConnect();
		PluginsControllAndroid.OnLoadScene("MainScene");
		Assert.Empty(TakeCalls());
		Assert.False(BlueToothController.isConnected);
		Assert.Equal(0, BlueToothController.light1);
		Assert.Equal(0, BlueToothController.mSpeed);
	}
}

public class DrivingTests : SceneTest
{
	[Fact]
	public void JoystickSpeedSliderLightsAndAvoidButton()
	{
		// Connect runs first, so the speed control's setSpeed(80) is the only call of the first
		// frame; at 80 the needle stands at 315 degrees.
		Connect();
		SpeedScript speed = Fill(Make<SpeedScript>("Speed"));
		speed.mBgImage.rectTransform.sizeDelta = new Vector2(40, 200);
		JoystickObjectScript joystick = Fill(Make<JoystickObjectScript>("Joystick"));
		CarPanelScript car = Fill(Make<CarPanelScript>("Car"));
		AvoidScript avoid = Fill(Make<AvoidScript>("Avoid"));
		Engine.Frame();
		Assert.Equal(new[] { "setSpeed(80)" }, TakeCalls());
		Assert.Equal(315f, speed.mNiddleImage.rectTransform.localEulerAngles.z, 3);

		// A stick held at (0.5, -0.3) over six frames of 0.05 s, 0.3 s in all, yields exactly two
		// move(-44,4) calls. Releasing it yields one stopMove in the next 0.3 s.
		joystick.OnJoystickMove(new Vector2(0.5f, -0.3f));
		Engine.Frames(6, 0.05f);
		Assert.Equal(new[] { "move(-44,4)", "move(-44,4)" }, TakeCalls());
		joystick.StopMove();
		Engine.Frames(6, 0.05f);
		Assert.Equal(new[] { "stopMove(stopMove)" }, TakeCalls());

		// In mode 1 the tilt drives: an x acceleration of 0.9 held for three 0.05 s frames yields
		// one move. The StopMove after it is collected by the next TakeCalls, as its first call.
		joystick.setMode(1);
		joystick.OnGarvityTouchDown();
		Input.acceleration = new Vector3(0.9f, 0, 0);
		Engine.Frames(3, 0.05f);
		Assert.StartsWith("move(", TakeCalls().Single());
		joystick.StopMove();

		// Dragging to y 100, then to y -100, on the 200-high background sets the top and bottom
		// speeds, 100 and 20; at 20 the needle stands at 90 degrees.
		Input.mousePosition = new Vector3(0, 100, 0);
		speed.Drag();
		Input.mousePosition = new Vector3(0, -100, 0);
		speed.Drag();
		Assert.Equal(new[] { "stopMove(stopMove)", "setSpeed(100)", "setSpeed(20)" }, TakeCalls());
		Assert.Equal(90f, speed.mNiddleImage.rectTransform.localEulerAngles.z, 3);

		// With lights 1 and 4 on, their images end in _1 and the two unlit ones in _2. With avoid
		// on, its button gets remote1_5_1.
		GameObject.Find("BlueToothController").SendMessage("SetLight", "1,0,0,1");
		avoid.ToggleAvoid();
		Engine.Frame();
		Assert.Equal(new[] { "remote1_7_1", "remote1_7_2", "remote1_8_2", "remote1_8_1" }, new[] { car.Image1, car.Image2, car.Image3, car.Image4 }.Select(i => i.sprite.name));
		Assert.Equal("remote1_5_1", avoid.button.sprite.name);
	}

	[Fact]
	public void WithoutTheRobotOnlyTheConnectionIsAskedFor()
	{
		// Without Connect, ten frames of a held stick, a mode change, a control press and an avoid
		// toggle yield only two startBLE calls. The joystick stays shown, and the avoid button
		// keeps remote1_5_2.
		JoystickObjectScript joystick = Fill(Make<JoystickObjectScript>("Joystick"));
		AvoidScript avoid = Fill(Make<AvoidScript>("Avoid"));
		Engine.Frame();
		joystick.OnJoystickMove(new Vector2(1, 1));
		joystick.setMode(1);
		joystick.OnControlDown();
		avoid.ToggleAvoid();
		Engine.Frames(10, 0.05f);
		Assert.Equal(new[] { "startBLE(startBLE)", "startBLE(startBLE)" }, TakeCalls());
		Assert.True(joystick.joystick.activeSelf);
		Assert.Equal("remote1_5_2", avoid.button.sprite.name);
	}
}

public class PickerTests : SceneTest
{
	/// <summary>
	/// Places the eye picker at x 500 with four 100 by 100 faces in its scroll content, and runs
	/// one frame before any swipe.
	/// </summary>
	private static EyeScript LayEyes()
	{
		EyeScript eye = Fill(Make<EyeScript>("Eye", null, 500, 0), 4);
		foreach (GameObject item in eye.items)
		{
			item.transform.SetParent(eye.mScrollContent, false);
			((RectTransform)item.transform).sizeDelta = new Vector2(100, 100);
		}
		Engine.Frame();
		return eye;
	}

	/// <summary>
	/// The handlers get null event data; the pointer position is set in Input between the calls.
	/// </summary>
	private static void Swipe(EyeScript eye, float distance)
	{
		Input.mousePosition = new Vector3(500, 0, 0);
		eye.OnBeginDrag(null);
		Input.mousePosition = new Vector3(500 + distance, 0, 0);
		eye.OnDrag(null);
		eye.OnEndDrag(null);
	}

	[Fact]
	public void FaceSwipesAndSoundTaps()
	{
		Connect();
		EyeScript eye = LayEyes();
		// A 60-pixel left swipe settles the content at x -150 and selects face 1, and swiping back
		// selects face 0. A 20-pixel swipe still sends changeFace(0) for the face it stays on.
		Swipe(eye, -60);
		Assert.Equal(-150f, eye.mScrollContent.localPosition.x);
		Swipe(eye, 60);
		Swipe(eye, 20);
		Assert.Equal(new[] { "changeFace(1)", "changeFace(0)", "changeFace(0)" }, TakeCalls());

		// Eleven sound cells, each with its own Image and a Light child. After a frame, cell 3
		// shows "state2_4" and cell 0's light is on. Clicking cell 3 sends setSound(3) and leaves
		// its light the only one on.
		var container = Make<SoundContentContainer>("Sounds");
		for (int i = 0; i < 11; i++)
		{
			SoundItem item = Make<SoundItem>("Cell" + i, container.gameObject);
			item.gameObject.AddComponent<Image>();
			item.light = Make<Image>("Light", item.gameObject);
		}
		Engine.Frame();
		SoundItem[] cells = container.GetComponentsInChildren<SoundItem>();
		Assert.Equal("state2_4", cells[3].GetComponent<Image>().sprite.name);
		Assert.True(cells[0].light.gameObject.activeSelf);

		cells[3].OnItemClick();
		Assert.Equal(new[] { "setSound(3)" }, TakeCalls());
		Assert.Equal(3, container.currentIndex);
		Assert.Equal(new[] { 3 }, Enumerable.Range(0, 11).Where(i => cells[i].light.gameObject.activeSelf));
	}

	[Fact]
	public void FacesWrapBothWays()
	{
		Connect();
		EyeScript eye = LayEyes();
		// Faces wrap: from face 0, a right swipe goes to face 3, and five left swipes then go to
		// 0, 1, 2, 3 and 0.
		Swipe(eye, 60);
		for (int i = 0; i < 4; i++) Swipe(eye, -60);
		Swipe(eye, -60);
		Assert.Equal(new[] { "changeFace(3)", "changeFace(0)", "changeFace(1)", "changeFace(2)", "changeFace(3)", "changeFace(0)" }, TakeCalls());
	}

	[Fact]
	public void WithoutTheRobotTheFaceSnapsBack()
	{
		// Without the robot, the swipe only asks for a connection, and the content returns to x
		// -50 instead of settling at -150.
		EyeScript eye = LayEyes();
		Swipe(eye, -60);
		Assert.Equal(new[] { "startBLE(startBLE)" }, TakeCalls());
		Assert.Equal(-50f, eye.mScrollContent.localPosition.x);
	}
}
