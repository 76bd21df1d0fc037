/*
 * Reads the current user's count, kept under that user's key plus BQ, and 0 if absent.
 */
using UnityEngine;

public class PlayerManager {

	/// <summary>
	/// 当前用户的水晶数量
	/// </summary>
	public static int GetBQ(){
		string current = PlayerPrefs.GetString (ConfigScript.CurrentUser, string.Empty);
		return PlayerPrefs.GetInt (current + ConfigScript.BQ, 0);
	}
}
