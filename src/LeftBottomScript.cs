using UnityEngine;

public class LeftBottomScript : MonoBehaviour
{
  public bool isColl;
  // Use this for initialization
  void Start()
  {

  }

  // Update is called once per frame
  void Update()
  {

  }

  void OnCollisionEnter2D(Collision2D coll)
  {
    if (coll.gameObject.tag == "bridge")
    {
      isColl = true;
      Debug.Log("left: OnCollisionEnter2D");
    }
  }

  void OnCollisionExit2D(Collision2D coll)
  {
    if (coll.gameObject.tag == "bridge")
    {
      isColl = false;
      Debug.Log("left: OnCollisionExit2D");
    }
  }
}
