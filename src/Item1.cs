/*
 * After drag(), the object follows the pointer every frame at z -3 until placed. Placement comes
 * from the space key when ConfigScript.isEditor is set, and otherwise from no touches remaining.
 * The trigger callbacks keep the last entered collider and whether something overlaps.
 */
using UnityEngine;

public class Item1 : MonoBehaviour
{
  private bool isCreating = false;
  private bool isCollid = false;
  private int type;
  private Collider2D collider2D;

  // Use this for initialization
  void Start()
  {

  }

  // Update is called once per frame
  void Update()
  {
    if (isCreating)
    {
      Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
      // A fixed z keeps the dragged object at one depth in front of the scene.
      mousePosition.z = -3f;
      this.gameObject.transform.position = mousePosition;
      if (ConfigScript.isEditor)
      {
        if (Input.GetKeyDown("space"))
        {
          Create();
        }
      }
      else
      {
        //触摸屏
        if (Input.touchCount == 0)
        {
          Create();
        }
      }
    }
  }

  public void SetType(int type)
  {
    this.type = type;
  }

  public void drag()
  {
    isCreating = true;
  }

  private void Create()
  {
    isCreating = false;
  }

  void OnTriggerEnter2D(Collider2D collider2D)
  {
    this.collider2D = collider2D;
    isCollid = true;
  }

  void OnTriggerExit2D(Collider2D collider2D)
  {
    isCollid = false;
  }

}
