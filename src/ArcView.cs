/*
 * Turns a drag into a dial angle: the drag point, taken relative to this rectangle, becomes 0 to
 * 180, setAngle turns the pointer by its negative about z, and a listener, if one is set, then
 * gets the angle.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 半圆刻度盘：拖动时指针转到手指所在角度（左 0，上 90，右 180）
/// </summary>
public class ArcView : MonoBehaviour, IDragHandler {

	public RectTransform pointer;
	private int angle;
	private System.Action<int> angleChangeListener;

	public void setAngle(int angle){
		this.angle = angle;
		pointer.localEulerAngles = new Vector3 (0, 0, -angle);
	}

	public void setAngleChangeListener(System.Action<int> listener){
		angleChangeListener = listener;
	}

	public void OnDrag(PointerEventData eventData){
		Vector2 local;
		RectTransformUtility.ScreenPointToLocalPointInRectangle ((RectTransform)transform, eventData.position, eventData.pressEventCamera, out local);
		float degrees = Mathf.Atan2 (local.y, local.x) * Mathf.Rad2Deg;
		setAngle (ToAngle (degrees));
		if (angleChangeListener != null) {
			angleChangeListener (angle);
		}
	}

	protected virtual int ToAngle(float degrees){
		// Atan2 gives -180 to 180, so a point below-left (-135) becomes 225 and clamps to 0, while
		// one below-right (-45) gives 225 and clamps to 180.
		if (degrees < -90) {
			degrees += 360;
		}
		return (int)Mathf.Clamp (180 - degrees, 0, 180);
	}
}
