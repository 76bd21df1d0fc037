using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
/// <summary>
/// Character whose child objects show its states: 0 idle, 1 walk, 2 after a bridge hit, 3 blink, 4
/// success. Walk moves it right 0.035 per frame and pins its y over the span. Past x 0.1 it calls
/// Success, which calls PreSuccess and then playScript.Success two seconds later. Failed forwards
/// as Failed(3). While idle, a blink may start every 300 fixed steps.
/// </summary>
public class OdevScript : MonoBehaviour
{

  public bool isWalking = false;
  public bool isDizzying = false;
  public bool isSuccess = false;
  private Vector3 startPosition;
  public PlayScript playScript;
  /// <summary>
  /// Counts FixedUpdate calls for the blink timer and is zeroed after each blink, bridge hit or
  /// Reset.
  /// </summary>
  private int time = 0;
  // Use this for initialization
  void Start()
  {
    isSuccess = false;
    isWalking = false;
    startPosition = this.transform.position;
  }

  // Update is called once per frame
  void Update()
  {
    if (!isSuccess && isWalking)
    {
      Vector3 v3 = this.transform.position;
      v3.x = v3.x + 0.035f;
      this.transform.position = v3;
      // Between -0.1 and 0.1, y is left unchanged.
      if (this.transform.position.x >= -3.95f && this.transform.position.x <= -0.1f)
      {
        Vector3 v31 = this.transform.position;
        v31.y = -1.65f;
        this.transform.position = v31;
      }
      else if (this.transform.position.x >= 0.1f)
      {
        Vector3 v32 = this.transform.position;
        v32.y = -2.05f;
        this.transform.position = v32;
        Success();
      }
    }
  }

  void FixedUpdate()
  {
    time++;
    if (time == 300)
    {
      time = 0;
      if (!isWalking && !isDizzying)
      {
        // Range with ints excludes 5, so values 0 to 4 occur and values 0 and 1 blink: 2 chances
        // in 5.
        int blink = UnityEngine.Random.Range(0, 5);
        if (blink < 2)
        {
          HideAllOdev();
          this.transform.GetChild(3).gameObject.SetActive(true);
          StartCoroutine(EndBlink());
        }
      }
    }
  }

  IEnumerator EndBlink()
  {
    yield return new WaitForSeconds(0.6f);
    // If walking or a bridge hit began during the blink, that state's child stays shown.
    if (isWalking || isDizzying) yield break;
    HideAllOdev();
    this.transform.GetChild(0).gameObject.SetActive(true);
    time = 0;
  }

  public void Walk()
  {
    // With the collider off, OnCollisionEnter2D no longer fires for this character while it walks.
    this.GetComponent<Collider2D>().enabled = false;
    HideAllOdev();
    this.transform.GetChild(1).gameObject.SetActive(true);
    isWalking = true;
  }

  private void Success()
  {
    isSuccess = true;
    HideAllOdev();
    this.transform.GetChild(4).gameObject.SetActive(true);
    playScript.PreSuccess();
    StartCoroutine(TellSuccess());
  }

  public void Failed()
  {
    playScript.Failed(3);
  }

  IEnumerator TellSuccess()
  {
    yield return new WaitForSeconds(2.0f);
    playScript.Success();
  }

  void OnCollisionEnter2D(Collision2D coll)
  {
    if (!isWalking)
    {
      if (coll.gameObject.tag.Equals("bridge"))
      {
        // isDizzying suppresses blinking until ResetOdev clears it three seconds later.
        isDizzying = true;
        HideAllOdev();
        this.transform.GetChild(2).gameObject.SetActive(true);
        StartCoroutine(ResetOdev());
      }
    }
  }

  IEnumerator ResetOdev()
  {
    yield return new WaitForSeconds(3);
    HideAllOdev();
    this.transform.GetChild(0).gameObject.SetActive(true);
    isDizzying = false;
    time = 0;
  }

  void HideAllOdev()
  {
    // The loop stops before the last child, so that child is never hidden here.
    for (int i = 0; i < this.transform.childCount - 1; i++)
    {
      this.transform.GetChild(i).gameObject.SetActive(false);
    }
  }

  public void Reset()
  {
    isWalking = false;
    isDizzying = false;
    isSuccess = false;
    this.GetComponent<Collider2D>().enabled = true;
    this.transform.position = startPosition;
    HideAllOdev();
    this.transform.GetChild(0).gameObject.SetActive(true);
    time = 0;
  }
}
