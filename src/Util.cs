/*
 * Helpers: isChinese accepts any of the three Chinese system languages, and loadPrefabTranfrom
 * instantiates a Resources prefab under a parent, keeping its local values.
 */
using UnityEngine;

public class Util {

	public static bool isChinese(){
		SystemLanguage language = Application.systemLanguage;
		return language == SystemLanguage.Chinese || language == SystemLanguage.ChineseSimplified || language == SystemLanguage.ChineseTraditional;
	}

	public static GameObject loadPrefabTranfrom(string path, GameObject parent){
		GameObject obj = GameObject.Instantiate (Resources.Load (path)) as GameObject;
		obj.transform.SetParent (parent.transform, false);
		return obj;
	}

	public static float toBit(float value){
		// Halves round to the even number, so 2.5 gives 2 and 3.5 gives 4.
		return Mathf.Round (value);
	}
}
