namespace Brimeto.Rw.Core.Track.Geometry
{
  /// <summary>
  /// The calculation mode of the reference rail.
  /// </summary>
  public enum ReferenceRailCalculationMode
  {
    /// <summary>
    /// Step function, snapping to the next value.
    /// </summary>
    StepFunctionSnapToNext = 0,
    /// <summary>
    /// Step function, staying at the current value.
    /// </summary>
    StepFunctionStayAtValue = 1,
  }
}
