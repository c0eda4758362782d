namespace Brimeto.Rw.Core.Track.Geometry
{
  /// <summary>
  /// The reference point on the track cross section a rail geometry refers to.
  /// </summary>
  public enum RailReferencePoint
  {
    /// <summary>
    /// The left rail, at the middle of the rail head.
    /// </summary>
    LeftRailAtMidOfRailHead = 0,
    /// <summary>
    /// The left rail, at the inner edge.
    /// </summary>
    LeftRailAtInnerEdge = 1,
    /// <summary>
    /// The track center.
    /// </summary>
    TrackCenter = 2,
    /// <summary>
    /// The 3D axis.
    /// </summary>
    Axis3D = 3,
    /// <summary>
    /// The right rail, at the inner edge.
    /// </summary>
    RightRailAtInnerEdge = 4,
    /// <summary>
    /// The right rail, at the middle of the rail head.
    /// </summary>
    RightRailAtMidOfRailHead = 5,
  }
}
