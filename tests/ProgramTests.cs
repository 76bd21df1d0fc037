/*
 * Tests the program editor's pieces: the name and delete dialogs, the move and free-drive dial
 * dialogs, palette item names, and the curve, condition, link and dash-line scripts that connect
 * nodes. Node builds a NodeScript with a Base child and move data whose time equals its id. DragTo
 * sends a drag event at an offset from a dial's centre, so each dial position is given as a plain
 * vector. Each test lays its objects, runs a frame, and asserts on UI text, transforms, native
 * calls or destroyed objects.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class ProgramTests : SceneTest
{
	private static NodeScript Node(int id, float x, float y = 0)
	{
		NodeScript node = Make<NodeScript>("Node" + id, null, x, y);
		node.baseSprite = Make("Base", node.gameObject);
		node.nodeData = new NodeData { id = id, type = 0, index = 1, data = new MoveData { time = id } };
		return node;
	}

	/// <summary>A drag to (x, y) from the dial's centre.</summary>
	private static void DragTo(ArcView dial, float x, float y)
	{
		Vector3 centre = dial.transform.position;
		// The offset is added to the dial's world position, so (100, 0) points right of centre and
		// (0, -100) straight down.
		dial.OnDrag(new PointerEventData(null) { position = new Vector2(centre.x + x, centre.y + y) });
	}

	[Fact]
	public void ProgramEditorDialogsUploadAndDeleteAll()
	{
		ProgramController controller = Make<ProgramController>("ProgramController");
		Node(1, 0);
		Node(2, 300);
		NameUIScript names = Fill(Make<NameUIScript>("NameUI"));
		names.gameObject.AddComponent<Animator>();
		names.titleInput.AddComponent<InputField>();
		names.detailInput.AddComponent<InputField>();
		DeleteScript delete = Fill(Make<DeleteScript>("Delete"));
		delete.gameObject.AddComponent<Image>();
		delete.gameObject.AddComponent<Button>();
		Engine.Frame();
		Assert.Equal("TITLE", names.title.text);

		int closed = 0;
		names.OpenDialog();
		// Opening the dialog puts the controller into touchingUI; closing it returns the
		// controller to normal.
		Assert.Equal(ProgramController.SceneStatus.touchingUI, controller.status);
		Assert.True(names.closeButton.gameObject.activeSelf && !names.openButton.gameObject.activeSelf);
		names.SetCloseAction(() => closed++);
		names.SetData("Dance", null);
		names.OnUpload();
		Assert.Equal("Close", names.GetComponent<Animator>().trigger);
		// A second EndCloseDialog must not run the close action again.
		names.EndCloseDialog();
		names.EndCloseDialog();
		Assert.Equal(1, closed);
		Assert.Equal(ProgramController.SceneStatus.normal, controller.status);
		Assert.False(names.gameObject.activeSelf);
		// Upload sends the title, an empty string for the null detail, and the program as a JSON
		// array holding both nodes.
		NativeCall upload = NativeApp.Calls.Single();
		Assert.Equal(new[] { "Upload", "Dance", "" }, new[] { upload.method, upload.args[0], upload.args[1] });
		LitJson.JsonData program = LitJson.JsonMapper.ToObject(upload.args[2]);
		// The ids are sorted before comparing, so the order of the nodes in the array does not
		// matter.
		Assert.Equal(new[] { 1, 2 }, Enumerable.Range(0, program.Count).Select(i => (int)program[i]["id"]).OrderBy(i => i));

		CurveScript curve = Make<CurveScript>("Curve");
		// Deleting takes two taps: the first shows tipBg, and a second tap 60 frames (1.2 s) later
		// removes every node and the curve.
		delete.OnClick();
		Assert.True(delete.tipBg.activeSelf);
		Engine.Frames(60, 0.02f);
		delete.OnClick();
		Assert.False(delete.tipBg.activeSelf);
		Assert.Empty(Object.FindObjectsOfType<NodeScript>());
		Assert.True(curve == null);
	}

	[Fact]
	public void FirstDeleteTapIsForgottenAfterTwoSeconds()
	{
		ProgramController controller = Make<ProgramController>("ProgramController");
		Node(1, 0);
		DeleteScript delete = Fill(Make<DeleteScript>("Delete"));
		Engine.Frame();
		Assert.Equal("Click again to delete all", delete.text.text);
		delete.OnClick();
		// 110 frames is 2.2 s, past the two-second window, so the first tap is forgotten, the next
		// one only shows the tip again, and the node survives.
		Engine.Frames(110, 0.02f);
		Assert.False(delete.tipBg.activeSelf);
		delete.OnClick();
		Assert.True(delete.tipBg.activeSelf);
		Assert.Single(Object.FindObjectsOfType<NodeScript>());
	}

	[Fact]
	public void MoveDialogTurnsDialsIntoTimeAndSpeed()
	{
		MoveDialog dialog = Fill(Make<MoveDialog>("MoveDialog", null, 400, 300));
		Fill(dialog.mCircleview);
		Fill(dialog.mArcview);
		Engine.Frame();
		int sureId = 0, dismissed = 0;
		MoveData sure = null;
		var node = new NodeData { id = 5, index = 0, data = new MoveData { time = 15, speed = 50 } };
		dialog.setData(node, (id, data) => { sureId = id; sure = data; }, () => dismissed++);
		// Time 15 is shown as 15’’, and both pointers start at 270 degrees for time 15 and speed
		// 50.
		Assert.Equal("15’’", dialog.mTv_time.text);
		Assert.Equal(StringEN.dialog_title1, dialog.mTv_title.text);
		Assert.Equal(270f, dialog.mCircleview.pointer.localEulerAngles.z, 3);
		Assert.Equal(270f, dialog.mArcview.pointer.localEulerAngles.z, 3);

		// Dragging the circle straight down gives time 30 and the arc to the right gives speed
		// 100; dosure hands id 5, time 30 and speed 100 to the callback, dismisses once and hides
		// the dialog.
		DragTo(dialog.mCircleview, 0, -100);
		DragTo(dialog.mArcview, 100, 0);
		Assert.Equal("30’’", dialog.mTv_time.text);
		dialog.dosure();
		Assert.Equal((5, 30, 100, 1), (sureId, sure.time, sure.speed, dismissed));
		Assert.False(dialog.gameObject.activeSelf);

		// Index 1 shows dialog_title2 and a left drag gives time 45; OnClose dismisses without
		// calling the sure callback, so sureId stays 5.
		dialog.setData(new NodeData { id = 6, index = 1, data = new MoveData { time = 60, speed = 100 } }, (id, data) => sureId = id, () => dismissed++);
		Assert.Equal(StringEN.dialog_title2, dialog.mTv_title.text);
		DragTo(dialog.mCircleview, -100, 0);
		DragTo(dialog.mArcview, -100, -20);
		Assert.Equal("45’’", dialog.mTv_time.text);
		dialog.OnClose();
		Assert.Equal((5, 2), (sureId, dismissed));
	}

	[Fact]
	public void FreeDialogTurnsDialsIntoWheelSpeeds()
	{
		FreeDialog dialog = Fill(Make<FreeDialog>("FreeDialog"), 9);
		Fill(dialog.leftView);
		Fill(dialog.rightView);
		Engine.Frame();
		MoveData sure = null;
		dialog.setData(new NodeData { id = 2, data = new MoveData { leftSpeed = 100, rightSpeed = 100 } }, (id, data) => sure = data, () => { });
		// Equal wheel speeds of 100 select centre sprite 1, and the left pointer starts at 180
		// degrees.
		Assert.Equal(dialog.centerSptite[1], dialog.centerImage.sprite);
		Assert.Equal(180f, dialog.leftView.pointer.localEulerAngles.z, 3);

		// Each drag changes one wheel's speed and the centre sprite follows the pair; at the end
		// the left dial points up and the right dial points right, giving left 0 and right -100.
		DragTo(dialog.leftView, -100, 0);
		Assert.Equal(dialog.centerSptite[5], dialog.centerImage.sprite);
		DragTo(dialog.rightView, 100, 0);
		Assert.Equal(dialog.centerSptite[2], dialog.centerImage.sprite);
		DragTo(dialog.leftView, 0, 100);
		Assert.Equal(dialog.centerSptite[7], dialog.centerImage.sprite);
		dialog.dosure();
		Assert.Equal((0, -100), (sure.leftSpeed, sure.rightSpeed));
	}

	[Fact]
	public void PaletteNamesFollowTypeIndexAndLanguage()
	{
		MenuItemScript item = Fill(Make<MenuItemScript>("Item"));
		item.gameObject.AddComponent<Image>();
		Engine.Frame();
		Assert.False(item.nameText.gameObject.activeSelf);
		// The expected name comes from a different table depending on both arguments and the
		// system language; a first argument of 3 gives empty text.
		item.SetData(0, 1);
		Assert.Equal("state1_2", item.GetComponent<Image>().sprite.name);
		Assert.Equal(StringEN.node_names_type0[1], item.nameText.text);
		item.SetData(3, 0);
		Assert.Equal("", item.nameText.text);
		item.SetData(10, 3);
		Assert.Equal(StringEN.node_names_type1[10], item.nameText.text);
		Application.systemLanguage = SystemLanguage.Chinese;
		item.SetData(10, 6);
		Assert.Equal(StringCN.node_names_type1[2], item.nameText.text);
		item.SetData(5, 4);
		Assert.Equal(StringCN.node_names_type5[4], item.nameText.text);
	}

	[Fact]
	public void LinksGainConditionsAlongTheirLine()
	{
		NodeScript from = Node(1, 0);
		NodeScript to = Node(2, 300);
		CurveScript curve = Make<CurveScript>("Curve");
		curve.fromNode = from;
		curve.curveLine = Make<CurveLineScript>("Line", curve.gameObject);
		// AddLink creates a condition with the given id, type -1 and wait time 1, placed halfway
		// between the nodes (x 150 on 0 to 300) at z -129.
		ConditionScript first = curve.AddLink(to, 7);
		Assert.Equal((7, -1, 1.0), (first.conditionData.id, first.conditionData.type, first.conditionData.waitTime));
		Assert.Same(from, first.fromNode);
		Assert.Equal(new Vector3(150, 0, -129), first.transform.position);
		// After a second link the first target is still the next node, and the two conditions sit
		// at thirds of the line, x 100 and 200.
		ConditionScript second = curve.AddLink(Node(3, 900), 8);
		Assert.Same(to, curve.GetNextNode());
		Assert.True(curve.ContainNextNode(to));
		Assert.Equal(new[] { 100f, 200f }, curve.GetAllConditionScripts().Select(c => c.transform.position.x));

		// With one condition left, it returns to the midpoint, x 150.
		curve.DeleteCondition(first.gameObject);
		Assert.True(first == null);
		Assert.Equal(150f, second.transform.position.x);
		// Moving the target to (300, 300) re-centres the condition at (150, 150) on the next
		// frame; after SetLockPostion(true), moving the target again leaves y at 150.
		to.transform.position = new Vector3(300, 300, 0);
		Engine.Frame();
		Assert.Equal(new Vector3(150, 150, -129), second.transform.position);
		curve.SetLockPostion(true);
		to.transform.position = new Vector3(0, 600, 0);
		Engine.Frame();
		Assert.Equal(150f, second.transform.position.y);
	}

	[Fact]
	public void LinkMarksNodesAndDashLineFollowsItsEnds()
	{
		NodeScript node = Node(1, 0);
		Collider2D collider = node.gameObject.AddComponent<Collider2D>();
		GameObject link = Make<LinkScript>("Link").gameObject;
		// A trigger from a node's collider scales its base sprite to 1.2, and the trigger exit
		// restores scale one.
		link.SendMessage("OnTriggerEnter2D", collider);
		Assert.Equal(1.2f, node.baseSprite.transform.localScale.x, 3);
		link.SendMessage("OnTriggerExit2D", collider);
		Assert.Equal(Vector3.one, node.baseSprite.transform.localScale);

		DashLineScript dash = Make<DashLineScript>("Dash");
		LineRenderer line = dash.gameObject.AddComponent<LineRenderer>();
		dash.fromObject = Make("From", null, 10, 10);
		dash.toObject = Make("Arrow", null, 110, 110);
		// After one frame the line ends at the arrow's position with z 85, the arrow is rotated to
		// 135 degrees, and the main texture is scaled (5, 1).
		Engine.Frame();
		Assert.Equal(new Vector3(110, 110, 85), line.GetPosition(1));
		Assert.Equal(135f, dash.toObject.transform.eulerAngles.z, 3);
		Assert.Equal(new Vector2(5, 1), line.material.textureScales["_MainTex"]);
	}
}
