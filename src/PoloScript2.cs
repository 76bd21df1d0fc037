using UnityEngine;

/// <summary>
/// Pole wired by dragging, bound to Contoroller2. Hover sets it as the end pole and highlights it.
/// A press makes it the start pole and spawns a selection line and an idle line from it. A drag
/// pulls both to the pointer. Release destroys the selection line, calls Connect on the controller
/// and clears the start pole. Each mouse handler returns at once over UI or while the controller
/// runs.
/// </summary>
public class PoloScript2 : BaseEventScript
{
  public Contoroller2 contoroller;
  private SpriteRenderer spriteRenderer;
  public bool isSource;
  public bool isPositive;
  public GameObject selectLine;
  public GameObject idleLine;
  private GameObject lineS;
  private GameObject lineI;
  private LineRenderer lineRendererS;
  private LineRenderer lineRendererI;
  private bool isStartPole = false;
  /// <summary>
  /// SetDefaultVoltage puts -10 here in Start.
  /// </summary>
  public int voltage;
  // Use this for initialization
  void Start()
  {
    spriteRenderer = this.GetComponent<SpriteRenderer>();
    SetDefaultVoltage();
  }

  // Update is called once per frame
  void Update()
  {
  }
  void OnMouseEnter()
  {
    if (IsClickUGUI())
    {
      return;
    }
    if (contoroller.isRunning)
    {
      return;
    }
    contoroller.SetEndPolo(this);
    HighLight();
  }
  void OnMouseExit()
  {
    if (IsClickUGUI())
    {
      return;
    }
    if (contoroller.isRunning)
    {
      return;
    }
    contoroller.SetEndPolo(null);
    // Keeps the highlight on the pole a drag started from.
    if (isStartPole)
    {
      return;
    }
    Normal();
  }

  private void OnMouseDown()
  {
    if (IsClickUGUI())
    {
      return;
    }
    if (contoroller.isRunning)
    {
      return;
    }
    isStartPole = true;
    contoroller.SetStartPolo(this);
    // The selection line exists only during a drag; the idle line remains until DisConnect
    // destroys it.
    lineS = GameObject.Instantiate(selectLine);
    lineS.SetActive(true);
    lineS.transform.position = Vector3.zero;
    lineRendererS = lineS.GetComponent<LineRenderer>();
    Vector3 v3 = this.transform.position;
    v3.z = -1;
    // Lines begin with zero length at the pole: the selection line at z -1, the idle line at z -2.
    lineRendererS.SetPosition(0, v3);
    lineRendererS.SetPosition(1, v3);

    lineI = GameObject.Instantiate(idleLine);
    lineI.SetActive(true);
    lineI.transform.position = Vector3.zero;
    lineRendererI = lineI.GetComponent<LineRenderer>();
    v3.z = -2;
    lineRendererI.SetPosition(0, v3);
    lineRendererI.SetPosition(1, v3);
  }

  void OnMouseDrag()
  {
    if (IsClickUGUI())
    {
      return;
    }
    // Runs before the running check, so every drag not over UI stops the second guide.
    contoroller.StopGuide2();
    // Only the pole that received the press moves its lines.
    if (contoroller.isRunning || !isStartPole)
    {
      return;
    }
    Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
    mousePosition.z = -1f;
    lineRendererS.SetPosition(1, mousePosition);
    mousePosition.z = -2f;
    lineRendererI.SetPosition(1, mousePosition);
  }

  private void OnMouseUp()
  {
    if (IsClickUGUI())
    {
      return;
    }
    if (contoroller.isRunning)
    {
      return;
    }
    isStartPole = false;
    Normal();
    GameObject.Destroy(lineS);
    // Connect is called before the start pole is cleared, so the controller still sees it.
    contoroller.Connect();
    contoroller.SetStartPolo(null);
  }

  public void HighLight()
  {
    // A source pole takes the first branch whatever isPositive holds.
    if (isSource)
    {
      spriteRenderer.sprite = Resources.Load("Images/Theory/circuit10_3_2", typeof(Sprite)) as Sprite;
    }
    else if (isPositive)
    {
      spriteRenderer.sprite = Resources.Load("Images/Theory/circuit13_2", typeof(Sprite)) as Sprite;
    }
    else
    {
      spriteRenderer.sprite = Resources.Load("Images/Theory/circuit14_2", typeof(Sprite)) as Sprite;
    }
  }

  public void Normal()
  {
    if (isSource)
    {
      spriteRenderer.sprite = Resources.Load("Images/Theory/circuit10_3", typeof(Sprite)) as Sprite;
    }
    else if (isPositive)
    {
      spriteRenderer.sprite = Resources.Load("Images/Theory/circuit13_1", typeof(Sprite)) as Sprite;
    }
    else
    {
      spriteRenderer.sprite = Resources.Load("Images/Theory/circuit14_1", typeof(Sprite)) as Sprite;
    }
  }

  public void Connect(Vector3 v)
  {
    // z -2 matches the depth the idle line was created at.
    v.z = -2;
    lineRendererI.SetPosition(1, v);
    // The controller receives lineI once its end is fixed.
    contoroller.addLine(lineI);
  }

  public void DisConnect()
  {
    GameObject.Destroy(lineI);
  }

  public void SetDefaultVoltage()
  {
    voltage = -10;
  }
}
