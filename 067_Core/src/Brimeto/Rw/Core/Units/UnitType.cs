namespace Brimeto.Rw.Core.Units
{
  /// <summary>
  /// Provides a general type of a unit, which is helpful
  /// to identify the general properties of a unit (e.g. not specified, large distance, small distance, ...)
  /// </summary>
  /// <subsystems>
  ///   <subsystem name="UnitsAndLocalization.UnitType" version="1"/> 
  /// </subsystems>
  public enum UnitType
  {
    /// <summary>
    /// Not specified, fallback type.
    /// </summary>
    NotSpecified,
    /// <summary>
    /// Small distances (e.g. millimeters, inches).
    /// </summary>
    SmallDistance,
    /// <summary>
    /// Large distances (e.g. meter, feet).
    /// </summary>
    LargeDistance,
    /// <summary>
    /// Angles (e.g. radians, degrees, gons)
    /// </summary>
    Angle
  }
}
