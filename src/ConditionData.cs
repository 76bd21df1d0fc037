/// <summary>
/// Holds one condition's settings. SetValue copies every field except id, and lights then shares
/// the same array rather than a copy.
/// </summary>
public class ConditionData
{
	public int id;
	public int type;
	public double waitTime;
	public int barrierIndex;
	public int[] lights;
	public int secondType;
	public double secondWaitTime;

	public void SetValue(ConditionData data){
		type = data.type;
		waitTime = data.waitTime;
		barrierIndex = data.barrierIndex;
		lights = data.lights;
		secondType = data.secondType;
		secondWaitTime = data.secondWaitTime;
	}
}
