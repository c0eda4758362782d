using Brimeto.Rw.Core.Track.Factory;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Track
{
  /// <summary>
  /// The geometry of a track at one place of its local track: the track center, the rails, the
  /// directions, cant and gauge, and the design axes derived from the reference rails.
  /// </summary>
  public interface ILocalTrackInfo
  {
    /// <summary>Parameter of the place on the track's reference spline.</summary>
    double ParametricSplineLocation { get; }

    /// <summary>Arc length along the local track.</summary>
    double LocalStation { get; }

    Point3D LeftRailAtInnerEdge { get; }

    Point3D LeftRailAtMidOfRailHead { get; }

    /// <summary>Midpoint between the rails at the running surface.</summary>
    Point3D TrackCenter { get; }

    Point3D RightRailAtInnerEdge { get; }

    Point3D RightRailAtMidOfRailHead { get; }

    /// <summary>Cross slope of the running surface in radians; positive raises the right rail.</summary>
    double Inclination { get; }

    /// <summary>Distance between the inner rail edges, without gauge extensions.</summary>
    double Gauge { get; }

    GaugeExtensionDetails GaugeExtension { get; }

    /// <summary>Nominal gauge of the track.</summary>
    double ReferenceGauge { get; }

    /// <summary>Distance between the rail head midpoints over which cant is measured.</summary>
    double CantBase { get; }

    /// <summary>Direction in plan, clockwise from the Y axis, in radians.</summary>
    double BearingAngle { get; }

    /// <summary>Slope of the track in radians.</summary>
    double GradientAngle { get; }

    Side HeightReferenceRail { get; }

    Side PositionReferenceRail { get; }

    Vector3D DirectionRight { get; }

    Vector3D DirectionForward { get; }

    Vector3D DirectionUpwards { get; }

    Point3D TransformPointFromAxis3D(double lateral, double height, bool perpendicularToGradient, bool perpendicularToCant);

    Point3D TransformPointFromCenter(double lateral, double height, bool perpendicularToGradient, bool perpendicularToCant);

    Point3D TransformPoint(Point3D point, double lateral, double height, bool perpendicularToGradient, bool perpendicularToCant);

    double GetCant(DesignTrackType type);

    double GetSignedCant();

    double GetCant();

    double GetCantOffset();

    double GetCantVirtual(Side side);

    Point3D GetTrackAxis(DesignTrackType type);

    Point3D GetTrackAxis3D();

    Point3D GetTrackAxisDbStd();

    Point3D GetTrackAxisVirtual(Side positionReference, Side heightReference, bool split);

    double GetElevationOnGradient();

    double GetElevationOnGradientVirtual(Side side);
  }
}
