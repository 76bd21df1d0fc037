using System.Collections.Generic;

/// <summary>
/// Bundles a node's id, type and forbidden value with its current and existing conditions.
/// </summary>
public class ConditionPluginData{

	public int forbidden;

	public int nodeId;

	public int nodeType;

	public ConditionData conditionData;

	public List<ConditionData> allreadyConditions;

}
