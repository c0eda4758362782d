namespace Brimeto.Rw.Core.VectorMath.Geometry
{
  /// <summary>
  /// A two-dimensional segment that is <see cref="Point2D"/> described by a start and
  /// end point, optionally defined by a bulge.
  /// </summary>
  public interface ISegment2D : System.IEquatable<ISegment2D>
  {
    /// <summary>
    /// Type of this particular segment (e.g. straight line or arc)
    /// </summary>
    SegmentType SegmentType { get; }

    /// <summary>
    /// Start point in units (for the current project).
    /// </summary>
    Point2D StartPoint { get; }

    /// <summary>
    /// End point in units (for the current project).
    /// </summary>
    Point2D EndPoint { get; }

    /// <summary>
    /// Bulge value. Not applicable for every segment type. Required for arcs.
    /// </summary>
    double Bulge { get; }

    /// <summary>
    /// Total length of segment
    /// </summary>
    double Length { get; }
  }
}
