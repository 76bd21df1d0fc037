/*
 * Gives the ball a force stored earlier by SetForce, on the first touch with a car-tagged object.
 * Touching a switch-tagged object sets playScript.step1Success, hides that switch, shows switchEn
 * and calls RunFalls. Reset puts the ball back at its Start position.
 */
using UnityEngine;

public class BallScript : MonoBehaviour
{
  public GameObject switchEn;
  private Vector2 forceVector2;
  public PlayScript playScript;
  private Vector3 startPositon;
  /// <summary>
  /// Blocks a second launch after the first car contact; only Reset clears it.
  /// </summary>
  private bool isAddForce = false;
  // Use this for initialization
  void Start()
  {
    startPositon = this.transform.position;
  }

  // Update is called once per frame
  void Update()
  {
  }

  public void SetForce(Vector2 forceVector2)
  {
    this.forceVector2 = forceVector2;
  }

  void OnCollisionEnter2D(Collision2D coll)
  {
    if (coll.gameObject.tag.Equals("car") && !isAddForce)
    {
      this.GetComponent<Rigidbody2D>().AddForce(forceVector2);
      isAddForce = true;
    }
    if (coll.gameObject.tag.Equals("switch"))
    {
      playScript.step1Success = true;
      coll.gameObject.SetActive(false);
      switchEn.SetActive(true);
      playScript.RunFalls();
    }
  }

  public void Reset()
  {
    this.transform.position = startPositon;
    this.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
    isAddForce = false;
  }
}
