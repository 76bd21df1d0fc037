/*
 * Holds two slots, tagged "0" and "1", referenced by obj1 and obj2. Buttons spawn BaseSpriteT3
 * copies from sprites. Create moves an object into a slot, destroying any occupant first.
 * RemoveObj and Reset empty the slots, and guide and run calls go to contoroller2.
 */
using UnityEngine;

public class ThreoyController : MonoBehaviour
{

  public BaseSpriteT3 obj1;
  public BaseSpriteT3 obj2;
  public BaseSpriteT3[] sprites;
  public Contoroller2 contoroller2;
  // Use this for initialization
  void Start()
  {

  }

  // Update is called once per frame
  void Update()
  {

  }

  public void StopGuide()
  {
    // Each flag is cleared after its stop, so repeated calls do nothing.
    if (contoroller2.isGuide)
    {
      contoroller2.StopGuide();
      contoroller2.isGuide = false;
    }
    if (contoroller2.isObjGuide)
    {
      contoroller2.StopGuide2();
      contoroller2.isObjGuide = false;
    }
  }

  public void Run()
  {
    contoroller2.Run();
  }

  public void OnButtonDown(BaseSpriteT3 obj)
  {
    // value is 1 while the button is held and 0 after release.
    obj.value = 1;
  }

  public void OnButtonUp(BaseSpriteT3 obj)
  {
    obj.value = 0;
  }

  public void StartRun()
  {
    contoroller2.Run();
  }

  public void OnButtonTouch(int index)
  {
    if (contoroller2.isRunning)
    {
      return;
    }
    // index must lie within sprites. It becomes the object's type, which Create's offset switch
    // reads.
    BaseSpriteT3 baseObj = UnityEngine.Object.Instantiate(sprites[index]);
    baseObj.type = index;
    baseObj.OnStartCreate();
  }

  public void Create(BaseSpriteT3 obj, GameObject positionObj)
  {
    // A false result means the slot is taken, so the occupant is destroyed before the new object
    // takes its reference.
    if (!CanPutDown(obj, positionObj))
    {
      if (positionObj.tag.Equals("0"))
      {
        if (obj1 != null)
        {
          GameObject.Destroy(obj1.gameObject);
        }
      }
      else if (positionObj.tag.Equals("1"))
      {
        if (obj2 != null)
        {
          GameObject.Destroy(obj2.gameObject);
        }
      }
    }
    if (positionObj.tag.Equals("0"))
    {
      obj.transform.position = positionObj.transform.position;
      obj1 = obj;
    }
    else if (positionObj.tag.Equals("1"))
    {
      obj.transform.position = positionObj.transform.position;
      obj2 = obj;
    }
    // For a tag other than "0" or "1", the object keeps its x and y but still gets the z and type
    // offset.
    Vector3 position = obj.transform.position;
    position.z = -10;
    // Example: type 2 in a slot at y 1.0 ends at y 1.35 and z -10. Types outside 0 to 4 get no y
    // offset.
    switch (obj.type)
    {
      case 0:
        position.y += 0.1f;
        break;
      case 1:
        position.y += 0.3f;
        break;
      case 2:
        position.y += 0.35f;
        break;
      case 3:
        position.y += 0.2f;
        break;
      case 4:
        position.y += 0.3f;
        break;
    }
    obj.transform.position = position;
  }

  public bool CanPutDown(BaseSpriteT3 obj, GameObject positionObj)
  {
    if (positionObj.tag.Equals("0"))
    {
      if (obj1 != null)
      {
        return false;
      }
    }
    else if (positionObj.tag.Equals("1"))
    {
      if (obj2 != null)
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>
  /// Only drops the reference; the object itself is not destroyed here.
  /// </summary>
  public void RemoveObj(GameObject positionObj)
  {
    if (positionObj.tag.Equals("0"))
    {
      obj1 = null;
    }
    else if (positionObj.tag.Equals("1"))
    {
      obj2 = null;
    }
  }

  public void Reset()
  {
    if (obj1 != null)
    {
      GameObject.Destroy(obj1.gameObject);
    }
    if (obj2 != null)
    {
      GameObject.Destroy(obj2.gameObject);
    }
  }
}
