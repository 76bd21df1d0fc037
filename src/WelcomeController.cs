/*
 * Picks the Chinese or English welcome sprite at start, then opens MainScene with the loading
 * panel shown and adds it to the history.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 欢迎场景控制类
/// </summary>
public class WelcomeController : BaseSceneController
{

	public Image image;
	public Sprite cnSprite;
	public Sprite enSprite;

	void Start(){
		if (Util.isChinese()) {
			image.sprite = cnSprite;
		} else {
			image.sprite = enSprite;
		}
	}

	public void GotoMainScene(){
		SceneController.Instance.EnterScene("MainScene",true);
	}
}
