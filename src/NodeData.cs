/// <summary>
/// One node with id, type, index, x and y, forbidden value, untyped data payload and tag.
/// </summary>
public class NodeData
{
	public int id;
	public int type;
	public int index;
	public int x;
	public int y;
	public int forbidden;
	public object data;
	public string tag;
}
