using Brimeto.Rw.Core.Projections;
using Brimeto.Rw.Core.VectorMath;
using Brimeto.Rw.Core.VectorMath.Geometry;

namespace Brimeto.Rw.Core.Track
{
  /// <summary>
  /// Result of a projection of a point onto a particular track (=Local track) by means of a plane.
  /// </summary>
  public interface ILocalTrackPlaneProjectionResult : ILocalTrackInfo
  {
    /// <summary>
    /// The original point for which the calculations were made.
    /// </summary>
    Point3D OriginalPoint { get; }

    /// <summary>
    /// The plane used for the projection.
    /// </summary>
    Plane3D Plane { get; }

    /// <summary>
    /// The number of iterations needed until the projection converged.
    /// </summary>
    int IterationsUntilConverged { get; }

    /// <summary>
    /// Measures the 3D offset of the original point for processing IMU data, relative to the supplied fixed side.
    /// </summary>
    /// <param name="fixedSide">The fixed rail side.</param>
    CoordinateOffset3D MeasureOffsetForImuDataProcessor(Side fixedSide);

    /// <summary>
    /// Measures the 3D offset between the original point and the supplied fixed side.
    /// </summary>
    /// <param name="fixedSide">The fixed rail side.</param>
    /// <param name="perpendicularToGradient">True, if the offset should be applied perpendicular to the gradient.</param>
    /// <param name="perpendicularToCant">True if the offset should be applied perpendicular to the cant.</param>
    CoordinateOffset3D MeasureOffsetToFixedSide(Side fixedSide, bool perpendicularToGradient, bool perpendicularToCant);

    /// <summary>
    /// Measures the 3D offset between the original point and a reference point.
    /// </summary>
    /// <param name="referencePoint">The reference point.</param>
    /// <param name="perpendicularToGradient">True, if the offset should be applied perpendicular to the gradient.</param>
    /// <param name="perpendicularToCant">True if the offset should be applied perpendicular to the cant.</param>
    CoordinateOffset3D MeasureOffset(Point3D referencePoint, bool perpendicularToGradient, bool perpendicularToCant);
  }
}
