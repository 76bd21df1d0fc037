/*
 * Moves the car right at speed/3 units per second once SetSpeed gives it a speed. SetSpeed also
 * computes the ball's launch force and sends paired values to BlueToothController. Any collision
 * sets the speed to zero, sends zeros, restores the still sprite and stops the animation.
 */
using UnityEngine;

public class CarScript : MonoBehaviour
{

  private float speed;
  public GameObject carBody;
  public BallScript ballScript;
  private Vector3 startPostion;
  // Use this for initialization
  void Start()
  {
    carBody.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("Images/Theory/circuit32_1", typeof(Sprite)) as Sprite;
    carBody.gameObject.GetComponent<Animator>().enabled = false;
    startPostion = this.transform.position;
  }

  // Update is called once per frame
  void Update()
  {
    this.transform.Translate(speed / 3 * Time.deltaTime, 0, 0);
  }

  public void SetSpeed(float speed)
  {
    this.speed = speed;
    Vector2 forceVector2;
    if (speed < 6)
    {
      // Speeds under 6 use this branch, e.g. speed 4 gives (520, 260); speed 6 uses the other
      // branch and gives (640, 540).
      forceVector2 = new Vector2(speed * 130, speed * 65);
    }
    else
    {
      forceVector2 = new Vector2((speed + 2) * 80, speed * 90);
    }
    ballScript.SetForce(forceVector2);
    // Speed 7 gives 100, speed 2 gives 60, and speed 2.5 gives 64 after the int cast truncates
    // 64.0. The two values are sent with opposite signs.
    int pValue = (int)(100 - (7 - speed) * 8);
    BlueToothController.MoveWithoutSpeed(-pValue, pValue);
    carBody.gameObject.GetComponent<Animator>().enabled = true;
  }

  public void Reset()
  {
    this.transform.position = startPostion;
  }

  void OnCollisionEnter2D(Collision2D coll)
  {
    speed = 0;
    BlueToothController.MoveWithoutSpeed(0, 0);
    carBody.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("Images/Theory/circuit32_1", typeof(Sprite)) as Sprite;
    carBody.gameObject.GetComponent<Animator>().enabled = false;
  }
}
