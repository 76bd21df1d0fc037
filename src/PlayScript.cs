/*
 * Holds the level's parts and drives the run as a whole: RunFalls starts the bridge and presses
 * the falls with waterHeight, and Failed shows the tip for the failed step and resets every part.
 * PreSuccess and Success end the run and show the success panel.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 机关关卡：小车撞球、球打开关放水、水柱冲落石头、杠杆推桥、奥豆过桥
/// </summary>
public class PlayScript : MonoBehaviour
{
  public bool step1Success;
  public bool isRunning;
  public float waterHeight;
  public CarScript carScript;
  public BallScript ballScript;
  public FallsScript fallsScript;
  public LeverPointScript leverPointScript;
  public BridgeScript bridgeScript;
  public OdevScript odevScript;
  public GameObject leverGuide;
  public GameObject switchObject;
  public Text tipText;
  public GameObject successPanel;

  public void RunFalls()
  {
    isRunning = true;
    bridgeScript.IsRunning(true);
    fallsScript.SetPress(waterHeight);
  }

  public void StopGuide2()
  {
    leverGuide.SetActive(false);
  }

  public void Failed(int step)
  {
    isRunning = false;
    step1Success = false;
    // Steps 1 and 2 have their own tip and any other number gets the general one, in Chinese when
    // the system language is Chinese.
    if (step == 1)
    {
      tipText.text = Util.isChinese() ? StringCN.distance_car_error1 : StringEN.distance_car_error1;
    }
    else if (step == 2)
    {
      tipText.text = Util.isChinese() ? StringCN.distance_car_error2 : StringEN.distance_car_error2;
    }
    else
    {
      tipText.text = Util.isChinese() ? StringCN.distance_car_error : StringEN.distance_car_error;
    }
    tipText.gameObject.SetActive(true);
    carScript.Reset();
    ballScript.Reset();
    switchObject.SetActive(true);
    ballScript.switchEn.SetActive(false);
    fallsScript.Reset();
    fallsScript.stoneScript.Reset();
    leverPointScript.ReSet();
    leverPointScript.ResetBar();
    bridgeScript.Reset();
    odevScript.Reset();
  }

  public void ClearCollision()
  {
    step1Success = false;
  }

  public void PreSuccess()
  {
    // Only stops the run; the panel appears once Success is called.
    isRunning = false;
  }

  public void Success()
  {
    successPanel.SetActive(true);
  }
}
