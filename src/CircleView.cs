/// <summary>
/// 圆形刻度盘：从正上方顺时针 0 到 360
/// </summary>
public class CircleView : ArcView {

	protected override int ToAngle(float degrees){
		return (int)UnityEngine.Mathf.Repeat (90 - degrees, 360);
	}
}
