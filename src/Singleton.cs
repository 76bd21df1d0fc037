/*
 * Instance finds the scene's T or creates one, marks it kept across scene loads and caches it;
 * OnDestroy clears the cache so the next call looks again.
 */
using UnityEngine;

/// <summary>
/// 单例基类：Instance 为场景中的实例，没有则新建，跨场景保留
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T instance;

	public static T Instance {
		get {
			if (instance == null) {
				instance = FindObjectOfType<T> ();
				if (instance == null) {
					instance = new GameObject (typeof(T).Name).AddComponent<T> ();
				}
				DontDestroyOnLoad (instance.gameObject);
			}
			return instance;
		}
	}

	protected virtual void OnDestroy ()
	{
		if (instance == this) {
			instance = null;
		}
	}
}
