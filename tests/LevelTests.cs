/*
 * Drives level scripts through scripted scenes: each test builds objects with the harness's Make
 * and Fill, sets the Input fields, sends the Unity message names the scripts handle, steps time
 * with Engine.Frame or Frames, then asserts on state. The motor tests share helpers that lay a
 * scene controller, poles and a motor. They also share Wire, which replays pointer down, drag,
 * enter, up and exit between two components, and ComponentTheoryTests reuses it for its own pole
 * type. MachineLevelTests keeps its PlayScript in a field so the layout helper, the step helpers
 * and each test can chain the car, ball, switch, falls, lever and bridge steps. ItemDragTests
 * checks that a created item follows the pointer only while it is held.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MotorTheoryTests : SceneTest
{
	/// <summary>
	/// Builds an inactive object named "Line" with a LineRenderer, used as a pole's selectLine and
	/// idleLine; Wires counts only objects named "Line(Clone)", so the templates themselves are
	/// never counted.
	/// </summary>
	private static GameObject LineTemplate()
	{
		GameObject line = Make("Line");
		line.AddComponent<LineRenderer>();
		line.SetActive(false);
		return line;
	}

	/// <summary>
	/// The BaseSceneController gets its graphicRaycaster on an object named "Canvas", which the UI
	/// test later finds by name to parent a button; the guide object is what the tests read to see
	/// whether the hint is shown.
	/// </summary>
	private static Contoroller LayMotorScene()
	{
		Make<BaseSceneController>("Scene").graphicRaycaster = Make<GraphicRaycaster>("Canvas");
		Contoroller controller = Make<Contoroller>("Contoroller");
		controller.guide = Make("GuideHand");
		return controller;
	}

	/// <summary>
	/// Places a pole at (x, 0) with a SpriteRenderer, whose sprite name the polarity test reads
	/// after connecting; the tests pass source true for Plus and Minus and false for the motor's
	/// Anode and Cathode.
	/// </summary>
	private static PoloScript Pole(Contoroller controller, string name, bool source, bool positive, float x)
	{
		PoloScript pole = Make<PoloScript>(name, null, x, 0);
		pole.gameObject.AddComponent<SpriteRenderer>();
		pole.contoroller = controller;
		pole.isSource = source;
		pole.isPositive = positive;
		pole.selectLine = LineTemplate();
		pole.idleLine = LineTemplate();
		return pole;
	}

	private static MotorScript Motor(PoloScript anode, PoloScript cathode)
	{
		MotorScript motor = Make<MotorScript>("Motor");
		motor.anode = anode;
		motor.cathode = cathode;
		return motor;
	}

	/// <summary>Pointer down on one pole, dragged onto another (or nowhere), and up.</summary>
	internal static void Wire(Component from, Component to)
	{
		// OnMouseEnter is sent before OnMouseUp, so the target is entered while the pointer is
		// still held, as in a real drag; OnMouseExit is sent only after the release.
		from.SendMessage("OnMouseDown");
		// No pole in these tests sits at (999, 999), so a null target models a release over empty
		// space.
		Input.mousePosition = to == null ? new Vector3(999, 999, 0) : to.transform.position;
		from.SendMessage("OnMouseDrag");
		to?.SendMessage("OnMouseEnter");
		from.SendMessage("OnMouseUp");
		to?.SendMessage("OnMouseExit");
	}

	private static int Wires() { return Object.FindObjectsOfType<LineRenderer>().Count(l => l.name == "Line(Clone)"); }

	[Fact]
	public void MotorWiredAcrossTheBatteryTurnsByPolarity()
	{
		Contoroller controller = LayMotorScene();
		PoloScript plus = Pole(controller, "Plus", true, true, 0);
		PoloScript minus = Pole(controller, "Minus", true, false, 100);
		PoloScript anode = Pole(controller, "Anode", false, true, 300);
		PoloScript cathode = Pole(controller, "Cathode", false, false, 400);
		MotorScript motor = Motor(anode, cathode);
		// One frame runs before any wiring so each script's first-frame setup has happened.
		Engine.Frame();

		Wire(plus, anode);
		// The first connection is expected to hide the guide hand.
		Assert.False(controller.guide.activeSelf);
		Assert.Equal(1, Wires());
		// The new wire's far end is the anode's position with z set to -2.
		Assert.Equal(new Vector3(300, 0, -2), Object.FindObjectOfType<LineRenderer>().GetPosition(1));
		Engine.Frame();
		// One wire is not a circuit: the motor stays off until the cathode is also wired back to
		// the minus pole.
		Assert.False(motor.isConnect);
		Wire(cathode, minus);
		Engine.Frame();
		// Plus to anode and cathode to minus turns clockwise; one frame's rotation of -2 degrees
		// reads back as 358 because localEulerAngles wraps into 0 to 360.
		Assert.True(motor.isConnect && motor.isClockwise);
		Assert.Equal(358f, motor.transform.localEulerAngles.z, 3);
		Assert.Equal("circuit14_1", cathode.GetComponent<SpriteRenderer>().sprite.name);
	}

	[Fact]
	public void ReversedWiresTurnBackAndLooseWiresAreDropped()
	{
		Contoroller controller = LayMotorScene();
		PoloScript plus = Pole(controller, "Plus", true, true, 0);
		PoloScript minus = Pole(controller, "Minus", true, false, 100);
		PoloScript anode = Pole(controller, "Anode", false, true, 300);
		PoloScript cathode = Pole(controller, "Cathode", false, false, 400);
		PoloScript spare = Pole(controller, "Spare", false, false, 500);
		MotorScript motor = Motor(anode, cathode);
		Engine.Frame();

		// A release over empty space and a drag that starts and ends on the same pole must both
		// leave no wire.
		Wire(anode, null);
		Wire(anode, anode);
		Assert.Equal(0, Wires());
		// Minus reaches the anode through the spare pole and the cathode is tied to plus, so
		// polarity is reversed: the chain through spare still counts as connected, but the motor
		// turns the other way, +2 degrees in one frame.
		Wire(minus, spare);
		Wire(spare, anode);
		Wire(cathode, plus);
		Engine.Frame();
		Assert.Equal(3, Wires());
		Assert.True(motor.isConnect);
		Assert.False(motor.isClockwise);
		Assert.Equal(2f, motor.transform.localEulerAngles.z, 3);
	}

	[Fact]
	public void NothingIsWiredOverTheUserInterface()
	{
		Contoroller controller = LayMotorScene();
		PoloScript plus = Pole(controller, "Plus", true, true, 0);
		PoloScript anode = Pole(controller, "Anode", false, true, 300);
		Make<Image>("Button", GameObject.Find("Canvas"), 0, 0, 50, 50);
		Engine.Frame();
		// The press is at the origin, where the button was placed on the Canvas, so it lands over
		// UI and must not start a wire.
		Input.mousePosition = Vector3.zero;
		plus.SendMessage("OnMouseDown");
		Assert.Equal(0, Wires());
		// With isRunning set, a press away from the button, on the anode, is also expected to be
		// ignored.
		controller.isRunning = true;
		Input.mousePosition = new Vector3(300, 0, 0);
		anode.SendMessage("OnMouseDown");
		Assert.Equal(0, Wires());
	}
}

public class ComponentTheoryTests : SceneTest
{
	/// <summary>
	/// OnButtonTouch(index) is expected to create a BaseSpriteT3, taken as the last one found.
	/// While one touch is held the part follows the pointer to (40, 70) at z -3. The slot's trigger
	/// arrives before the touch ends. The part may be destroyed once the touch is released, which
	/// callers check with == null.
	/// </summary>
	private static BaseSpriteT3 Drop(ThreoyController theory, int index, GameObject slot)
	{
		theory.OnButtonTouch(index);
		BaseSpriteT3 part = Object.FindObjectsOfType<BaseSpriteT3>().Last();
		Input.touchCount = 1;
		Input.mousePosition = new Vector3(40, 70, 0);
		Engine.Frame();
		Assert.Equal(new Vector3(40, 70, -3), part.transform.position);
		if (slot != null) part.SendMessage("OnTriggerEnter2D", slot.GetComponent<Collider2D>());
		Input.touchCount = 0;
		Engine.Frame();
		return part;
	}

	[Fact]
	public void PartsLandInSlotsAndRunTurnsTheMotorWhileTheyConduct()
	{
		Make<BaseSceneController>("Scene").graphicRaycaster = Make<GraphicRaycaster>("Canvas");
		ThreoyController theory = Make<ThreoyController>("Theory");
		Contoroller2 controller = Fill(Make<Contoroller2>("Contoroller2"));
		controller.threoyController = theory;
		theory.contoroller2 = controller;
		// Two palette parts with values 1 and 0, parked at (-500, -500), far from the slots.
		theory.sprites = new[] { 1, 0 }.Select(v => { var s = Make<BaseSpriteT3>("Part", null, -500, -500); s.value = v; return s; }).ToArray();
		GameObject slot0 = Make("Slot0", null, 100, 0);
		slot0.tag = "0";
		slot0.AddComponent<Collider2D>();
		GameObject slot1 = Make("Slot1", null, 200, 0);
		slot1.tag = "1";
		slot1.AddComponent<Collider2D>();
		// Four poles 100 apart along y 300, in the order Plus, Minus, Anode, Cathode; each tuple
		// gives name, isSource and isPositive. Here selectLine and idleLine share one object.
		PoloScript2[] poles = new[] { ("Plus", true, true), ("Minus", true, false), ("Anode", false, true), ("Cathode", false, false) }.Select((p, i) =>
		{
			PoloScript2 pole = Make<PoloScript2>(p.Item1, null, i * 100, 300);
			pole.gameObject.AddComponent<SpriteRenderer>();
			pole.contoroller = controller;
			(pole.isSource, pole.isPositive) = (p.Item2, p.Item3);
			pole.selectLine = pole.idleLine = Make("Line");
			pole.selectLine.AddComponent<LineRenderer>();
			return pole;
		}).ToArray();
		MotorScript2 motor = Make<MotorScript2>("Motor");
		(motor.anode, motor.cathode) = (poles[2], poles[3]);
		Engine.Frame();

		// Plus to anode and cathode to minus completes the wiring, which hides objGuide, but the
		// motor still waits for the parts.
		MotorTheoryTests.Wire(poles[0], poles[2]);
		MotorTheoryTests.Wire(poles[3], poles[1]);
		Assert.False(controller.objGuide.activeSelf);
		// The first part dropped into slot0 is expected to be gone once the second lands there,
		// and a part dropped on no slot is destroyed; obj1 and obj2 hold the parts left in slot0
		// and slot1.
		BaseSpriteT3 first = Drop(theory, 1, slot0);
		BaseSpriteT3 wire = Drop(theory, 0, slot0);
		BaseSpriteT3 button = Drop(theory, 1, slot1);
		BaseSpriteT3 lost = Drop(theory, 0, null);
		Assert.True(first == null && lost == null);
		Assert.Same(wire, theory.obj1);
		Assert.Same(button, theory.obj2);
		// The part in slot1 sits at slot1's x, raised to y 0.3, at z -10.
		Assert.Equal(new Vector3(200, 0.3f, -10), button.transform.position);
		Engine.Frame();
		Assert.False(motor.isConnect);

		// Run alone does not power the motor; the slot1 part must be held down, and OnButtonUp
		// cuts the motor again.
		theory.Run();
		Engine.Frame();
		Assert.False(motor.isConnect);
		theory.OnButtonDown(button);
		Engine.Frame();
		Assert.True(motor.isConnect && motor.isClockwise);
		theory.OnButtonUp(button);
		Engine.Frame();
		Assert.False(motor.isConnect);

		theory.OnButtonTouch(0);
		Assert.Equal(4, Object.FindObjectsOfType<BaseSpriteT3>().Length);
		// Both flags are set first so StopGuide is seen to clear them and hide the guide.
		controller.isGuide = controller.isObjGuide = true;
		theory.StopGuide();
		Assert.False(controller.guide.activeSelf || controller.isGuide || controller.isObjGuide);
	}
}

public class MachineLevelTests : SceneTest
{
	/// <summary>
	/// Shared between the layout helper and the step helpers within one test; xUnit builds a new
	/// instance of the class for each test.
	/// </summary>
	private PlayScript play;

	/// <summary>
	/// Makes a tagged component at (x, 0); LeverPushesBridgeOnto uses it to give a collision
	/// partner the "lever" tag.
	/// </summary>
	private static T Part<T>(string name, string tag = "Untagged", float x = 0) where T : Component
	{
		T part = Make<T>(name, null, x, 0);
		part.tag = tag;
		return part;
	}

	/// <summary>
	/// Fill is applied to PlayScript and to each sub-script before their fields are used, and the
	/// added Rigidbody2D, Animator and Collider2D components and the tags are those the level's
	/// scripts are given to work with. The stone starts kinematic, the lever at (5, 1) and the
	/// character at (-5, -2) with six "Pose" children; the success check reads the one at index 4.
	/// </summary>
	private void LayMachineLevel(float waterHeight)
	{
		Make<BaseSceneController>("Scene").graphicRaycaster = Make<GraphicRaycaster>("Canvas");
		play = Fill(Make<PlayScript>("PlayScript"));
		play.waterHeight = waterHeight;
		play.tipText.gameObject.SetActive(false);
		play.successPanel.SetActive(false);
		foreach (Component c in new Component[] { play.carScript, play.ballScript, play.fallsScript, play.leverPointScript, play.bridgeScript, play.odevScript }) Fill(c);
		play.carScript.tag = "car";
		play.carScript.ballScript = play.ballScript;
		play.carScript.carBody.AddComponent<SpriteRenderer>();
		play.carScript.carBody.AddComponent<Animator>();
		play.ballScript.gameObject.AddComponent<Rigidbody2D>();
		play.ballScript.switchEn.SetActive(false);
		play.switchObject.tag = "switch";
		play.fallsScript.stoneScript = Fill(Make<StoneScript>("Stone"));
		play.fallsScript.stoneScript.gameObject.AddComponent<Rigidbody2D>().isKinematic = true;
		play.leverPointScript.transform.position = new Vector3(5, 1, 0);
		play.bridgeScript.gameObject.AddComponent<Rigidbody2D>();
		play.bridgeScript.tag = "bridge";
		play.odevScript.transform.position = new Vector3(-5, -2, 0);
		play.odevScript.gameObject.AddComponent<Collider2D>();
		for (int i = 0; i < 6; i++) Make("Pose" + i, play.odevScript.gameObject);
		Engine.Frame();
	}

	private static void Hit(Component a, Component b)
	{
		// Delivers the collision to both sides, each receiving a Collision2D that names the other
		// object.
		a.SendMessage("OnCollisionEnter2D", new Collision2D(b.gameObject));
		b.SendMessage("OnCollisionEnter2D", new Collision2D(a.gameObject));
	}

	private void RunSeconds(float seconds)
	{
		// Steps at 0.02 s, 50 frames a second, plus one frame: 0.3 s gives (int)(0.3 × 50) + 1 =
		// 16 frames, 0.32 s in all.
		Engine.Frames((int)(seconds * 50) + 1, 0.02f);
	}

	/// <summary>
	/// Step one: SetSpeed(5) is expected to send move(-84,84) and start the car's animation, and
	/// after 0.32 s the car is near x 0.5. Hitting the ball sends move(0,0) and pushes the ball by
	/// (650, 325). When the ball reaches the switch, step1Success and isRunning are set, switchEn
	/// is shown and the switch is hidden.
	/// </summary>
	private void CarPushesBallOntoSwitch()
	{
		play.carScript.SetSpeed(5);
		Assert.Equal(new[] { "move(-84,84)" }, TakeCalls());
		Assert.True(play.carScript.carBody.GetComponent<Animator>().enabled);
		RunSeconds(0.3f);
		Assert.Equal(0.5f, play.carScript.transform.position.x, 1);
		Rigidbody2D ball = play.ballScript.GetComponent<Rigidbody2D>();
		// The force is read before the hit so the comparison sees only what the hit adds.
		Vector2 pushed = ball.force;
		Hit(play.carScript, play.ballScript);
		Assert.Equal(new[] { "move(0,0)" }, TakeCalls());
		Assert.Equal(pushed + new Vector2(650, 325), ball.force);
		Hit(play.ballScript, play.switchObject.transform);
		Assert.True(play.step1Success && play.isRunning);
		Assert.True(play.ballScript.switchEn.activeSelf);
		Assert.False(play.switchObject.activeSelf);
	}

	private void LeverPushesBridgeOnto(params LeftBottomScript[] banks)
	{
		// The bridge first leaves contact with a "lever" object, and then each given bank reports
		// the bridge landing on it; the first attempt passes only the left bank and ends in the
		// error tip.
		play.bridgeScript.SendMessage("OnCollisionExit2D", new Collision2D(Part<Collider2D>("Lever", "lever").gameObject));
		foreach (LeftBottomScript bank in banks) bank.SendMessage("OnCollisionEnter2D", new Collision2D(play.bridgeScript.gameObject));
	}

	[Fact]
	public void MachineLevelRunsFromCarToCharacterWalkingOver()
	{
		// The language is set to Chinese before the level is laid, so the error tip is compared
		// with the StringCN text.
		Application.systemLanguage = SystemLanguage.Chinese;
		LayMachineLevel(0.6f);
		StoneScript stone = play.fallsScript.stoneScript;
		CarPushesBallOntoSwitch();
		RunSeconds(0.9f);
		// The falls object's y scale is the water height times 1.5, here 0.6 × 1.5 = 0.9, while
		// the stone is still kinematic.
		Assert.Equal(0.6f * 1.5f, play.fallsScript.transform.localScale.y, 3);
		Assert.True(stone.GetComponent<Rigidbody2D>().isKinematic);
		// About a second later the cane is gone, the stone is dynamic and step1Success has been
		// cleared; the stone is then placed at (0, -3).
		RunSeconds(1f);
		Assert.False(stone.cane.activeSelf);
		Assert.False(stone.GetComponent<Rigidbody2D>().isKinematic);
		Assert.False(play.step1Success);
		stone.transform.position = new Vector3(0, -3, 0);

		LeverPushesBridgeOnto(play.bridgeScript.leftBottomScript);
		// With only the left bank touched, the bridge carries a (-52, 0) force.
		Assert.Equal(new Vector2(-52, 0), play.bridgeScript.GetComponent<Rigidbody2D>().force);
		// After 4.1 s the character has not walked and the car-distance error is shown. The level
		// resets: the switch is back, switchEn hidden, the cane restored, and the stone kinematic
		// at the origin.
		RunSeconds(4.1f);
		Assert.False(play.odevScript.isWalking);
		Assert.Equal(StringCN.distance_car_error, play.tipText.text);
		Assert.True(play.tipText.gameObject.activeSelf);
		Assert.True(play.switchObject.activeSelf);
		Assert.False(play.ballScript.switchEn.activeSelf);
		Assert.True(stone.cane.activeSelf && stone.GetComponent<Rigidbody2D>().isKinematic);
		Assert.Equal(Vector3.zero, stone.transform.position);
		// The left bank is released so the second attempt starts with no bank contact.
		play.bridgeScript.leftBottomScript.SendMessage("OnCollisionExit2D", new Collision2D(play.bridgeScript.gameObject));

		CarPushesBallOntoSwitch();
		RunSeconds(1.9f);
		Assert.False(stone.cane.activeSelf);
		// With both banks reporting the bridge, the character walks within 4 s and succeeds within
		// 3 more, which ends the run and shows the pose at index 4; the success panel follows 2 s
		// later.
		LeverPushesBridgeOnto(play.bridgeScript.leftBottomScript, play.bridgeScript.rightBottomScript);
		RunSeconds(4f);
		Assert.True(play.odevScript.isWalking);
		RunSeconds(3f);
		Assert.True(play.odevScript.isSuccess);
		Assert.False(play.isRunning);
		Assert.True(play.odevScript.transform.GetChild(4).gameObject.activeSelf);
		RunSeconds(2f);
		Assert.True(play.successPanel.activeSelf);
	}

	[Fact]
	public void WrongWaterHeightFailsStepTwoAndResetsTheParts()
	{
		// A water height of 0.9 instead of 0.6 gives no tip for 2.5 s, then within another second
		// shows distance_car_error2, clears running and step one, returns the car to x 0 and
		// restores the cane.
		LayMachineLevel(0.9f);
		CarPushesBallOntoSwitch();
		RunSeconds(2.5f);
		Assert.False(play.tipText.gameObject.activeSelf);
		RunSeconds(1f);
		Assert.Equal(StringEN.distance_car_error2, play.tipText.text);
		Assert.True(play.tipText.gameObject.activeSelf);
		Assert.False(play.isRunning || play.step1Success);
		Assert.Equal(0f, play.carScript.transform.position.x);
		Assert.True(play.fallsScript.stoneScript.cane.activeSelf);
	}

	[Fact]
	public void LeverDragsOnlyWithinItsRangeBeforeTheRun()
	{
		LayMachineLevel(0.6f);
		Transform lever = play.leverPointScript.transform;
		// The mouse down hides leverGuide. A drag toward x 9 stops the lever at 6.55 and keeps y
		// at 1, and a drag toward x 1 stops it at 3.75, so the lever's x stays within 3.75 to
		// 6.55.
		Input.mousePosition = new Vector3(9, 4, 0);
		lever.SendMessage("OnMouseDown");
		Assert.False(play.leverGuide.activeSelf);
		lever.SendMessage("OnMouseDrag");
		Assert.Equal(new Vector3(6.55f, 1, 0), lever.position);
		Input.mousePosition = new Vector3(1, 4, 0);
		lever.SendMessage("OnMouseDrag");
		Assert.Equal(3.75f, lever.position.x);

		// A UI button under the pointer, and later isRunning, each block the drag, so x stays at
		// 3.75.
		Make<Image>("Button", GameObject.Find("Canvas"), 5, 4, 2, 2);
		Input.mousePosition = new Vector3(5, 4, 0);
		lever.SendMessage("OnMouseDrag");
		Assert.Equal(3.75f, lever.position.x);
		Input.mousePosition = new Vector3(5, 0, 0);
		play.isRunning = true;
		lever.SendMessage("OnMouseDrag");
		Assert.Equal(3.75f, lever.position.x);
	}
}

public class ItemDragTests : SceneTest
{
	[Fact]
	public void NewItemOfTheToolsTypeFollowsThePointerUntilDropped()
	{
		// CreatSprite on a tool tagged "item3" is expected to produce an Item1 at the tool's
		// position with z -1 and to set its private type field to 2, which is read here by
		// reflection.
		ItemScript tool = Make<ItemScript>("Tool", null, 30, 40);
		tool.tag = "item3";
		tool.item = Make("Item");
		tool.item.AddComponent<Item1>();
		tool.item.SetActive(false);
		tool.CreatSprite();
		Item1 item = Object.FindObjectOfType<Item1>();
		Assert.Equal(new Vector3(30, 40, -1), item.transform.position);
		Assert.Equal(2, typeof(Item1).GetField("type", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(item));

		// While one touch is held the item follows the pointer at z -3; once the touch count drops
		// to zero it stays where it was released, even when the pointer moves.
		Input.touchCount = 1;
		Input.mousePosition = new Vector3(200, 100, 0);
		Engine.Frame();
		Assert.Equal(new Vector3(200, 100, -3), item.transform.position);
		Input.touchCount = 0;
		Engine.Frame();
		Input.mousePosition = new Vector3(0, 0, 0);
		Engine.Frame();
		Assert.Equal(new Vector3(200, 100, -3), item.transform.position);

		// With ConfigScript.isEditor set, a second item follows the mouse with no touch at all
		// until space is pressed, after which it stays put.
		ConfigScript.isEditor = true;
		tool.CreatSprite();
		Item1 second = Object.FindObjectsOfType<Item1>().Last();
		Engine.Frame();
		Assert.Equal(new Vector3(0, 0, -3), second.transform.position);
		Input.keysDown.Add("space");
		Engine.Frame();
		Input.mousePosition = new Vector3(7, 7, 0);
		Engine.Frame();
		Assert.Equal(new Vector3(0, 0, -3), second.transform.position);
	}
}
