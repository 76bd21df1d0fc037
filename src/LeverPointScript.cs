using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lever point that the user drags sideways. Pressing or dragging stops playScript's second guide.
/// ReSet restores this point's start position, and ResetBar restores the bar's recorded position
/// and rotation.
/// </summary>
public class LeverPointScript : BaseEventScript
{
  public GameObject bar;
  private Vector3 barPosition;
  private Vector3 barRotation;
  private Vector3 startPositon;
  public PlayScript playScript;

  void Start()
  {
    barPosition = bar.transform.position;
    barRotation = bar.transform.localEulerAngles;
    startPositon = this.transform.position;
  }

  // Update is called once per frame
  void Update()
  {

  }

  void OnMouseDown()
  {
    playScript.StopGuide2();
  }

  void OnMouseDrag()
  {
    playScript.StopGuide2();
    // The guide is stopped before this check, so even drags over UI stop it.
    if (IsClickUGUI())
    {
      return;
    }
    if (playScript.isRunning)
    {
      return;
    }
    Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
    mousePosition.z = this.transform.position.z;
    // Only x follows the pointer; y and z stay as they are.
    mousePosition.y = this.transform.position.y;
    // x is clamped to 3.75 through 6.55, e.g. a pointer at 7.0 puts the point at 6.55.
    if (mousePosition.x > 6.55)
    {
      mousePosition.x = 6.55f;
    }
    if (mousePosition.x < 3.75)
    {
      mousePosition.x = 3.75f;
    }
    this.transform.position = mousePosition;
  }

  public void ReSet()
  {
    this.transform.position = startPositon;
  }

  public void ResetBar()
  {
    bar.transform.position = barPosition;
    bar.transform.localEulerAngles = barRotation;
  }
}
