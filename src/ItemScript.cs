/*
 * CreatSprite clones item, activates it and places it at this object's position with z -1. It sets
 * the clone's Item1 type from this object's tag (item1 to item5 give 0 to 4; any other tag leaves
 * the default 0) and starts the clone's drag.
 */
using UnityEngine;

public class ItemScript : MonoBehaviour
{
  public GameObject item;

  // Use this for initialization
  void Start()
  {
  }

  // Update is called once per frame
  void Update()
  {
  }

  public void CreatSprite()
  {
    GameObject newObj = GameObject.Instantiate(item);
    newObj.SetActive(true);
    Vector3 v3 = this.transform.position;
    v3.z = -1;
    newObj.transform.position = v3;
    Item1 item1 = newObj.GetComponent<Item1>();
    if (this.gameObject.tag.Equals("item1"))
    {
      item1.SetType(0);
    }
    if (this.gameObject.tag.Equals("item2"))
    {
      item1.SetType(1);
    }
    if (this.gameObject.tag.Equals("item3"))
    {
      item1.SetType(2);
    }
    if (this.gameObject.tag.Equals("item4"))
    {
      item1.SetType(3);
    }
    if (this.gameObject.tag.Equals("item5"))
    {
      item1.SetType(4);
    }
    item1.drag();
  }
}
