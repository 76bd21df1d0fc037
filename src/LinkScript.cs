/*
 * Relays 2D trigger contacts to nodes. When a collider carrying a NodeScript enters this object's
 * trigger, that node's OnLink runs; when it leaves, its Unlink runs. Colliders without a
 * NodeScript are ignored.
 */
using UnityEngine;

public class LinkScript : MonoBehaviour {
	public ProgramController controller;
	// Use this for initialization
	void Start () {
		
	}
	

	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter2D(Collider2D other){		
		NodeScript node = other.gameObject.GetComponent<NodeScript>();
		if (node != null) {
			node.OnLink ();
			Debug.Log ("name"+other.gameObject.name);
		}
	}

	void OnTriggerExit2D(Collider2D other){
		NodeScript node = other.gameObject.GetComponent<NodeScript>();
		if (node != null) {
			node.Unlink();
			Debug.Log ("name"+other.gameObject.name);
		}
	}
}
