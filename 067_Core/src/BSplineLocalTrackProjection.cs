/*
 * Joins two collaborators behind one object. The point that was projected, its distance, direction
 * and tangent angle, and the validity checks come from the spline projection result. Every rail
 * position, direction, cant and axis query is forwarded unchanged to the local track info. Only
 * the offset measurements have logic of their own: MeasureOffset expresses the original point
 * relative to a given track point as lateral and height values, and the center, axis and
 * closer-rail variants only choose that point before calling it.
 */
using System;
using System.Diagnostics;
using Brimeto.Rw.Core;
using Brimeto.Rw.Core.Exceptions;
using Brimeto.Rw.Core.Projections;
using Brimeto.Rw.Core.Track;
using Brimeto.Rw.Core.VectorMath;

/// <summary>
/// Combines a projection onto a B-spline track with the local track info at the projected location.
/// </summary>
internal class BSplineLocalTrackProjection : ILocalTrackProjectionResult, ILocalTrackInfo
{
    private readonly BSplineProjectionResult projectionResult;
    /// <summary>
    /// Source of all geometry at the projected location; MeasureOffset reads its axes, inclination
    /// and reference points from here through the forwarding members.
    /// </summary>
    private readonly ILocalTrackInfo trackInfo;

    /// <summary>
    /// Creates a new projection.
    /// </summary>
    /// <param name="projectionResult">The projection onto the spline.</param>
    /// <param name="trackInfo">The local track info at the projected location.</param>
    public BSplineLocalTrackProjection(BSplineProjectionResult projectionResult, ILocalTrackInfo trackInfo)
    {
        // Neither argument is checked for null; a null only shows up when a member that forwards
        // to it is used.
        this.projectionResult = projectionResult;
        this.trackInfo = trackInfo;
    }

    public Point3D OriginalPoint => this.projectionResult.OriginalPoint;

    public Vector3D ProjectionDirection => this.projectionResult.ProjectionDirection;

    public double ProjectionDistance => this.projectionResult.Distance;

    public double TangentAngle => this.projectionResult.ProjectionTangentAngle;

    public bool IsValid() => this.projectionResult.IsValid();

    public bool IsValid(double maxDistance, double maxAngleDelta) => this.projectionResult.IsValid(maxDistance, maxAngleDelta);

    /// <summary>
    /// Uses only the parameterless IsValid, so the thresholded overload plays no part here; the
    /// exception is given the raw spline projection result.
    /// </summary>
    [DebuggerStepThrough]
    public void ThrowIfInvalid()
    {
        if (!this.IsValid())
        {
            throw new ProjectionToTrackNotPerpendicularException(this.projectionResult);
        }
    }

    /// <summary>
    /// Expresses the vector from point to OriginalPoint as coefficients of a lateral and a height
    /// axis. Example: lateral axis (1,0,0), height axis (0,0,1), OriginalPoint (2,5,3) and point
    /// (0,5,1) give the difference (2,0,2) and the result lateral 2, height 2.
    /// </summary>
    public CoordinateOffset MeasureOffset(Point3D point, bool includeHeight, bool support3D)
    {
        Vector3D lateralAxis;
        Vector3D heightAxis;
        // Only when both flags are set are the track's own right and up vectors used; every other
        // combination has CoordinateAxesCalculator derive the axes from the forward direction, the
        // flags and the inclination, and its forward axis is discarded.
        if (includeHeight & support3D)
        {
            lateralAxis = this.DirectionRight;
            heightAxis = this.DirectionUpwards;
        }
        else
        {
            CoordinateAxesCalculator.CalculateAxes(this.DirectionForward, includeHeight, support3D, this.Inclination, out lateralAxis, out Vector3D forwardAxis, out heightAxis);
        }

        // The two axes are the columns of a 3x2 matrix, giving three equations for two unknowns;
        // any part of the difference outside the plane of the two axes cannot appear in the two
        // returned values.
        var svd = new SVD(new double[][]
        {
            new double[] { lateralAxis.X, heightAxis.X },
            new double[] { lateralAxis.Y, heightAxis.Y },
            new double[] { lateralAxis.Z, heightAxis.Z },
        });
        // The order is OriginalPoint minus point; swapping them would flip the sign of both
        // offsets.
        var difference = new double[] { this.OriginalPoint.X - point.X, this.OriginalPoint.Y - point.Y, this.OriginalPoint.Z - point.Z };
        double[] solution = svd.Solve(difference);
        return new CoordinateOffset(solution[0], solution[1]);
    }

    public CoordinateOffset MeasureOffsetToCenter(bool includeHeight, bool support3D) => this.MeasureOffset(this.TrackCenter, includeHeight, support3D);

    public CoordinateOffset MeasureOffsetToAxis(Brimeto.Rw.Core.Track.Factory.DesignTrackType type, bool includeHeight, bool support3D)
    {
        // DBNorm and DB2020 share the DB standard axis, Switzerland measures to the track center,
        // and Unknown or any unlisted value throws with the type attached.
        switch (type)
        {
            case Brimeto.Rw.Core.Track.Factory.DesignTrackType.DBNorm:
            case Brimeto.Rw.Core.Track.Factory.DesignTrackType.DB2020:
                return this.MeasureOffsetToAxisDbStd(includeHeight, support3D);
            case Brimeto.Rw.Core.Track.Factory.DesignTrackType.Switzerland:
                return this.MeasureOffsetToCenter(includeHeight, support3D);
            case Brimeto.Rw.Core.Track.Factory.DesignTrackType.Unknown:
            default:
                throw new ArgumentOutOfRangeException(LocalizedStrings.GetString(28816), type, null);
        }
    }

    public CoordinateOffset MeasureOffsetToAxis3D(bool includeHeight, bool support3D) => this.MeasureOffset(this.GetTrackAxis3D(), includeHeight, support3D);

    public CoordinateOffset MeasureOffsetToAxisDbStd(bool includeHeight, bool support3D) => this.MeasureOffset(this.GetTrackAxisDbStd(), includeHeight, support3D);

    /// <summary>
    /// The center offset is used only to choose a side: a negative lateral value selects the left
    /// inner rail edge, zero or positive the right. The returned offset is then measured again
    /// against that rail point.
    /// </summary>
    public CoordinateOffset MeasureOffsetToCloserRail(bool includeHeight, bool support3D, out Side side)
    {
        double lateral = this.MeasureOffsetToCenter(includeHeight, support3D).Lateral;
        Point3D railPoint;
        if (lateral < 0.0)
        {
            side = Side.Left;
            railPoint = this.LeftRailAtInnerEdge;
        }
        else
        {
            side = Side.Right;
            railPoint = this.RightRailAtInnerEdge;
        }

        return this.MeasureOffset(railPoint, includeHeight, support3D);
    }

    /// <summary>
    /// Same choice as MeasureOffsetToCloserRail, but the side is decided relative to the 3D track
    /// axis instead of the center, so a point lying between the two can get a different rail.
    /// </summary>
    public CoordinateOffset MeasureOffsetToCloserRailSplitAxis(bool includeHeight, bool support3D, out Side side)
    {
        double lateral = this.MeasureOffsetToAxis3D(includeHeight, support3D).Lateral;
        Point3D railPoint;
        if (lateral < 0.0)
        {
            side = Side.Left;
            railPoint = this.LeftRailAtInnerEdge;
        }
        else
        {
            side = Side.Right;
            railPoint = this.RightRailAtInnerEdge;
        }

        return this.MeasureOffset(railPoint, includeHeight, support3D);
    }

    /// <summary>
    /// From here on every member forwards unchanged to the track info.
    /// </summary>
    public double ParametricSplineLocation => this.trackInfo.ParametricSplineLocation;

    public double LocalStation => this.trackInfo.LocalStation;

    public Point3D LeftRailAtInnerEdge => this.trackInfo.LeftRailAtInnerEdge;

    public Point3D LeftRailAtMidOfRailHead => this.trackInfo.LeftRailAtMidOfRailHead;

    public Point3D TrackCenter => this.trackInfo.TrackCenter;

    public Point3D RightRailAtInnerEdge => this.trackInfo.RightRailAtInnerEdge;

    public Point3D RightRailAtMidOfRailHead => this.trackInfo.RightRailAtMidOfRailHead;

    public double Inclination => this.trackInfo.Inclination;

    public double Gauge => this.trackInfo.Gauge;

    public GaugeExtensionDetails GaugeExtension => this.trackInfo.GaugeExtension;

    public double ReferenceGauge => this.trackInfo.ReferenceGauge;

    public double CantBase => this.trackInfo.CantBase;

    public double BearingAngle => this.trackInfo.BearingAngle;

    public double GradientAngle => this.trackInfo.GradientAngle;

    public Side HeightReferenceRail => this.trackInfo.HeightReferenceRail;

    public Side PositionReferenceRail => this.trackInfo.PositionReferenceRail;

    public Vector3D DirectionRight => this.trackInfo.DirectionRight;

    public Vector3D DirectionForward => this.trackInfo.DirectionForward;

    public Vector3D DirectionUpwards => this.trackInfo.DirectionUpwards;

    public Point3D TransformPointFromAxis3D(double lateral, double height, bool includeHeight, bool support3D) => this.trackInfo.TransformPointFromAxis3D(lateral, height, includeHeight, support3D);

    public Point3D TransformPointFromCenter(double lateral, double height, bool includeHeight, bool support3D) => this.trackInfo.TransformPointFromCenter(lateral, height, includeHeight, support3D);

    public Point3D TransformPoint(Point3D point, double lateral, double height, bool includeHeight, bool support3D) => this.trackInfo.TransformPoint(point, lateral, height, includeHeight, support3D);

    public double GetCant(Brimeto.Rw.Core.Track.Factory.DesignTrackType type) => this.trackInfo.GetCant(type);

    public double GetSignedCant() => this.trackInfo.GetSignedCant();

    public double GetCant() => this.trackInfo.GetCant();

    public double GetCantOffset() => this.trackInfo.GetCantOffset();

    public double GetCantVirtual(Side side) => this.trackInfo.GetCantVirtual(side);

    public Point3D GetTrackAxis(Brimeto.Rw.Core.Track.Factory.DesignTrackType type) => this.trackInfo.GetTrackAxis(type);

    public Point3D GetTrackAxis3D() => this.trackInfo.GetTrackAxis3D();

    public Point3D GetTrackAxisDbStd() => this.trackInfo.GetTrackAxisDbStd();

    public Point3D GetTrackAxisVirtual(Side side, Side inclinationSide, bool split) => this.trackInfo.GetTrackAxisVirtual(side, inclinationSide, split);

    public double GetElevationOnGradient() => this.trackInfo.GetElevationOnGradient();

    public double GetElevationOnGradientVirtual(Side side) => this.trackInfo.GetElevationOnGradientVirtual(side);
}
