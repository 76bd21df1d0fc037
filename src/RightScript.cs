/// <summary>
/// 右岸：与左岸 LeftBottomScript 相同，桥接触时 isColl 为真
/// </summary>
public class RightScript : LeftBottomScript {
}
