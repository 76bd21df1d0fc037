/*
 * A palette item for one node kind. SetData stores a type and an index, loads the matching sprite
 * from Resources and fills a name label in Chinese or English. The label starts hidden and
 * ShowName toggles it.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuItemScript : MonoBehaviour {
	private int type;
	private int index;
	public Text nameText;
	// Use this for initialization
	void Start () {
		nameText.gameObject.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void SetData(int type,int index){
		this.type = type;
		this.index = index;
		// The path uses one-based numbers, e.g. type 2 and index 0 load Images/Program/state3_1.
		// If no such sprite exists, the image is left without a sprite.
		GetComponent<Image> ().sprite = Resources.Load ("Images/Program/state" + (type + 1) + "_" + (index + 1) ,typeof(Sprite)) as Sprite;
		UpdateName ();
	}

	public void ShowName(bool show){
		nameText.gameObject.SetActive (show);
	}

	private void UpdateName(){
		// Each type reads its own name table at index. Type 3 gets an empty label, and any type
		// not listed here leaves the previous text unchanged.
		if (type == 0) {
			//运动类型
			if (Util.isChinese ()) {
				nameText.text = StringCN.node_names_type0 [index];
			} else {
				nameText.text = StringEN.node_names_type0 [index];
			}
		} else if (type == 1) {
			//等待类型
			if (Util.isChinese ()) {
				nameText.text = StringCN.node_names_type1 [index];
			} else {
				nameText.text = StringEN.node_names_type1 [index];
			}
		} else if (type == 2) {
			//灯光类型
			if (Util.isChinese ()) {
				nameText.text = StringCN.node_names_type2 [index];
			} else {
				nameText.text = StringEN.node_names_type2 [index];
			}
		} else if (type == 3) {
			nameText.text = string.Empty;
		} else if (type == 4) {
			if (Util.isChinese ()) {
				nameText.text = StringCN.node_names_type4 [index];
			} else {
				nameText.text = StringEN.node_names_type4 [index];
			}
		} else if (type == 5) {
			if (Util.isChinese ()) {
				nameText.text = StringCN.node_names_type5 [index];
			} else {
				nameText.text = StringEN.node_names_type5 [index];
			}
		}else if(type == 10){
			// Type 10 reuses the type 1 name table. Index 3 picks entry 10, index 6 picks entry 2,
			// and indices 0 to 2, 4 and 5 pick entry 8. Any other index falls back to entry 0.
			int nameIndex = 0;
			if (index == 0) {
				nameIndex = 8;
			} else if (index == 1) {
				nameIndex = 8;
			}else if (index == 2) {
				nameIndex = 8;
			}else if (index == 3) {
				nameIndex = 10;
			}else if (index == 4) {
				nameIndex = 8;
			}else if (index == 5) {
				nameIndex = 8;
			}else if (index == 6) {
				nameIndex = 2;
			}
			if (Util.isChinese ()) {
				nameText.text = StringCN.node_names_type1 [nameIndex];
			} else {
				nameText.text = StringEN.node_names_type1 [nameIndex];
			}
		}
	}
}
