/*
 * Runs GET and POST requests as coroutines on this singleton and passes the outcome to callbacks.
 * A null form selects GET, and any other form selects POST. Either the error callback receives the
 * error text or the success callback receives the body decoded as UTF-8. Each callback may be
 * null.
 */
using UnityEngine;
using System.Collections;
using LitJson;

public class NetWorkController : Singleton<NetWorkController> {

	public void Get (string url, System.Action<string> successAction, System.Action<string> errorAction)
	{
		StartCoroutine (DoRequest (url, null, successAction, errorAction));
	}

	public void Post (string url, WWWForm form, System.Action<string> successAction, System.Action<string> errorAction)
	{
		StartCoroutine (DoRequest (url, form, successAction, errorAction));
	}

	private IEnumerator DoRequest (string url, WWWForm form, System.Action<string> successAction, System.Action<string> errorAction)
	{
		UnityEngine.Networking.UnityWebRequest www;

		if (form == null) {
			www = UnityEngine.Networking.UnityWebRequest.Get (url);
		} else {
			www = UnityEngine.Networking.UnityWebRequest.Post (url, form);
		}

		// Suspends the coroutine until the request finishes, so dealResponse only runs on a
		// completed request.
		yield return  www.Send ();
		dealResponse (www, successAction, errorAction);
		// Runs after the callbacks have returned, so they read the response before the request is
		// disposed.
		www.Dispose ();
	}

	private void dealResponse (UnityEngine.Networking.UnityWebRequest www, System.Action<string> successAction, System.Action<string> errorAction)
	{
		if (www.isError) {
			if (errorAction != null) {
				errorAction (www.error);
			}
		} else {
			Debug.Log ("response:" + www.downloadHandler.text);
			// The success callback gets the raw body bytes decoded as UTF-8, not the handler's
			// text.
			byte[] buffer = www.downloadHandler.data;
			if (successAction != null) {
				string responseJson = System.Text.Encoding.UTF8.GetString (buffer);
				successAction (responseJson);
			}
		}
	}
}
