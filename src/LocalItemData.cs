/*
 * Local item record with id, name, des text and bcContent string.
 */
using UnityEngine;

public class LocalItemData
{
	public int id;
	public string  name;
	public string bcContent;
	public string des;
}
