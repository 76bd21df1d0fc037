/*
 * A part that follows the pointer every frame once OnStartCreate is called, and is released on
 * space in the editor or when no finger touches. On release it goes to ThreoyController.Create
 * with the last slot it entered, or destroys itself if it is over none.
 */
using UnityEngine;

/// <summary>
/// 元件：新建后跟随手指，松开时放入所在的槽位，不在槽位上则销毁
/// </summary>
public class BaseSpriteT3 : MonoBehaviour
{
  public int value;
  public int type;
  private bool isCreating = false;
  private GameObject slot;

  void Update()
  {
    if (isCreating)
    {
      Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
      mousePosition.z = -3f;
      this.transform.position = mousePosition;
      if (ConfigScript.isEditor ? Input.GetKeyDown("space") : Input.touchCount == 0)
      {
        Release();
      }
    }
  }

  public void OnStartCreate()
  {
    isCreating = true;
  }

  private void Release()
  {
    isCreating = false;
    if (slot == null)
    {
      Destroy(this.gameObject);
      return;
    }
    FindObjectOfType<ThreoyController>().Create(this, slot);
  }

  void OnTriggerEnter2D(Collider2D other)
  {
    // Only colliders tagged 0 or 1 count as slots, and entering a new one replaces the earlier
    // one.
    if (other.tag.Equals("0") || other.tag.Equals("1"))
    {
      slot = other.gameObject;
    }
  }

  void OnTriggerExit2D(Collider2D other)
  {
    if (other.gameObject == slot)
    {
      slot = null;
    }
  }
}
