using UnityEngine;

public class StoneScript : MonoBehaviour {

	public GameObject cane;

	/// <summary>
	/// 藤条消失，石头落下
	/// </summary>
	public void UpdataCane(){
		cane.SetActive (false);
		GetComponent<Rigidbody2D> ().isKinematic = false;
	}
}
