/*
 * Adds three values to a local projection result and passes every other call straight to the
 * wrapped result. The added values are an internal station, a global station and a flag for
 * whether the geometric track runs against the chainage. The flag is only stored and reported: no
 * forwarded value is reversed or re-signed here, so directions, inclination, reference sides and
 * offsets are exactly those of the wrapped object. The stations are held as given and are not
 * checked against the wrapped result's local station.
 */
using Brimeto.Rw.Core;
using Brimeto.Rw.Core.Track;
using Brimeto.Rw.Core.VectorMath;

/// <summary>
/// Extends a local track projection result with an internal station, a global station and the calculation direction.
/// </summary>
internal class ExtendedTrackProjectionResult : ITrackProjectionResult, ILocalTrackProjectionResult, ILocalTrackInfo, ITrackInfo
{
    /// <summary>
    /// The one object behind every geometry, offset and validity member; it is not null-checked, so
    /// a null fails on the first use of any of them.
    /// </summary>
    private readonly ILocalTrackProjectionResult m_projectionResult;
    /// <summary>
    /// Only exposed through IndirectCalculation; nothing in this class branches on it.
    /// </summary>
    private readonly bool m_indirectCalculation;
    /// <summary>
    /// Returned exactly as passed to the constructor; no member here derives it from LocalStation
    /// or the reverse.
    /// </summary>
    private readonly double m_internalStation;
    private readonly Station m_globalStation;

    /// <summary>
    /// Creates a new projection.
    /// </summary>
    /// <param name="projectionResult">The local projection result.</param>
    /// <param name="indirectCalculation">Whether the geometric track is in the opposed direction of chainage.</param>
    /// <param name="internalStation">The internal station.</param>
    /// <param name="globalStation">The global station.</param>
    public ExtendedTrackProjectionResult(
        ILocalTrackProjectionResult projectionResult,
        bool indirectCalculation,
        double internalStation,
        Station globalStation)
    {
        this.m_projectionResult = projectionResult;
        this.m_indirectCalculation = indirectCalculation;
        this.m_internalStation = internalStation;
        this.m_globalStation = globalStation;
    }

    /// <summary>
    /// A <c>true</c> value indicates the geometric track is in the opposed direction of chainage.
    /// </summary>
    public bool IndirectCalculation => this.m_indirectCalculation;

    /// <summary>
    /// Forwards to the wrapped result, so the text shows neither station nor the direction flag.
    /// </summary>
    public override string ToString() => this.m_projectionResult.ToString();

    public double InternalStation => this.m_internalStation;

    public Station GlobalStation => this.m_globalStation;

    public Point3D OriginalPoint => this.m_projectionResult.OriginalPoint;

    public double ParametricSplineLocation => this.m_projectionResult.ParametricSplineLocation;

    public double LocalStation => this.m_projectionResult.LocalStation;

    public Point3D LeftRailAtInnerEdge => this.m_projectionResult.LeftRailAtInnerEdge;

    public Point3D LeftRailAtMidOfRailHead => this.m_projectionResult.LeftRailAtMidOfRailHead;

    public Point3D TrackCenter => this.m_projectionResult.TrackCenter;

    public Point3D RightRailAtInnerEdge => this.m_projectionResult.RightRailAtInnerEdge;

    public Point3D RightRailAtMidOfRailHead => this.m_projectionResult.RightRailAtMidOfRailHead;

    public double Inclination => this.m_projectionResult.Inclination;

    public double Gauge => this.m_projectionResult.Gauge;

    public GaugeExtensionDetails GaugeExtension => this.m_projectionResult.GaugeExtension;

    public double ReferenceGauge => this.m_projectionResult.ReferenceGauge;

    public double CantBase => this.m_projectionResult.CantBase;

    public double BearingAngle => this.m_projectionResult.BearingAngle;

    public double GradientAngle => this.m_projectionResult.GradientAngle;

    public Side HeightReferenceRail => this.m_projectionResult.HeightReferenceRail;

    public Side PositionReferenceRail => this.m_projectionResult.PositionReferenceRail;

    public Vector3D DirectionRight => this.m_projectionResult.DirectionRight;

    public Vector3D DirectionForward => this.m_projectionResult.DirectionForward;

    public Vector3D DirectionUpwards => this.m_projectionResult.DirectionUpwards;

    public Point3D TransformPointFromAxis3D(double lateral, double height, bool includeHeight, bool support3D) => this.m_projectionResult.TransformPointFromAxis3D(lateral, height, includeHeight, support3D);

    public Point3D TransformPointFromCenter(double lateral, double height, bool includeHeight, bool support3D) => this.m_projectionResult.TransformPointFromCenter(lateral, height, includeHeight, support3D);

    public Point3D TransformPoint(Point3D point, double lateral, double height, bool includeHeight, bool support3D) => this.m_projectionResult.TransformPoint(point, lateral, height, includeHeight, support3D);

    /// <summary>
    /// The cast binds the call to ILocalTrackInfo.GetCant on the wrapped object. GetCant() below is
    /// bound the same way, while the other members are called through ILocalTrackProjectionResult
    /// directly.
    /// </summary>
    public double GetCant(Brimeto.Rw.Core.Track.Factory.DesignTrackType type) => ((ILocalTrackInfo)this.m_projectionResult).GetCant(type);

    public double GetSignedCant() => this.m_projectionResult.GetSignedCant();

    public double GetCant() => ((ILocalTrackInfo)this.m_projectionResult).GetCant();

    public double GetCantOffset() => this.m_projectionResult.GetCantOffset();

    public double GetCantVirtual(Side side) => this.m_projectionResult.GetCantVirtual(side);

    public Point3D GetTrackAxis(Brimeto.Rw.Core.Track.Factory.DesignTrackType type) => this.m_projectionResult.GetTrackAxis(type);

    public Point3D GetTrackAxis3D() => this.m_projectionResult.GetTrackAxis3D();

    public Point3D GetTrackAxisDbStd() => this.m_projectionResult.GetTrackAxisDbStd();

    public Point3D GetTrackAxisVirtual(Side side, Side inclinationSide, bool split) => this.m_projectionResult.GetTrackAxisVirtual(side, inclinationSide, split);

    public double GetElevationOnGradient() => this.m_projectionResult.GetElevationOnGradient();

    public double GetElevationOnGradientVirtual(Side side) => this.m_projectionResult.GetElevationOnGradientVirtual(side);

    /// <summary>
    /// All offset measurements run on the wrapped result, so they use its original point and axes;
    /// the stations and the flag held here play no part in them.
    /// </summary>
    public CoordinateOffset MeasureOffset(Point3D point, bool includeHeight, bool support3D) => this.m_projectionResult.MeasureOffset(point, includeHeight, support3D);

    public CoordinateOffset MeasureOffsetToCenter(bool includeHeight, bool support3D) => this.m_projectionResult.MeasureOffsetToCenter(includeHeight, support3D);

    public CoordinateOffset MeasureOffsetToAxis(Brimeto.Rw.Core.Track.Factory.DesignTrackType type, bool includeHeight, bool support3D) => this.m_projectionResult.MeasureOffsetToAxis(type, includeHeight, support3D);

    public CoordinateOffset MeasureOffsetToAxis3D(bool includeHeight, bool support3D) => this.m_projectionResult.MeasureOffsetToAxis3D(includeHeight, support3D);

    public CoordinateOffset MeasureOffsetToAxisDbStd(bool includeHeight, bool support3D) => this.m_projectionResult.MeasureOffsetToAxisDbStd(includeHeight, support3D);

    public CoordinateOffset MeasureOffsetToCloserRail(bool includeHeight, bool support3D, out Side side) => this.m_projectionResult.MeasureOffsetToCloserRail(includeHeight, support3D, out side);

    public CoordinateOffset MeasureOffsetToCloserRailSplitAxis(bool includeHeight, bool support3D, out Side side) => this.m_projectionResult.MeasureOffsetToCloserRailSplitAxis(includeHeight, support3D, out side);

    /// <summary>
    /// The validity checks and ThrowIfInvalid are forwarded as well, so any exception is raised by
    /// the wrapped result, not by this wrapper.
    /// </summary>
    public bool IsValid() => this.m_projectionResult.IsValid();

    public bool IsValid(double maxDistance, double maxAngleDelta) => this.m_projectionResult.IsValid(maxDistance, maxAngleDelta);

    public void ThrowIfInvalid() => this.m_projectionResult.ThrowIfInvalid();
}
