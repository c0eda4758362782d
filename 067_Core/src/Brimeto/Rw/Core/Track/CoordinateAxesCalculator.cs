using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Track
{
  /// <summary>
  /// Builds the lateral, forward and height axes at a place of a track. Perpendicular to the
  /// gradient, the forward axis follows the slope and the height axis stands perpendicular to it;
  /// otherwise forward is horizontal and height is vertical. Perpendicular to the cant, the lateral
  /// axis is tilted by the inclination as in <see cref="CoordinateSystem3D"/>; otherwise it is
  /// horizontal.
  /// </summary>
  internal static class CoordinateAxesCalculator
  {
    public static void CalculateAxes(Vector3D direction, bool perpendicularToGradient, bool perpendicularToCant, double inclination,
      out Vector3D lateralAxis, out Vector3D forwardAxis, out Vector3D heightAxis)
    {
      forwardAxis = perpendicularToGradient ? direction.Normalize() : new Vector3D(direction.X, direction.Y, 0.0).Normalize();
      lateralAxis = Vector3D.CrossProduct(forwardAxis, Vector3D.ZAxis).Normalize();
      if (perpendicularToCant)
      {
        lateralAxis = lateralAxis.RotateAbout(forwardAxis, -inclination).Normalize();
      }
      heightAxis = Vector3D.CrossProduct(lateralAxis, forwardAxis).Normalize();
    }

    /// <summary>
    /// As CalculateAxes, with the axes given out as height, forward, lateral.
    /// </summary>
    public static void ComputeAxes(Vector3D direction, bool perpendicularToGradient, bool perpendicularToCant, double inclination,
      out Vector3D heightAxis, out Vector3D forwardAxis, out Vector3D lateralAxis)
    {
      CalculateAxes(direction, perpendicularToGradient, perpendicularToCant, inclination, out lateralAxis, out forwardAxis, out heightAxis);
    }
  }
}
