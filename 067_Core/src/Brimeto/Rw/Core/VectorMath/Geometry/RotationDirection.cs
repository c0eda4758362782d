namespace Brimeto.Rw.Core.VectorMath.Geometry
{
  /// <summary>
  /// An enumeration, describing the direction of rotation.
  /// </summary>
  public enum RotationDirection
  {
    /// <summary>
    /// When rotating in counterclockwise direction, increasing rotation angles lead to
    /// following world system axis: X->Y->-X->-Y
    /// </summary>
    CounterClockwise,
    /// <summary>
    /// When rotating in clockwise direction, increasing rotation angles lead to
    /// following world system axis: X->-Y->-X->Y
    /// </summary>
    Clockwise,
  }

}
