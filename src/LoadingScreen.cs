/*
 * Keeps the loading screen alive across scene loads, draws its background at 1.2 times scale, and
 * destroys the object when Unload is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingScreen : MonoBehaviour {

	public Image bg;

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad (this.gameObject);
		bg.gameObject.GetComponent<RectTransform> ().localScale = Vector3.one * 1.2f;
	}

	public void Unload(){
		Destroy (this.gameObject);
	}
}
