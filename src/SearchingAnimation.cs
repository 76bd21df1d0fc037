using UnityEngine;
using UnityEngine.UI;

public class SearchingAnimation : MonoBehaviour {

	public Image image;

	private Vector3 v3 = Vector3.zero;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		v3.z = v3.z - 1.5f;
		image.rectTransform.localEulerAngles = v3;
	}
}
