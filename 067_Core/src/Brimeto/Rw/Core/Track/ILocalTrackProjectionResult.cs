using Brimeto.Rw.Core.Track.Factory;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Track
{
  /// <summary>
  /// Point projection result of a particular track (=Local track). Provides a series
  /// of projection information about a particular point on a track.
  /// </summary>
  public interface ILocalTrackProjectionResult : ILocalTrackInfo
  {
    /// <summary>
    /// The original point for which the calculations were made.
    /// </summary>
    Point3D OriginalPoint { get; }

    /// <summary>
    /// Returns a coordinate offset (on 2D) between the original point and a reference point.
    /// If the projection result provides an indirect calculation then the track axis is the reference.
    /// </summary>
    /// <param name="referencePoint">The reference point for which the offset returned should be calculated for.</param>
    /// <param name="perpendicularToGradient">True, if the offset should be applied perpendicular to the gradient.</param>
    /// <param name="perpendicularToCant">True if the offset should be applied perpendicular to the cant.</param>
    CoordinateOffset MeasureOffset(Point3D referencePoint, bool perpendicularToGradient, bool perpendicularToCant);

    /// <summary>
    /// Caclulates the coordinate offset between the original point and the track center, being the
    /// optionally perpendicular to the cant. Note that vertices are entirely ignored for this calculation!
    /// </summary>
    CoordinateOffset MeasureOffsetToCenter(bool perpendicularToGradient, bool perpendicularToCant);

    /// <summary>
    /// Calculates the coordinate offset between the original point and a specific track axis. This method
    /// uses the track alignment (Lage) and track height (Höhe), respectively (inclination).
    /// Given offset is perpendicular to the track height reference line if perpendicularToGradient = True
    /// and perpendicular to the track cant (EBE) if perpendicularToCant = True.
    /// In cases where the supplied <see cref="DesignTrackType"/> is <see cref="DesignTrackType.Manually"/> this
    /// method is equal to the execution of <see cref="ILocalTrackProjectionResult.MeasureOffsetToCenter"/>
    /// </summary>
    /// <param name="trackType">The type of the reference track axis.</param>
    /// <param name="perpendicularToGradient">True, if the offset should be applied perpendicular to the gradient.</param>
    /// <param name="perpendicularToCant">True if the offset should be applied perpendicular to the cant.</param>
    /// <returns>
    /// The offset between the original point and the supplied track axis.
    /// </returns>
    CoordinateOffset MeasureOffsetToAxis(DesignTrackType trackType, bool perpendicularToGradient,
                                         bool perpendicularToCant);

    /// <summary>
    /// Calculates the coordinate offset between the original point and the the track axis (3D)
    /// as written in the RailWay document. This uses the inclination based projection methods, making
    /// the calculation vertices influential for the results.
    /// Given offset is perpendicular to the track height reference line if perpendicularToGradient = True
    /// and perpendicular to the track cant (EBE) if perpendicularToCant = True.
    /// This method is equal to the execution of <see cref="ILocalTrackProjectionResult.MeasureOffsetToAxis"/>
    /// with the specification of <see cref="DesignTrackType.Manually"/>
    /// </summary>    
    /// <param name="perpendicularToGradient">True, if the offset should be applied perpendicular to the gradient.</param>
    /// <param name="perpendicularToCant">True if the offset should be applied perpendicular to the cant.</param>
    /// <returns>The offset between the original point and the 3D axis</returns>
    CoordinateOffset MeasureOffsetToAxis3D(bool perpendicularToGradient, bool perpendicularToCant);

    /// <summary>
    /// Calculates the coordinate offset between the original point and the track axis (deutsche Bahn standard calculation).
    /// This uses the projection design track type <see cref="DesignTrackType.DBNorm"/>. Be aware that the results here
    /// should be equal one would calculate in spreadsheet programs for the german DB. Of course, the result here
    /// is handled by magnitude floats, so it is more precise.
    /// </summary>    
    /// <param name="perpendicularToGradient">True, if the offset should be applied perpendicular to the gradient.</param>
    /// <param name="perpendicularToCant">True if the offset should be applied perpendicular to the cant.</param>
    /// <returns>The offset between the original point and the DB standard axis</returns>
    CoordinateOffset MeasureOffsetToAxisDbStd(bool perpendicularToGradient, bool perpendicularToCant);

    /// <summary>
    /// Calculates the coordinate offset between the original point and the closer rail head (left or right). Which is done at this
    /// project is determined by the parameter <paramref name="closerRail"/>. This parameter is always set and
    /// can contain <see cref="Side.Neither"/> if no nearby rail is defined (at this track station).
    /// Given offset is perpendicular to the track height reference line if perpendicularToGradient = True
    /// and perpendicular to the track cant (EBE) if perpendicularToCant = True. If no rail head cross section
    /// is present (no nearby left or right rail defined) the method falls back to using the track axis (3D, based on <see cref="DesignTrackType.Manually"/>).
    /// </summary>
    /// <param name="perpendicularToGradient">True, if the offset should be applied perpendicular to the gradient.</param>
    /// <param name="perpendicularToCant">True if the offset should be applied perpendicular to the cant.</param>
    /// <param name="closerRail">The side of the closer rail head. If <see cref="Side.Neither"/> the regular track axis was taken for calculation.</param>
    /// <returns>The offset between the original point and the closer rail head.</returns>
    CoordinateOffset MeasureOffsetToCloserRail(bool perpendicularToGradient, bool perpendicularToCant, out Side closerRail);

    /// <summary>
    /// Calculates the coordinate offset between the original point and the closer rail head (left or right). Which is done at this
    /// project is determined by the parameter <paramref name="closerRail"/>. This parameter is always set and
    /// can contain <see cref="Side.Neither"/> if no nearby rail is defined (at this track station).
    /// Given offset is perpendicular to the track height reference line if perpendicularToGradient = True
    /// and perpendicular to the track cant (EBE) if perpendicularToCant = True. Note that this method performs a special
    /// calculation using the combined splitrail axis (3D) instead of the classic track axis. If no rail head cross section
    /// is present (no nearby left or right rail defined) the method falls back to using the track axis (3D, based on <see cref="DesignTrackType.Manually"/>).
    /// </summary>
    /// <param name="perpendicularToGradient">True, if the offset should be applied perpendicular to the gradient.</param>
    /// <param name="perpendicularToCant">True if the offset should be applied perpendicular to the cant.</param>
    /// <param name="closerRail">The side of the closer rail head. If <see cref="Side.Neither"/> the regular track axis was taken for calculation.</param>
    /// <returns>The offset between the original point and the closer rail head.</returns>
    CoordinateOffset MeasureOffsetToCloserRailSplitAxis(bool perpendicularToGradient, bool perpendicularToCant,
                                                        out Side closerRail);

    /// <summary>
    /// Returns true if this projection result is valid, with tolerances applied. Use the validity
    /// check to verify if the projection was successful. The validity is based on many aspects, 
    /// which are mainly constructed to capture projection instabilities in regard to the
    /// especially-tough tangency condition.
    /// </summary>
    bool IsValid();

    /// <summary>
    /// Returns true, if the projection result is valid, allowing to specify a absolute tolerance.
    /// </summary>
    /// <param name="angularToleranceInRadians">
    /// The tolerance, in radians, defines the max allowed (aboslute) difference between the original 
    /// point's bearing and the bearing at the track point, the original point was projected onto.
    /// </param>
    /// <param name="distanceThreshold">
    /// The tolerance, in project distance units, defines the max allowed distance difference between
    /// the original point and center of plane going through the identified 3D track point. Note,
    /// that this check is only performed if <paramref name="angularToleranceInRadians"/> reveals
    /// an invalid projection.
    /// </param>
    bool IsValid(double angularToleranceInRadians, double distanceThreshold);

    /// <summary>
    /// Throws in case <see cref="IsValid()"/> returns false.
    /// </summary>
    void ThrowIfInvalid();
  }
}
