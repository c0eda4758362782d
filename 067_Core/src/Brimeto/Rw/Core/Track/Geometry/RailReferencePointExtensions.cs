using System;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Track.Geometry
{
  public static class RailReferencePointExtensions
  {
    /// <summary>
    /// The point of the track info the reference point names.
    /// </summary>
    public static Point3D Select(this RailReferencePoint referencePoint, ILocalTrackInfo info)
    {
      // Axis3D is computed by GetTrackAxis3D, while the other points are plain properties of the
      // info.
      switch (referencePoint)
      {
        case RailReferencePoint.LeftRailAtMidOfRailHead:
          return info.LeftRailAtMidOfRailHead;
        case RailReferencePoint.LeftRailAtInnerEdge:
          return info.LeftRailAtInnerEdge;
        case RailReferencePoint.TrackCenter:
          return info.TrackCenter;
        case RailReferencePoint.Axis3D:
          return info.GetTrackAxis3D();
        case RailReferencePoint.RightRailAtInnerEdge:
          return info.RightRailAtInnerEdge;
        case RailReferencePoint.RightRailAtMidOfRailHead:
          return info.RightRailAtMidOfRailHead;
        // Any value without a case throws, so a new RailReferencePoint member needs a case here.
        default:
          throw new ArgumentOutOfRangeException(nameof(referencePoint), referencePoint, null);
      }
    }
  }
}
