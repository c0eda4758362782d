/*
 * Threshold settings for one sensor data component: the comparison name, yellow and red upper
 * limits, optional lower limits, an offset, unit details and a disabled flag. CompareExpression
 * and the four limits match the inputs that ThresholdEvaluator.Evaluate takes.
 */
namespace Brimeto.MonSol.ClientLib.Model
{
 class SensorDataTypeComponentThreshold {
  public int SensorId { get; set; }
  public string Label { get; set; } // ex. Easting, Northing etc. refer to component Name in Settings.ini
  public string Name { get; set; }
  public string Unit { get; set; }
  public string UnitType { get; set; }
  public string UnitSymbol { get; set; }
  public string CompareExpression { get; set; }
  public string ComponentEvaluatorKey { get; set; }
  public double Offset { get; set; }
  public double Yellow { get; set; }
  public double Red { get; set; }

  public double? LowerYellow { get; set; }
  public double? LowerRed { get; set; }
  public bool Disabled { get; set; }
  public string DataType { get; set; }
 }

}
