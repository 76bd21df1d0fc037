/*
 * Animates a column and a blaze object. SetPress sets a target, and changePress steps 0.01 per
 * frame toward it, with the blaze and column moved by updatePosition. If the target is above
 * startPress and strictly between 0.5 and 0.78, UpdateCane runs after one second. Any other target
 * leads to playScript.Failed(2) after two seconds. Reset restores the start values and transforms.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FallsScript : MonoBehaviour
{
  public GameObject blaze;
  public StoneScript stoneScript;
  public PlayScript playScript;
  /// <summary>
  /// Scales press into world height: the blaze y is height*press, and the column centre is offset
  /// by half that.
  /// </summary>
  private static float height = 2.19f;
  public Vector3 fallsStartPostion;
  public Vector3 blazeStatyPostion;
  public Vector3 fallsStartScale;
  private bool isRunning = false;
  private float press;
  private float startPress;
  private float changePress;
  void Start()
  {
    startPress = 0.174f;
    changePress = startPress;
    fallsStartPostion = this.transform.position;
    blazeStatyPostion = blaze.transform.position;
    fallsStartScale = this.transform.localScale;
  }

  // Update is called once per frame
  void Update()
  {
    if (isRunning)
    {
      // A target equal to or below startPress takes the else branch, even when equal.
      if (press > startPress)
      {
        changePress += 0.01f;
        // The clamp makes changePress land exactly on press, so the equality test below can
        // succeed. A target of 0.6 starting from 0.174 arrives after 43 frames.
        changePress = changePress > press ? press : changePress;
        updatePosition(changePress);
        if (changePress == press)
        {
          if (press > 0.5f && press < 0.78f)
          {
            //成功
            isRunning = false;
            StartCoroutine(UpdateCane());
          }
          else
          {
            isRunning = false;
            StartCoroutine(CheckTwoStep());
          }
        }
      }
      else
      {
        // On this branch one step at most is taken, then running stops and failure is scheduled.
        changePress -= 0.01f;
        changePress = changePress < press ? press : changePress;
        updatePosition(changePress);
        isRunning = false;
        StartCoroutine(CheckTwoStep());
      }
    }
  }

  IEnumerator CheckTwoStep()
  {
    yield return new WaitForSeconds(2);
    playScript.Failed(2);
  }

  public void SetPress(float press)
  {
    this.press = press;
    isRunning = true;
  }

  /// <summary>
  /// Example: press 0.5 gives a blaze y of 1.095 + 0.1 = 1.195, a column y scale of 0.75, and a
  /// column y of start + 0.5475.
  /// </summary>
  void updatePosition(float press)
  {
    Vector3 blazePosition = blaze.transform.position;
    blazePosition.y = height * press;
    blazePosition.y += 0.1f;
    blaze.transform.position = blazePosition;
    Vector3 scale = this.transform.localScale;
    scale.y = press * 1.5f;
    this.transform.localScale = scale;

    Vector3 position = this.transform.position;
    position.y = fallsStartPostion.y + height / 2 * press;
    this.transform.position = position;
  }

  IEnumerator UpdateCane()
  {
    yield return new WaitForSeconds(1);
    stoneScript.UpdataCane();
    playScript.ClearCollision();
  }

  public void Reset()
  {
    isRunning = false;
    press = 0.174f;
    startPress = press;
    changePress = startPress;
    this.transform.position = fallsStartPostion;
    blaze.transform.position = blazeStatyPostion;
    this.transform.localScale = fallsStartScale;
  }
}
