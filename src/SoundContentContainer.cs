/*
 * At start sends each child its position as ScrollCellIndex; OnClick unselects every SoundItem
 * here and below.
 */
using UnityEngine;

/// <summary>
/// 声音列表：给每个 SoundItem 编号，点击时取消全部选中
/// </summary>
public class SoundContentContainer : MonoBehaviour {

	public int currentIndex;

	void Start () {
		for (int i = 0; i < transform.childCount; i++) {
			transform.GetChild (i).gameObject.SendMessage ("ScrollCellIndex", i);
		}
	}

	public void OnClick(){
		foreach (SoundItem item in GetComponentsInChildren<SoundItem> ()) {
			item.UnSelect ();
		}
	}
}
