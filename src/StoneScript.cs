/*
 * A stone hanging by a cane: UpdataCane hides the cane and lets physics drop the stone, and Reset
 * shows the cane, stops and freezes the stone at its Start position.
 */
using UnityEngine;

public class StoneScript : MonoBehaviour {

	public GameObject cane;
	private Vector3 startPosition;

	void Start(){
		startPosition = transform.position;
	}

	/// <summary>
	/// 藤条消失，石头落下
	/// </summary>
	public void UpdataCane(){
		cane.SetActive (false);
		GetComponent<Rigidbody2D> ().isKinematic = false;
	}

	/// <summary>
	/// 石头回到藤条上
	/// </summary>
	public void Reset(){
		cane.SetActive (true);
		GetComponent<Rigidbody2D> ().isKinematic = true;
		GetComponent<Rigidbody2D> ().velocity = Vector2.zero;
		transform.position = startPosition;
	}
}
