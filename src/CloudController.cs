/*
 * Sends a GET request to the cloud server named in ConfigScript and shows "..." while it waits. It
 * then shows either "success" followed by at most the first 20 characters of the response, or the
 * error text, in mTipText.
 */
using UnityEngine;
using UnityEngine.UI;

public class CloudController : BaseSceneController {

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}

	public Text mTipText;

	public void NetWork(){
		mTipText.text = "...";
		string url = "http://" + ConfigScript.cloudServer + "/cloud/script?op=3&carmode=1";

		Singleton<NetWorkController>.Instance.Get (url, (string json) => {
			mTipText.text = "success" + json.Substring(0, Mathf.Min(20, json.Length));
		}, (string error) => {
			mTipText.text = error;
		});
	}

}
