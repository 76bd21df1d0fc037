/*
 * Lays wires between poles and works out which motors turn. Connect uses the two poles set
 * beforehand: distinct ones get a wire and the circuit is recomputed, otherwise the start pole is
 * disconnected. UpdateCircuit calls SetDefaultVoltage on every found pole, gives battery poles 5
 * or 0 and spreads these along the wires. A motor is then connected when its two poles carry 5 and
 * 0, and turns clockwise when its anode has 5.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 电机原理：连线并计算电路，电机接在电池两极上时转动
/// </summary>
public class Contoroller : MonoBehaviour
{
  public bool isRunning;
  public GameObject guide;
  private PoloScript startPolo;
  private PoloScript endPolo;
  private List<PoloScript[]> wires = new List<PoloScript[]>();
  private List<GameObject> lines = new List<GameObject>();
  public const int PositiveVoltage = 5;
  public const int NegativeVoltage = 0;

  public void SetStartPolo(PoloScript polo)
  {
    startPolo = polo;
  }

  public void SetEndPolo(PoloScript polo)
  {
    endPolo = polo;
  }

  public void Connect()
  {
    // With no end pole, or the same pole at both ends, no wire is recorded and the start pole's
    // connection is undone.
    if (startPolo != null && endPolo != null && startPolo != endPolo)
    {
      startPolo.Connect(endPolo.transform.position);
      wires.Add(new PoloScript[] { startPolo, endPolo });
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

  private void UpdateCircuit()
  {
    HashSet<PoloScript> charged = new HashSet<PoloScript>();
    foreach (PoloScript polo in FindObjectsOfType<PoloScript>())
    {
      polo.SetDefaultVoltage();
      if (polo.isSource)
      {
        polo.voltage = polo.isPositive ? PositiveVoltage : NegativeVoltage;
        charged.Add(polo);
      }
    }
    CarryAlongWires(charged, wires, (from, to) => to.voltage = from.voltage);
    foreach (MotorScript motor in FindObjectsOfType<MotorScript>())
    {
      motor.isConnect = IsAcrossBattery(motor.anode.voltage, motor.cathode.voltage);
      motor.isClockwise = motor.anode.voltage == PositiveVoltage;
    }
  }

  /// <summary>
  /// 电压沿导线传到相连的极，直到不再有新的极带电
  /// </summary>
  public static void CarryAlongWires<T>(HashSet<T> charged, List<T[]> wires, System.Action<T, T> carry)
  {
    bool changed = true;
    while (changed)
    {
      changed = false;
      foreach (T[] wire in wires)
      {
        for (int i = 0; i < 2; i++)
        {
          // Add returns false for a pole already charged, so each pole takes its voltage once,
          // from the first wire that reaches it, and the loop ends after a pass that charges
          // nothing new.
          if (charged.Contains(wire[i]) && charged.Add(wire[1 - i]))
          {
            carry(wire[i], wire[1 - i]);
            changed = true;
          }
        }
      }
    }
  }

  public static bool IsAcrossBattery(int anode, int cathode)
  {
    return (anode == PositiveVoltage && cathode == NegativeVoltage) || (anode == NegativeVoltage && cathode == PositiveVoltage);
  }
}
