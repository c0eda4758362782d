namespace Brimeto.Rw.Core.Units
{
  /// <summary>
  /// An enumeration of distance unit systems RailWay supports.
  /// </summary>
  /// <subsystems>
  ///   <subsystem name="UnitsAndLocalization.DistanceUnitSystem" version="1"/> 
  /// </subsystems>
  public enum DistanceUnitSystem
  {
    /// <summary>
    /// The metric unit system
    /// </summary>
    Metric,
    /// <summary>
    /// The international feet inches unit system
    /// </summary>
    InternationalFeet,
    /// <summary>
    /// The us survey feet unit system
    /// </summary>
    UsSurveyFeet
  }
}
