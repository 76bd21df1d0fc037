/// <summary>
/// Links a UI button to a node id and a condition id.
/// </summary>
public class UIButtonData{
	public int nodeId;
    public int ConditionId;
}
