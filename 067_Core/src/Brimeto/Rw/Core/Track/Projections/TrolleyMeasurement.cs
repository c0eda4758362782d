using System;
using System.Globalization;
using System.Linq;
using Brimeto.Rw.Core.Devices;
using Brimeto.Rw.Core.Devices.GNSS;
using Brimeto.Rw.Core.Devices.Prisms;
using Brimeto.Rw.Core.Devices.Trolleys;
using Brimeto.Rw.Core.Track;
using Brimeto.Rw.Core.Units;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Track.Projections
{
    /// <summary>
    /// Calculation of the location, orientation, and track geometry parameters at a specific reference point of a track
    /// structure whose spatial position was measured with a device mounted on a trolley with a given wheel gauge.
    /// </summary>
    public sealed class TrolleyMeasurement
    {
        /// <summary>
        /// The measured coordinate.
        /// </summary>
        private readonly Point3D measuredWorldCoordinate;

        /// <summary>
        /// The position of the measuring device relative to the reference point of the trolley.
        /// </summary>
        private readonly Vector3D relativeDevicePosition;

        /// <summary>
        /// The gauge measured between the running surfaces of the wheels.
        /// </summary>
        private readonly double measuredGauge;

        /// <summary>
        /// The measured inclination (cant) of the trolley in radians.
        /// </summary>
        private readonly double measuredInclinationCw;

        /// <summary>
        /// Whether the pushing direction equals the chainage direction.
        /// </summary>
        private readonly bool pushingDirectionEqualsChainageDirection;

        /// <summary>
        /// Which rail is fixed in the trolley?
        /// </summary>
        private readonly bool fixedRailUsesLeftPolarity;

        /// <summary>
        /// Determines the relative position of the <see cref="Prism"/> inside the trolley.
        /// </summary>
        /// <param name="prism">The prism.</param>
        /// <returns>The relative position.</returns>
        public static Vector3D GetRelativeDevicePosition(Prism prism)
        {
            // The prism must be attached to a trolley, otherwise its offset to the origin would
            // not be a position inside the trolley frame.
            if (prism == null) { throw new ArgumentNullException(nameof(prism)); }

            if (!prism.FindDevicesByType<ITrolley>().Any()) { throw new ArgumentException("Prism must be attached to a trolley."); }

            // Transforming the origin point into the prism's frame yields the prism's offset from
            // the trolley reference point.
            return (Vector3D)prism.CalculateToOrigin(default(Point3D));
        }

        /// <summary>
        /// Determines the relative position of the <see cref="GNSSAntenna"/> inside the trolley.
        /// </summary>
        /// <param name="gnss">The GNSS antenna.</param>
        /// <returns>The relative position.</returns>
        public static Vector3D GetRelativeDevicePosition(GNSSAntenna gnss)
        {
            if (gnss == null) { throw new ArgumentNullException(nameof(gnss)); }

            // As with the prism, an antenna that is not mounted on a trolley is rejected before
            // any offset is computed.
            if (!gnss.FindDevicesByType<ITrolley>().Any()) { throw new ArgumentException("GNSS must be attached to a trolley."); }

            // The phase center, not the antenna mount, is the point that the GNSS coordinate
            // refers to, so its offset is used.
            return (Vector3D)gnss.CalculateOffsetFromOriginToPhaseCenter();
        }

        /// <summary>
        /// Construct an instance from a measurement taken with a trolley.
        /// </summary>
        /// <param name="measuredWorldCoordinate">The measured world coordinate of the device mounted on the trolley.</param>
        /// <param name="relativeDevicePosition">The relative position of the device to the reference point of the trolley.</param>
        /// <param name="measuredGauge">The measured gauge (between the running surfaces of the left and right wheels) in metric units.</param>
        /// <param name="measuredInclinationCw">The measured inclination of the trolley in radians.</param>
        /// <param name="fixedSideInPushingDirection">The side that is fixed in the trolley in the "forward" pushing direction.</param>
        /// <param name="pushingDirectionEqualsChainageDirection">A value indicating wether the pushing direction equals the chainage direction.</param>
        public TrolleyMeasurement(
            Point3D measuredWorldCoordinate,
            Vector3D relativeDevicePosition,
            double measuredGauge,
            double measuredInclinationCw,
            Side fixedSideInPushingDirection,
            bool pushingDirectionEqualsChainageDirection)
        {
            if (measuredWorldCoordinate.IsUndefined)
            {
                throw new ArgumentException(measuredWorldCoordinate.ToString(), nameof(measuredWorldCoordinate));
            }

            if (relativeDevicePosition.IsUndefined)
            {
                throw new ArgumentException(relativeDevicePosition.ToString(), nameof(relativeDevicePosition));
            }

            // The fixed side is given relative to the pushing direction and is converted here to
            // chainage direction. For example, the left side when pushing against chainage is the
            // right side in chainage direction.
            switch (fixedSideInPushingDirection)
            {
                case Side.Left:
                    this.fixedRailUsesLeftPolarity = pushingDirectionEqualsChainageDirection;
                    break;
                case Side.Right:
                    this.fixedRailUsesLeftPolarity = !pushingDirectionEqualsChainageDirection;
                    break;
                default:
                    throw new ArgumentException(fixedSideInPushingDirection.ToString(), nameof(fixedSideInPushingDirection));
            }

            // Only non-finite gauges are rejected here; the plausibility of the gauge against the
            // track is checked later, when the track is known.
            if (double.IsNaN(measuredGauge) || double.IsInfinity(measuredGauge))
            {
                throw new ArgumentOutOfRangeException(nameof(measuredGauge));
            }

            // The cant is limited to 0.5 rad in magnitude, which is about 28.6 degrees. Larger
            // readings are rejected as implausible for a trolley standing on rails.
            if (double.IsNaN(measuredInclinationCw) || double.IsInfinity(measuredInclinationCw) || Math.Abs(measuredInclinationCw) > 0.5)
            {
                throw new ArgumentOutOfRangeException(nameof(measuredInclinationCw));
            }

            this.measuredWorldCoordinate = measuredWorldCoordinate;
            this.relativeDevicePosition = relativeDevicePosition;
            this.measuredGauge = measuredGauge;
            this.measuredInclinationCw = measuredInclinationCw;
            this.pushingDirectionEqualsChainageDirection = pushingDirectionEqualsChainageDirection;
        }

        /// <summary>
        /// Gets the measured world coordinate.
        /// </summary>
        /// <value>The measured world coordinate.</value>
        public Point3D MeasuredWorldCoordinate => this.measuredWorldCoordinate;

        /// <summary>
        /// Gets the measured gauge in metric units.
        /// </summary>
        /// <value>The measured gauge.</value>
        public double MeasuredGauge => this.measuredGauge;

        /// <summary>
        /// Gets the measured inclination.
        /// </summary>
        /// <value>The measured inclination cw.</value>
        public Angle MeasuredInclinationCw => Angle.FromRad(this.measuredInclinationCw);

        /// <summary>
        /// Gets a value indicating whether pushing direction equals chainage direction.
        /// </summary>
        /// <value>The pushing direction equals chainage direction.</value>
        public bool PushingDirectionEqualsChainageDirection => this.pushingDirectionEqualsChainageDirection;

        /// <summary>
        /// Gets the fixed rail indicating whether the left or right rail is to be considered the fixed rail.
        /// </summary>
        /// <value>The fixed rail uses left polarity.</value>
        public Side FixedSideInChainageDirection
        {
            get
            {
                if (this.fixedRailUsesLeftPolarity)
                {
                    return Side.Left;
                }
                else
                {
                    return Side.Right;
                }
            }
        }

        /// <summary>
        /// Projects the measurement onto the track and builds the measured track info at the projected location.
        /// If the trolley is pushed against the chainage direction, the projection and the measured track info are reversed.
        /// </summary>
        /// <returns>
        /// <c>true</c>, if and only if the projection onto the track was calculated successfully;
        ///   otherwise, <c>false</c> and <paramref name="result"/> is <c>null</c>.
        /// </returns>
        /// <param name="track">The track.</param>
        /// <param name="result">The projection result.</param>
        public bool TryProjectAndExtrapolate(BSplineTrack track, out TrolleyMeasurementProjection result)
        {
            if (track == null) { throw new ArgumentNullException(nameof(track)); }

            double actualGauge = this.measuredGauge;
            // A gauge more than 0.150 off the reference gauge means the trolley is on a different
            // track type, so this throws rather than returning false. For example, 1.435 against
            // 1.600 differs by 0.165 and is rejected.
            if (Math.Abs(actualGauge - track.ReferenceGauge) > 0.150)
            {
                throw new ArgumentOutOfRangeException(nameof(track), string.Format(CultureInfo.InvariantCulture, "The measured gauge ({0}) " +
                                    "does not match the reference gauge for the track ({1}).", actualGauge, track.ReferenceGauge));
            }

            // A failed projection is the only case that returns false, and result is then null.
            if (!this.TryProject(track, out ITrackProjectionResult idealProjection))
            {
                result = null;
                return false;
            }

            ILocalTrackInfo physicalTrackInfo = this.CreateMeasuredTrackInfo(idealProjection);

            // The measured track info is always built in chainage orientation first; reversing
            // happens only afterwards, so CreateMeasuredTrackInfo never needs to know the pushing
            // direction.
            if (this.pushingDirectionEqualsChainageDirection)
            {
                result = new TrolleyMeasurementProjection(idealProjection, physicalTrackInfo, this.pushingDirectionEqualsChainageDirection, track);
            }
            else
            {
                // pushed against the chainage direction: reverse the projection and the measured track info
                result = new TrolleyMeasurementProjection(
                    new BSplineTrackInfo(idealProjection.InternalStation, idealProjection.GlobalStation, ReverseDirection(idealProjection)),
                    ReverseDirection(physicalTrackInfo),
                    this.pushingDirectionEqualsChainageDirection,
                    track);
            }

            return true;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return string.Format(NumberFormatInfo.InvariantInfo, LocalizedStrings.GetString(32264), this.relativeDevicePosition, this.MeasuredGauge, this.MeasuredInclinationCw.Deg, this.FixedSideInChainageDirection);
        }

        private bool TryProject(BSplineTrack track, out ITrackProjectionResult idealProjection)
        {
            Point3D measuredWorldCoordinate = this.MeasuredWorldCoordinate;
            // The first projection is needed only to obtain the track's forward direction, which
            // is used to shift the point before projecting again.
            if (track.TryProjectAndExtrapolate(true, measuredWorldCoordinate, true, 1.0, out idealProjection))
            {
                Side referenceRail = idealProjection.HeightReferenceRail;
                Side fixRail = idealProjection.PositionReferenceRail;
                // Both reference rails must be exactly Left or Right. Any other value would make
                // the fixed-rail geometry undefined, so this throws rather than failing quietly.
                if ((referenceRail != Side.Left && referenceRail != Side.Right) || (fixRail != Side.Left && fixRail != Side.Right))
                {
                    throw new ArgumentException(
                                        string.Format(CultureInfo.InvariantCulture, "Either the height or position reference rail is not set to a valid value ({0}, {1}) at station {2}.",
                                        referenceRail, fixRail, idealProjection.LocalStation),
                        "Cant");
                }

                // The lateral device offset is mirrored when the fixed rail is the right one, so
                // that a positive value always points away from the fixed rail.
                double virtualGauge = this.fixedRailUsesLeftPolarity ? this.relativeDevicePosition.Y : -this.relativeDevicePosition.Y;
                // An exact zero is compared on purpose, because any nonzero offset, however small,
                // triggers a second projection.
                if (virtualGauge.Equals(0.0))
                {
                    // without a lateral device offset we don't need to recalculate anything
                    return true;
                }
                else
                {
                    // shift the measured position by the lateral device offset and project again
                    var refernceRailPositionAtCenterLine = measuredWorldCoordinate - virtualGauge * idealProjection.DirectionForward;
                    // The second projection replaces idealProjection, so the caller only ever sees
                    // the shifted result.
                    return track.TryProjectAndExtrapolate(true, refernceRailPositionAtCenterLine, true, 1.0, out idealProjection);
                }
            }

            return false;
        }

        private ILocalTrackInfo CreateMeasuredTrackInfo(ITrackProjectionResult inclinedProjection)
        {
            // The axes are built along the track when the left rail is fixed and against it when
            // the right rail is fixed. This keeps the measured cant applied with the correct
            // sense.
            var trackCs = this.fixedRailUsesLeftPolarity
                                     ? new CoordinateSystem3D(+inclinedProjection.DirectionForward, this.measuredInclinationCw)
                                     : new CoordinateSystem3D(-inclinedProjection.DirectionForward, this.measuredInclinationCw);

            // eliminate any influence of the excentricity of the fixed device
            var trackCenter = inclinedProjection.OriginalPoint - this.relativeDevicePosition.X * trackCs.Axis1 - this.relativeDevicePosition.Z * trackCs.Axis3;

            GaugeExtensionDetails gaugeExtension = inclinedProjection.GaugeExtension;
            // The gauge extensions on both sides are removed from the wheel-to-wheel measurement.
            // For example, 1.445 minus 0.005 minus 0.005 gives 1.435.
            var gauge = this.measuredGauge - gaugeExtension.Left - gaugeExtension.Right;

            // This is the distance from the device line to the track center, counted from the
            // fixed rail. It is half the reduced gauge plus the fixed side's own extension.
            var negativeToPositive = this.fixedRailUsesLeftPolarity
                              ? (gauge / 2.0) + gaugeExtension.Left
                              : (gauge / 2.0) + gaugeExtension.Right;

            return new LocalTrackInfo(
                inclinedProjection.ParametricSplineLocation,
                inclinedProjection.LocalStation,
                trackCenter + negativeToPositive * trackCs.Axis1,
                inclinedProjection.DirectionForward,
                this.fixedRailUsesLeftPolarity ? this.measuredInclinationCw : -this.measuredInclinationCw,
                gauge,
                inclinedProjection.GetCantOffset(),
                gaugeExtension.Left,
                gaugeExtension.Right,
                inclinedProjection.HeightReferenceRail,
                inclinedProjection.PositionReferenceRail,
                inclinedProjection.ReferenceGauge,
                inclinedProjection.CantBase);
        }

        /// <summary>
        /// Reversing swaps the left and right gauge extensions and the reference rails, and negates
        /// the direction and the inclination. Station, center and gauge stay unchanged.
        /// </summary>
        private static ILocalTrackInfo ReverseDirection(ILocalTrackInfo trackInfo)
        {
            return new LocalTrackInfo(
                trackInfo.ParametricSplineLocation,
                trackInfo.LocalStation,
                trackInfo.TrackCenter,
                -trackInfo.DirectionForward,
                -trackInfo.Inclination,
                trackInfo.Gauge,
                trackInfo.GetCantOffset(),
                trackInfo.GaugeExtension.Right,
                trackInfo.GaugeExtension.Left,
                SideExtensions.Opposite(trackInfo.HeightReferenceRail),
                SideExtensions.Opposite(trackInfo.PositionReferenceRail),
                trackInfo.ReferenceGauge,
                trackInfo.CantBase);
        }
    }
}
