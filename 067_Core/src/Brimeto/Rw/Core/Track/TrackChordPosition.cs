namespace Brimeto.Rw.Core.Track
{
  /// <summary>
  /// The point type of a track chord that is relevant for the track axis (<see cref="ILocalTrackProjectionResult.MeasureOffsetToAxis"/> 
  /// or <see cref="ILocalTrackProjectionResult.MeasureOffset"/> can be used to determine
  /// a value of this enum as most important fit.
  /// </summary>
  public enum TrackChordPosition : byte
  {
    /// <summary>
    /// The left inner cross section edge
    /// </summary>
    LeftRailHead,
    /// <summary>
    /// The inner rail edge (left)
    /// </summary>
    LeftRailInnerEdge,
    /// <summary>
    /// The cant axis
    /// </summary>
    TrackCenter,
    /// <summary>
    /// The 3d axis as defined in the cant element
    /// </summary>
    Axis3D,
    /// <summary>
    /// The alignment (2d) or "Höhe"-Achse (gradient)
    /// </summary>
    Axis2DAndGradient,
    /// <summary>
    /// The inner rail edge (right)
    /// </summary>
    RightRailInnerEdge,
    /// <summary>
    /// The right inner cross section edge.
    /// </summary>
    RightRailHead,
  }
}
