/*
 * Each frame this draws a two-point line from fromObject to toObject at a fixed depth of 85 and
 * turns toObject to follow the line's direction. It does nothing while either end is unset.
 */
using UnityEngine;

public class DashLineScript : MonoBehaviour {

	public GameObject fromObject;
	public GameObject toObject;
	private LineRenderer lr;
	private Vector3[] positions;
	// Use this for initialization
	void Start () {
		lr = GetComponent<LineRenderer> ();
		positions = new Vector3[2];
	}
	
	// Update is called once per frame
	void Update () {
		if (fromObject != null && toObject != null) {
			positions [0] = fromObject.transform.position;
			positions [0].z = 85;
			positions [1] = toObject.transform.position;
			positions [1].z = 85;
			lr.SetPositions (positions);
			lr.material.SetTextureScale ("_MainTex", new Vector2 (5, 1));
			// Atan2 gives the line's direction in radians and the +90 degree offset sets
			// toObject's z rotation. For example, a line pointing straight right gives 0 radians
			// and a rotation of 90 degrees.
			float angle = Mathf.Atan2 (positions [1].y - positions [0].y, positions [1].x - positions [0].x);
			toObject.transform.eulerAngles = new Vector3 (
				0, 
				0,
				Mathf.Rad2Deg * angle + 90 
			);
		}
	}
}
