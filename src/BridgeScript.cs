/*
 * Records the bridge's starting pose. When a lever-tagged object stops touching it while running,
 * it pushes the bridge left. Four seconds later it reads both bottom sensors and calls
 * odevScript.Walk or odevScript.Failed. Reset stops that check, zeroes velocity, restores the pose
 * and writes the pose again after one and after two seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BridgeScript : MonoBehaviour
{
  private Vector3 startPosition;
  private Vector3 startRotation;
  private bool isRunning = false;
  public OdevScript odevScript;
  public LeftBottomScript leftBottomScript;
  public RightScript rightBottomScript;
  // Use this for initialization
  void Start()
  {
    startPosition = this.transform.position;
    startRotation = this.transform.localEulerAngles;
  }

  // Update is called once per frame
  void Update()
  {
  }

  void OnCollisionExit2D(Collision2D coll)
  {
    // Without IsRunning(true), lever contacts are ignored, so nothing is pushed or checked.
    if (coll.gameObject.tag.Equals("lever") && isRunning)
    {
      this.GetComponent<Rigidbody2D>().AddForce(new Vector2(-52, 0));
      StartCoroutine(CheckSuccess());
    }
  }

  IEnumerator CheckSuccess()
  {
    yield return new WaitForSeconds(4);
    // Both sensor flags must be true at the four-second mark. If either is false at that moment,
    // Failed is called.
    if (leftBottomScript.isColl && rightBottomScript.isColl)
    {
      odevScript.Walk();
    }
    else
    {
      odevScript.Failed();
    }
  }

  public void IsRunning(bool isRunning)
  {
    this.isRunning = isRunning;
  }

  public void Reset()
  {
    // Cancels a pending CheckSuccess, so a bridge that has been reset cannot still report Walk or
    // Failed.
    StopAllCoroutines();
    isRunning = false;
    this.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
    this.transform.position = startPosition;
    this.transform.localEulerAngles = startRotation;
    // These delayed writes overwrite any position or rotation the physics body reaches after this
    // reset.
    StartCoroutine(ResetBridge1());
    StartCoroutine(ResetBridge2());
  }

  IEnumerator ResetBridge1()
  {
    yield return new WaitForSeconds(1);
    this.transform.position = startPosition;
    this.transform.localEulerAngles = startRotation;
  }

  IEnumerator ResetBridge2()
  {
    yield return new WaitForSeconds(2);
    this.transform.position = startPosition;
    this.transform.localEulerAngles = startRotation;
  }
}
