namespace Brimeto.Rw.Core.VectorMath.Geometry
{
  /// <summary>
  /// An enumeration for all geometric segment types RailWay provides.
  /// </summary>
  public enum SegmentType : byte
  {
    /// <summary>
    /// A curve / polyline straight path segment
    /// </summary>
    LineSegment2D,
    /// <summary>
    /// A curve / polyline arc segment
    /// </summary>
    Arc2D,
  }
}
