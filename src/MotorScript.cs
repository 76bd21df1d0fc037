/*
 * While isConnect is set, rotates the object about z by 2 degrees per frame, or 4 with
 * isHighSpeed, negative when isClockwise. The rate is per frame, not per second. anode and cathode
 * are only held here.
 */
using UnityEngine;

public class MotorScript : MonoBehaviour
{
  public bool isConnect;
  public bool isClockwise;
  public bool isHighSpeed;
  public PoloScript anode;
  public PoloScript cathode;
  // Use this for initialization
  void Start()
  {

  }

  // Update is called once per frame
  void Update()
  {
    if (isConnect)
    {
      if (isHighSpeed)
      {
        this.transform.Rotate(0, 0, isClockwise ? -2 : 2);
        this.transform.Rotate(0, 0, isClockwise ? -2 : 2);
      }
      else
      {
        this.transform.Rotate(0, 0, isClockwise ? -2 : 2);
      }
    }
  }
}
