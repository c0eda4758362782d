namespace Brimeto.Rw.Core.Units
{
  /// <summary>
  /// An enumeration of the unit types RailWay supports.
  /// </summary>
  /// <subsystems>
  ///   <subsystem name="UnitsAndLocalization.Unit" version="1"/>
  /// </subsystems>
  public enum Unit
  {
    /// <summary>
    /// The metric unit: millimeter
    /// </summary>
    Millimeter = 0,
    /// <summary>
    /// The metric unit: centimeter
    /// </summary>
    Centimeter,
    /// <summary>
    /// The metric unit: meters
    /// </summary>
    Meter,
    /// <summary>
    /// The metric unit: kilometer
    /// </summary>
    Kilometer,
    /// <summary>
    /// The international feet unit: foot
    /// </summary>
    Foot,
    /// <summary>
    /// The international feet unit: inch
    /// </summary>
    Inch,
    /// <summary>
    /// The international feet unit: mile
    /// </summary>
    Mile,
    /// <summary>
    /// The us survey feet unit: survey foot
    /// </summary>
    UsSurveyFoot,
    /// <summary>
    /// The us survey feet unit: survey inch
    /// </summary>
    UsSurveyInch,
    /// <summary>
    /// The us survey feet unit: survey mile
    /// </summary>
    UsSurveyMile,
    /// <summary>
    /// The angle unit radian
    /// </summary>
    Rad,
    /// <summary>
    /// Angle: Degree
    /// </summary>
    Degree,
    /// <summary>
    /// Angle: Gon
    /// </summary>
    Gon,
  }
}
