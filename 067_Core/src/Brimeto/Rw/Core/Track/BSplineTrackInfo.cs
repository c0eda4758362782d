using Brimeto.Rw.Core.Track.Factory;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Track
{
  /// <summary>
  /// The track info at a place of a track with its internal and global station; all geometry
  /// comes from the local track info.
  /// </summary>
  public sealed class BSplineTrackInfo : ITrackInfo
  {
    private readonly ILocalTrackInfo info;

    /// <summary>
    /// The stations are stored as given; nothing here ties them to info.LocalStation.
    /// </summary>
    public BSplineTrackInfo(double internalStation, Station globalStation, ILocalTrackInfo info)
    {
      this.InternalStation = internalStation;
      this.GlobalStation = globalStation;
      this.info = info;
    }

    public double InternalStation { get; }

    public Station GlobalStation { get; }

    /// <summary>
    /// Only the local info is shown; the stored stations do not appear.
    /// </summary>
    public override string ToString() => this.info.ToString();

    public double ParametricSplineLocation => this.info.ParametricSplineLocation;

    /// <summary>
    /// This comes from the local info and can differ from InternalStation.
    /// </summary>
    public double LocalStation => this.info.LocalStation;

    public Point3D LeftRailAtInnerEdge => this.info.LeftRailAtInnerEdge;

    public Point3D LeftRailAtMidOfRailHead => this.info.LeftRailAtMidOfRailHead;

    public Point3D TrackCenter => this.info.TrackCenter;

    public Point3D RightRailAtInnerEdge => this.info.RightRailAtInnerEdge;

    public Point3D RightRailAtMidOfRailHead => this.info.RightRailAtMidOfRailHead;

    public double Inclination => this.info.Inclination;

    public double Gauge => this.info.Gauge;

    public GaugeExtensionDetails GaugeExtension => this.info.GaugeExtension;

    public double ReferenceGauge => this.info.ReferenceGauge;

    public double CantBase => this.info.CantBase;

    public double BearingAngle => this.info.BearingAngle;

    public double GradientAngle => this.info.GradientAngle;

    public Side HeightReferenceRail => this.info.HeightReferenceRail;

    public Side PositionReferenceRail => this.info.PositionReferenceRail;

    public Vector3D DirectionRight => this.info.DirectionRight;

    public Vector3D DirectionForward => this.info.DirectionForward;

    public Vector3D DirectionUpwards => this.info.DirectionUpwards;

    public Point3D TransformPointFromAxis3D(double lateral, double height, bool perpendicularToGradient, bool perpendicularToCant) => this.info.TransformPointFromAxis3D(lateral, height, perpendicularToGradient, perpendicularToCant);

    public Point3D TransformPointFromCenter(double lateral, double height, bool perpendicularToGradient, bool perpendicularToCant) => this.info.TransformPointFromCenter(lateral, height, perpendicularToGradient, perpendicularToCant);

    public Point3D TransformPoint(Point3D point, double lateral, double height, bool perpendicularToGradient, bool perpendicularToCant) => this.info.TransformPoint(point, lateral, height, perpendicularToGradient, perpendicularToCant);

    public double GetCant(DesignTrackType type) => this.info.GetCant(type);

    public double GetSignedCant() => this.info.GetSignedCant();

    public double GetCant() => this.info.GetCant();

    public double GetCantOffset() => this.info.GetCantOffset();

    public double GetCantVirtual(Side side) => this.info.GetCantVirtual(side);

    public Point3D GetTrackAxis(DesignTrackType type) => this.info.GetTrackAxis(type);

    public Point3D GetTrackAxis3D() => this.info.GetTrackAxis3D();

    public Point3D GetTrackAxisDbStd() => this.info.GetTrackAxisDbStd();

    public Point3D GetTrackAxisVirtual(Side positionReference, Side heightReference, bool split) => this.info.GetTrackAxisVirtual(positionReference, heightReference, split);

    public double GetElevationOnGradient() => this.info.GetElevationOnGradient();

    public double GetElevationOnGradientVirtual(Side side) => this.info.GetElevationOnGradientVirtual(side);
  }
}
