/*
 * Wires and spreads voltage as Contoroller does, but the motor step differs: UpdateCircuit sets
 * each motor's direction, lists the motors across the battery and switches the others off. Once
 * Run is called, Update turns the listed motors on each frame only when both parts held by
 * threoyController have value 1, and off otherwise.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 元件原理：与 Contoroller 相同的连线与电路，运行后电机只在两个槽位都导通时转动
/// </summary>
public class Contoroller2 : MonoBehaviour
{
  public bool isRunning;
  public bool isGuide;
  public bool isObjGuide;
  public GameObject guide;
  public GameObject objGuide;
  public ThreoyController threoyController;
  private PoloScript2 startPolo;
  private PoloScript2 endPolo;
  private List<PoloScript2[]> wires = new List<PoloScript2[]>();
  private List<GameObject> lines = new List<GameObject>();
  /// <summary>
  /// Cleared and refilled by every UpdateCircuit; only these motors are switched on or off in
  /// Update.
  /// </summary>
  private List<MotorScript2> wiredMotors = new List<MotorScript2>();

  void Update()
  {
    if (!isRunning)
    {
      return;
    }
    BaseSpriteT3 obj1 = threoyController.obj1;
    BaseSpriteT3 obj2 = threoyController.obj2;
    // A missing part in either slot counts as not conducting, e.g. obj1 with value 1 and obj2 null
    // gives false.
    bool conduct = obj1 != null && obj1.value == 1 && obj2 != null && obj2.value == 1;
    foreach (MotorScript2 motor in wiredMotors)
    {
      motor.isConnect = conduct;
    }
  }

  public void Run()
  {
    isRunning = true;
  }

  public void SetStartPolo(PoloScript2 polo)
  {
    startPolo = polo;
  }

  public void SetEndPolo(PoloScript2 polo)
  {
    endPolo = polo;
  }

  public void Connect()
  {
    if (startPolo != null && endPolo != null && startPolo != endPolo)
    {
      startPolo.Connect(endPolo.transform.position);
      wires.Add(new PoloScript2[] { startPolo, endPolo });
      UpdateCircuit();
    }
    else if (startPolo != null)
    {
      startPolo.DisConnect();
    }
  }

  public void addLine(GameObject line)
  {
    lines.Add(line);
  }

  public void StopGuide()
  {
    guide.SetActive(false);
  }

  public void StopGuide2()
  {
    objGuide.SetActive(false);
  }

  private void UpdateCircuit()
  {
    HashSet<PoloScript2> charged = new HashSet<PoloScript2>();
    foreach (PoloScript2 polo in FindObjectsOfType<PoloScript2>())
    {
      polo.SetDefaultVoltage();
      if (polo.isSource)
      {
        polo.voltage = polo.isPositive ? Contoroller.PositiveVoltage : Contoroller.NegativeVoltage;
        charged.Add(polo);
      }
    }
    Contoroller.CarryAlongWires(charged, wires, (from, to) => to.voltage = from.voltage);
    wiredMotors.Clear();
    foreach (MotorScript2 motor in FindObjectsOfType<MotorScript2>())
    {
      motor.isClockwise = motor.anode.voltage == Contoroller.PositiveVoltage;
      if (Contoroller.IsAcrossBattery(motor.anode.voltage, motor.cathode.voltage))
      {
        wiredMotors.Add(motor);
      }
      else
      {
        // Motors off the battery are switched off here, since Update never touches them.
        motor.isConnect = false;
      }
    }
  }
}
