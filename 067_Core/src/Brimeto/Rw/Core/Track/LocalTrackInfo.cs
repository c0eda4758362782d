using System;
using System.Globalization;
using Brimeto.Rw.Core.Track.Factory;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Track
{
  /// <summary>
  /// Track geometry at one place, built from the track center, the forward direction, the
  /// inclination and the gauge. The rails lie in the inclined running surface through the center:
  /// the inner edges at half the gauge plus the gauge extension on each side, the rail head
  /// midpoints a further half of (CantBase - ReferenceGauge) outwards.
  /// </summary>
  public class LocalTrackInfo : ILocalTrackInfo
  {
    private readonly double cantOffset;
    private readonly CoordinateSystem3D axes;

    public LocalTrackInfo(double parametricSplineLocation, double localStation, Point3D trackCenter, Vector3D directionForward,
      double inclination, double gauge, double cantOffset, double gaugeExtensionLeft, double gaugeExtensionRight,
      Side heightReferenceRail, Side positionReferenceRail, double referenceGauge, double cantBase)
    {
      this.ParametricSplineLocation = parametricSplineLocation;
      this.LocalStation = localStation;
      this.TrackCenter = trackCenter;
      this.Inclination = inclination;
      this.Gauge = gauge;
      this.cantOffset = cantOffset;
      this.GaugeExtension = new GaugeExtensionDetails(gaugeExtensionLeft, gauge, gaugeExtensionRight);
      this.HeightReferenceRail = heightReferenceRail;
      this.PositionReferenceRail = positionReferenceRail;
      this.ReferenceGauge = referenceGauge;
      this.CantBase = cantBase;
      this.axes = new CoordinateSystem3D(directionForward, inclination);
    }

    public double ParametricSplineLocation { get; }

    public double LocalStation { get; }

    public Point3D TrackCenter { get; }

    public double Inclination { get; }

    public double Gauge { get; }

    public GaugeExtensionDetails GaugeExtension { get; }

    public double ReferenceGauge { get; }

    public double CantBase { get; }

    public Side HeightReferenceRail { get; }

    public Side PositionReferenceRail { get; }

    public Vector3D DirectionForward => this.axes.Axis2;

    public Vector3D DirectionRight => this.axes.Axis1;

    public Vector3D DirectionUpwards => this.axes.Axis3;

    public double BearingAngle => this.DirectionForward.HorizontalAngle();

    public double GradientAngle => this.DirectionForward.VerticalAngle();

    private double HalfHeadWidth => (this.CantBase - this.ReferenceGauge) / 2.0;

    public Point3D LeftRailAtInnerEdge => this.TrackCenter - (this.DirectionRight * ((this.Gauge / 2.0) + this.GaugeExtension.Left));

    public Point3D RightRailAtInnerEdge => this.TrackCenter + (this.DirectionRight * ((this.Gauge / 2.0) + this.GaugeExtension.Right));

    public Point3D LeftRailAtMidOfRailHead => this.LeftRailAtInnerEdge - (this.DirectionRight * this.HalfHeadWidth);

    public Point3D RightRailAtMidOfRailHead => this.RightRailAtInnerEdge + (this.DirectionRight * this.HalfHeadWidth);

    public Point3D TransformPointFromAxis3D(double lateral, double height, bool perpendicularToGradient, bool perpendicularToCant)
    {
      return this.TransformPoint(this.GetTrackAxis3D(), lateral, height, perpendicularToGradient, perpendicularToCant);
    }

    public Point3D TransformPointFromCenter(double lateral, double height, bool perpendicularToGradient, bool perpendicularToCant)
    {
      return this.TransformPoint(this.TrackCenter, lateral, height, perpendicularToGradient, perpendicularToCant);
    }

    /// <summary>
    /// The point lateral to the right of and height above point, along the axes the flags choose.
    /// </summary>
    public Point3D TransformPoint(Point3D point, double lateral, double height, bool perpendicularToGradient, bool perpendicularToCant)
    {
      CoordinateAxesCalculator.CalculateAxes(this.DirectionForward, perpendicularToGradient, perpendicularToCant, this.Inclination,
        out Vector3D lateralAxis, out Vector3D forwardAxis, out Vector3D heightAxis);
      return point + (lateralAxis * lateral) + (heightAxis * height);
    }

    /// <summary>
    /// Height difference of the rail heads over the cant base, the right rail higher when positive.
    /// </summary>
    public double GetSignedCant() => this.CantBase * Math.Sin(this.Inclination);

    public double GetCant() => Math.Abs(this.GetSignedCant());

    /// <summary>
    /// Every design type measures cant over the cant base.
    /// </summary>
    public double GetCant(DesignTrackType type) => this.GetCant();

    public double GetCantOffset() => this.cantOffset;

    /// <summary>
    /// How much the other rail head stands above the rail head of side; the plain cant where side
    /// names no rail.
    /// </summary>
    public double GetCantVirtual(Side side)
    {
      switch (side)
      {
        case Side.Left:
          return this.RightRailAtMidOfRailHead.Z - this.LeftRailAtMidOfRailHead.Z;
        case Side.Right:
          return this.LeftRailAtMidOfRailHead.Z - this.RightRailAtMidOfRailHead.Z;
        default:
          return this.GetCant();
      }
    }

    public Point3D GetTrackAxis(DesignTrackType type)
    {
      switch (type)
      {
        case DesignTrackType.DBNorm:
        case DesignTrackType.DB2020:
          return this.GetTrackAxisDbStd();
        case DesignTrackType.Switzerland:
          return this.TrackCenter;
        case DesignTrackType.Singapore:
        case DesignTrackType.Manually:
          return this.GetTrackAxis3D();
        default:
          throw new ArgumentOutOfRangeException(nameof(type), type, null);
      }
    }

    public Point3D GetTrackAxis3D() => this.GetTrackAxisVirtual(this.PositionReferenceRail, this.HeightReferenceRail, false);

    public Point3D GetTrackAxisDbStd() => this.GetTrackAxisVirtual(this.PositionReferenceRail, this.HeightReferenceRail, true);

    /// <summary>
    /// The design axis at half the reference gauge from the inner edge of the position reference
    /// rail (the track center where that names no rail). Not split, the axis lies in the inclined
    /// running surface. Split, its plan position is taken horizontally from the rail and its
    /// height from the gradient at the height reference rail.
    /// </summary>
    public Point3D GetTrackAxisVirtual(Side positionReference, Side heightReference, bool split)
    {
      Point3D rail;
      double sign;
      switch (positionReference)
      {
        case Side.Left:
          rail = this.LeftRailAtInnerEdge;
          sign = 1.0;
          break;
        case Side.Right:
          rail = this.RightRailAtInnerEdge;
          sign = -1.0;
          break;
        default:
          return split
            ? new Point3D(this.TrackCenter.X, this.TrackCenter.Y, this.GetElevationOnGradientVirtual(heightReference))
            : this.TrackCenter;
      }
      if (!split)
      {
        return rail + (this.DirectionRight * (sign * this.ReferenceGauge / 2.0));
      }
      Vector3D horizontalRight = new Vector3D(this.DirectionRight.X, this.DirectionRight.Y, 0.0).Normalize();
      Point3D plan = rail + (horizontalRight * (sign * this.ReferenceGauge / 2.0));
      return new Point3D(plan.X, plan.Y, this.GetElevationOnGradientVirtual(heightReference));
    }

    public double GetElevationOnGradient() => this.GetElevationOnGradientVirtual(this.HeightReferenceRail);

    /// <summary>
    /// Height of the rail head of side; of the lower rail head where side names no rail.
    /// </summary>
    public double GetElevationOnGradientVirtual(Side side)
    {
      switch (side)
      {
        case Side.Left:
          return this.LeftRailAtMidOfRailHead.Z;
        case Side.Right:
          return this.RightRailAtMidOfRailHead.Z;
        default:
          return Math.Min(this.LeftRailAtMidOfRailHead.Z, this.RightRailAtMidOfRailHead.Z);
      }
    }

    public override string ToString()
    {
      return string.Format(CultureInfo.InvariantCulture, "t={0:0.######}, station={1:0.###}, center={2}, inclination={3:0.######}, gauge={4:0.####}",
        this.ParametricSplineLocation, this.LocalStation, this.TrackCenter, this.Inclination, this.Gauge);
    }
  }
}
