using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.Rw.Core.Exceptions;
using Brimeto.Rw.Core.Projections;
using Brimeto.Rw.Core.Serialization;
using Brimeto.Rw.Core.Track.Chainage;
using Brimeto.Rw.Core.Track.Geometry;
using Brimeto.Rw.Core.Track.Metadata;
using Brimeto.Rw.Core.Track.Projections;
using Brimeto.Rw.Core.VectorMath;
using Brimeto.Rw.Core.VectorMath.Geometry;

namespace Brimeto.Rw.Core.Track
{
    /// <summary>
    ///     A 3D track model (a track that moves down, up and turns left and right).
    /// </summary>
    public class BSplineTrack : IEquatable<BSplineTrack>
    {
        /// <summary>
        ///     File extension of track files as examined in GEDO.
        /// </summary>
        public const string DefaultExtension = ".track";

        /// <summary>
        ///     The search paths glob pattern for track files as examined in GEDO.
        /// </summary>
        public const string DefaultFileGlob = "*" + DefaultExtension;

        /// <summary>
        ///     The file filter used in file open dialogs for track files.
        /// </summary>
        public const string DefaultFileFilter = "GEDO Track Geometry|" + DefaultFileGlob;

        private static readonly byte[] s_trackSerializerTag =
            ByteConverter.ConvertSerializerTag(nameof(BSplineTrack));

        private readonly LocalBSplineTrack m_localTrack;
        private readonly ChainageLine m_chainageLine;
        private readonly TrackMetadata m_metadata;

        private LocalTrackProjection m_localTrackProjection;
        private Station m_beginStation;
        private Station m_endStation;
        private double m_internalBeginStation;
        private double m_internalEndStation;
        private double m_localBeginStation;
        private double m_localEndStation;

        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="localTrack"></param>
        /// <param name="chainageLine"></param>
        public BSplineTrack(LocalBSplineTrack localTrack, ChainageLine chainageLine)
            : this(localTrack, chainageLine, TrackMetadata.Empty)
        {
        }

        /// <summary>
        ///     Constructor.
        /// </summary>
        public BSplineTrack(LocalBSplineTrack localTrack, ChainageLine chainageLine, TrackMetadata metadata)
        {
            if (localTrack == null || chainageLine == null)
            {
                throw new ArgumentNullException();
            }

            m_localTrack = localTrack;
            m_chainageLine = chainageLine;

            // A descending track is reversed so that local stations grow with the global stations.
            // Tracks loaded from a track file keep their stored orientation. After the reversal
            // the direction is computed again so that the cached begin and end values match the
            // new local track.
            if (CalculateDirection() == Direction.Descending && localTrack.Source != BSplineTrackSource.TrackFile)
            {
                m_localTrack = localTrack.CreateReversedCopy();
                m_localTrack.ReverseReferenceRailAndUndefinedCantRuns();

                CalculateDirection();
            }
            m_metadata = metadata ?? TrackMetadata.Empty;

            // The metadata must be in its final form before it is saved and attached, which is why
            // the null fallback comes first.
            m_chainageLine.SaveInternalStations(m_metadata);
            m_localTrack.AttachMetadata(m_metadata);

            // The projection is built from the final local track, which may be the reversed copy.
            m_localTrackProjection = new LocalTrackProjection(m_localTrack);
        }

        /// <summary>
        ///     All the local track information.
        /// </summary>
        public LocalBSplineTrack LocalTrack
        {
            get { return m_localTrack; }
        }

        /// <summary>
        ///     All the track chainage line information.
        /// </summary>
        public ChainageLine ChainageLine
        {
            get { return m_chainageLine; }
        }

        /// <summary>
        ///     The projection processor from a point in space to this track (and back and forwards, based on the given point and
        ///     Local station).
        /// </summary>
        public LocalTrackProjection LocalTrackProjection
        {
            get { return m_localTrackProjection; }
        }

        /// <summary>
        ///     The track base cant.
        /// </summary>
        public double BaseCant
        {
            get { return LocalTrack.BaseCant; }
        }

        /// <summary>
        ///     The track reference gauge (distance between the rails).
        /// </summary>
        public double ReferenceGauge
        {
            get { return LocalTrack.ReferenceGauge; }
        }

        /// <summary>
        ///     The source the local track geometry was created from.
        /// </summary>
        public BSplineTrackSource TrackSource
        {
            get { return LocalTrack.Source; }
        }

        /// <summary>
        ///     The start position of the track (at the first chainage station)
        /// </summary>
        public Station BeginStation
        {
            get { return m_beginStation; }
            private set { m_beginStation = value; }
        }

        /// <summary>
        ///     The end position of the track (at the last chainage station).
        /// </summary>
        public Station EndStation
        {
            get { return m_endStation; }
            private set { m_endStation = value; }
        }

        /// <summary>
        ///     The sum of meters in the track with first chainage station as 0m.
        /// </summary>
        public double InternalBeginStation
        {
            get { return m_internalBeginStation; }
            private set { m_internalBeginStation = value; }
        }

        /// <summary>
        ///     The total length of the track.
        /// </summary>
        public double InternalEndStation
        {
            get { return m_internalEndStation; }
            private set { m_internalEndStation = value; }
        }

        /// <summary>
        /// The begin of the (local) rail model calculated and encoded within the limits of chainage.
        /// </summary>
        public double LocalBeginStation
        {
            get { return m_localBeginStation; }
            private set { m_localBeginStation = value; }
        }

        /// <summary>
        /// The end of the (local) rail model calculated and encoded within the limits of chainage.
        /// </summary>
        public double LocalEndStation
        {
            get { return m_localEndStation; }
            private set { m_localEndStation = value; }
        }

        /// <summary>
        ///     Track metadata specific to GEDO usage.
        /// </summary>
        public TrackMetadata Metadata
        {
            get { return m_metadata; }
        }

        /// <summary>
        ///     Combines information from track geometry and chainage into an aggregate object that contains all information about
        ///     the track at the given parametric location 't'.
        ///     Throws an exception when the specified parametric location is out of the track range limits.
        /// </summary>
        /// <param name="t">The parametric location to retrive the track information from.</param>
        /// <returns></returns>
        public ITrackInfo EvaluateAtParametric(double t)
        {
            ILocalTrackInfo localTrackInfo = LocalTrack.EvaluateAtParametric(t);
            double internalChainageStation;
            Station station = ChainageLine.ProjectToChainage(localTrackInfo.TrackCenter, false, out internalChainageStation);

            return new BSplineTrackInfo(internalChainageStation, station, localTrackInfo);
        }

        /// <summary>
        /// Combines information from track geometry and chainage into an aggregate object that contains all information about
        /// the track at the given internal station 'internalStation'.
        /// If locations out of the given internal station range are given, it will be clamped into this range.
        /// </summary>
        /// <param name="internalStation"></param>
        /// <returns></returns>
        public ITrackInfo EvaluateAtInternalStation(double internalStation)
        {
            // Values slightly outside the range are clamped by ClampWithTolerance. Values further
            // outside are passed on and may throw in the global evaluation.
            internalStation = Station.ClampWithTolerance(internalStation, InternalBeginStation, InternalEndStation);
            Station globalStation = ChainageLine.ConvertInternalToGlobalStation(internalStation, false);
            return EvaluateAtGlobalStation(globalStation);
        }

        /// <summary>
        ///     Combines information from track geometry and chainage into an aggregate object that contains all information about
        ///     the track at the given global station 'globalStation'.
        ///     Throws an exception when the specified parametric location is out of the track range limits.
        /// </summary>
        /// <param name="globalStation"></param>
        /// <returns></returns>
        public ITrackInfo EvaluateAtGlobalStation(Station globalStation)
        {
            // Contains checks both the cached begin/end range and the chainage line's own range.
            if (!Contains(globalStation))
            {
                throw new ArgumentOutOfRangeException(string.Format(Resources.TrackGlobalStationOutOfRange, globalStation));
            }

            // The chainage tangent is turned 90 degrees in the plane to get the line through the
            // chainage point that is perpendicular to the chainage. The loop then looks for the
            // track point that lies on that line.
            var location = ChainageLine.EvaluateChainageLine(globalStation, out var tangent);
            var direction = new Vector2D(-tangent.Y, tangent.X);

            var localTrackProjectionResult = LocalTrackProjection.Project(location, false);
            double localStation = localTrackProjectionResult.LocalStation;
            Point3D point = localTrackProjectionResult.TrackCenter;
            Vector3D forward = localTrackProjectionResult.DirectionForward;

            double precision = LocalTrackProjection.ProjectionPrecision;
            double difference = ComputeSignedOffset(location, direction, point, forward);

            ILocalTrackInfo localTrackInfo = null; 

            // This is a Newton-like search: each step moves the local station by the signed offset
            // until it falls within the projection precision. There is no iteration cap, so the
            // loop relies on the offset shrinking. Leaving the local track range ends the search
            // at the nearer track end rather than throwing.
            while (Math.Abs(difference) > precision)
            {
                localStation += difference;

                if (localStation < LocalTrack.LocalBeginStation)
                {
                    return EvaluateAtLocalStation(LocalTrack.LocalBeginStation);
                }

                if (localStation > LocalTrack.LocalEndStation)
                {
                    return EvaluateAtLocalStation(LocalTrack.LocalEndStation);
                }

                localTrackInfo = LocalTrack.EvaluateAtLocalStation(localStation);
                point = localTrackInfo.TrackCenter;
                forward = localTrackInfo.DirectionForward;

                difference = ComputeSignedOffset(location, direction, point, forward);
            }

            double internalStation = ChainageLine.ConvertGlobalToInternalStation(globalStation, false);

            // If the first projection was already within precision, the loop never ran and the
            // projection result itself supplies the track data.
            return new BSplineTrackInfo(internalStation, globalStation, localTrackInfo ?? localTrackProjectionResult);
        }

        /// <summary>
        ///     Combines information from track geometry and chainage into an aggregate object that contains all information about
        ///     the track at the given Local station 'LocalStation'.
        ///     Throws an exception when the specified parametric location is out of the track range limits.
        /// </summary>
        /// <param name="localStation"></param>
        /// <returns></returns>
        public ITrackInfo EvaluateAtLocalStation(double localStation)
        {
            ILocalTrackInfo localTrackInfo = LocalTrack.EvaluateAtLocalStation(localStation);
            double internalChainageStation;
            Station station = ChainageLine.ProjectToChainage(localTrackInfo.TrackCenter, out internalChainageStation);

            return new BSplineTrackInfo(internalChainageStation, station, localTrackInfo);
        }

        /// <summary>
        ///     Combines information (if possible) from track geometry and chainage into an aggregate object that contains all
        ///     information about the track at the given Local station 'LocalStation'.
        ///     Returns false if the location is not reachable.
        /// </summary>
        /// <param name="localStation"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryEvaluateAtLocalStation(double localStation, out ITrackInfo result)
        {
            // The range checked here is the chainage-limited local range from CalculateDirection,
            // not the full local track range.
            if (localStation >= LocalBeginStation && localStation <= LocalEndStation)
            {
                ILocalTrackInfo localTrackInfo = LocalTrack.EvaluateAtLocalStation(localStation);

                Station station;
                double internalStation;

                if (ChainageLine.TryProjectToChainage(localTrackInfo.TrackCenter, out station, out internalStation))
                {
                    result = new BSplineTrackInfo(internalStation, station, localTrackInfo);
                    return true;
                }
            }

            result = null;
            return false;
        }

        /// <summary>
        /// Combines information (if possible) from track geometry and chainage into an aggregate object that contains all
        /// information about the track at the given internal station 'internalStation'.
        /// If locations out of the given range are given, false will be returned and result set to null.
        /// </summary>
        /// <param name="internalStation"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryEvaluateAtInternalStation(double internalStation, out ITrackInfo result)
        {
            internalStation = Station.ClampWithTolerance(internalStation, InternalBeginStation, InternalEndStation);

            // After clamping, a value still outside the range was too far off to be pulled in by
            // the tolerance.
            if (internalStation < InternalBeginStation || internalStation > InternalEndStation)
            {
                result = null;
                return false;
            }

            result = EvaluateAtInternalStation(internalStation);

            return true; 
        }

        /// <summary>
        ///     Combines information (if possible) from track geometry and chainage into an aggregate object that contains all
        ///     information about the track at the given
        ///     global station 'globalStation'.
        ///     Returns false if the location is not reachable.
        /// </summary>
        /// <param name="globalStation"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryEvaluateAtGlobalStation(Station globalStation, out ITrackInfo result)
        {
            if (Contains(globalStation))
            {
                result = EvaluateAtGlobalStation(globalStation);
                return true;
            }

            result = null;
            return false;
        }

        /// <summary>
        ///     Combines information from track geometry and chainage into an aggregate object that contains all information about
        ///     the track at the given parametric location 't'.
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public ITrackInfo ExtrapolateAtParametric(double t)
        {
            ILocalTrackInfo localTrackInfo = LocalTrack.ExtrapolateAtParametric(t);
            double internalChainageStation;
            Station station = ChainageLine.ProjectToChainage(localTrackInfo.TrackCenter, true, out internalChainageStation);

            return new BSplineTrackInfo(internalChainageStation, station, localTrackInfo);
        }

        /// <summary>
        ///     Combines information from track geometry and chainage into an aggregate object that contains all information about
        ///     the track at the given
        ///     global station 'globalStation'.
        /// </summary>
        /// <param name="internalStation"></param>
        /// <returns></returns>
        public ITrackInfo ExtrapolateAtInternalStation(double internalStation)
        {
            Station globalStation = ChainageLine.ConvertInternalToGlobalStation(internalStation, true);
            return ExtrapolateAtGlobalStation(globalStation);
        }

        /// <summary>
        ///     Combines information from track geometry and chainage into an aggregate object that contains all information about
        ///     the track at the given
        ///     global station 'globalStation'.
        /// </summary>
        /// <param name="globalStation"></param>
        /// <returns></returns>
        public ITrackInfo ExtrapolateAtGlobalStation(Station globalStation)
        {
            Vector3D tangent;
            Point3D location = ChainageLine.ExtrapolateChainageLine(globalStation, out tangent);
            Vector2D direction = new Vector2D(-tangent.Y, tangent.X);

            ILocalTrackProjectionResult localTrackProjectionResult =
                LocalTrackProjection.ProjectAndExtrapolate(location, false);

            double localStation = localTrackProjectionResult.LocalStation;
            Point3D point = localTrackProjectionResult.TrackCenter;
            Vector3D forward = localTrackProjectionResult.DirectionForward;

            double precision = LocalTrackProjection.ProjectionPrecision;
            double difference = ComputeSignedOffset(location, direction, point, forward);

            ILocalTrackInfo localTrackInfo = null;

            // Same search as in EvaluateAtGlobalStation, but the station is clamped into the
            // interpolatable parameter range and extrapolated, so it never returns early at the
            // track ends.
            while (Math.Abs(difference) > precision)
            {
                localStation += difference;

                double parametricLocation = LocalTrack.ClampParametricLocationToKnownInterpolatableRange(localStation);
                localTrackInfo = LocalTrack.ExtrapolateAtParametric(parametricLocation);
                point = localTrackInfo.TrackCenter;
                forward = localTrackInfo.DirectionForward;

                difference = ComputeSignedOffset(location, direction, point, forward);
            }

            double internalStation = ChainageLine.ConvertGlobalToInternalStation(globalStation, true);

            return new BSplineTrackInfo(internalStation, globalStation, localTrackInfo ?? localTrackProjectionResult);
        }

        /// <summary>
        ///     Projects the given point to the track and give additional track information as projection result.
        /// </summary>
        /// <param name="indirectCalculation"></param>
        /// <param name="point"></param>
        /// <param name="perpendicularToGradient"></param>
        /// <returns></returns>
        public ITrackProjectionResult Project(bool indirectCalculation, Point3D point, bool perpendicularToGradient)
        {
            ILocalTrackProjectionResult localTrackProjectionResult;

            if (indirectCalculation)
            {
                localTrackProjectionResult = LocalTrackProjection.Project(point, perpendicularToGradient);
                localTrackProjectionResult.ThrowIfInvalid();

                double internalStation;
                Station station = ChainageLine.ProjectToChainage(localTrackProjectionResult.TrackCenter, out internalStation);

                return new ExtendedTrackProjectionResult(localTrackProjectionResult, indirectCalculation, internalStation, station);
            }

            var chainageProjection = ChainageLine.Projection.Project(point);

            if (!chainageProjection.IsValid())
            {
                throw new ProjectionToChainageLineNotPerpendicularException(chainageProjection);
            }

            double internalChainageStation;
            Station globalStation = ChainageLine.ResolveStation(chainageProjection, false, out internalChainageStation);

            var trackInfo = EvaluateAtGlobalStation(globalStation);

            localTrackProjectionResult = new BSplineLocalTrackProjection(chainageProjection, trackInfo);

            return new ExtendedTrackProjectionResult(localTrackProjectionResult, indirectCalculation, internalChainageStation, globalStation);
        }

        /// <summary>
        ///     Projects the given point to the track and give additional track information as projection result.
        /// </summary>
        /// <param name="indirectCalculation"></param>
        /// <param name="point"></param>
        /// <param name="perpendicularToGradient"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryProject(bool indirectCalculation, Point3D point, bool perpendicularToGradient, out ITrackProjectionResult result)
        {
            ILocalTrackProjectionResult localTrackProjectionResult;

            if (indirectCalculation)
            {
                localTrackProjectionResult = LocalTrackProjection.Project(point, perpendicularToGradient);

                if (localTrackProjectionResult.IsValid())
                {
                    double internalStation;
                    Station station;
                    if (ChainageLine.TryProjectToChainage(localTrackProjectionResult.TrackCenter, out station, out internalStation))
                    {
                        result = new ExtendedTrackProjectionResult(localTrackProjectionResult, indirectCalculation, internalStation, station);
                        return true;
                    }
                }
            }
            else
            {
                var chainageProjection = ChainageLine.Projection.Project(point);

                if (chainageProjection.IsValid())
                {
                    double internalChainageStation;
                    Station globalStation = ChainageLine.ResolveStation(chainageProjection, false, out internalChainageStation);

                    ITrackInfo trackInfo;
                    if (TryEvaluateAtGlobalStation(globalStation, out trackInfo))
                    {
                        localTrackProjectionResult = new BSplineLocalTrackProjection(chainageProjection, trackInfo);

                        result = new ExtendedTrackProjectionResult(localTrackProjectionResult, indirectCalculation,
                            internalChainageStation, globalStation);
                        return true;
                    }
                }
            }

            result = null;
            return false;
        }

        /// <summary>
        ///     Projects the given point to an extrapolated track and give additional track information as
        ///     projection result.
        /// </summary>
        /// <param name="indirectCalculation"></param>
        /// <param name="point"></param>
        /// <param name="perpendicularToGradient"></param>
        /// <param name="maxExtrapolationLength">Maximum extrapolation length from track limits (e.g. 10 m).</param>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryProjectAndExtrapolate(bool indirectCalculation, Point3D point, bool perpendicularToGradient,
            double maxExtrapolationLength, out ITrackProjectionResult result)
        {
            // The extrapolation length is limited to between 0 and 10 inclusive; anything outside
            // that range throws.
            if (maxExtrapolationLength < 0 || maxExtrapolationLength > 10.0)
            {
                throw new ArgumentOutOfRangeException();
            }

            ILocalTrackProjectionResult localTrackProjectionResult;
            Station station;
            double internalStation;

            if (indirectCalculation)
            {
                localTrackProjectionResult = LocalTrackProjection.ProjectAndExtrapolate(point, perpendicularToGradient);

                if (!localTrackProjectionResult.IsValid() ||
                    !ChainageLine.TryProjectToChainage(localTrackProjectionResult.TrackCenter,
                                                       true,
                                                       out station,
                                                       out internalStation))
                {
                    result = null;
                    return false;
                }
            }
            else
            {
                var chainageProjection = ChainageLine.Projection.Project(point, true);
                if (chainageProjection.IsValid())
                {
                    // Before resolving, the station is converted to internal form to measure how
                    // far past either chainage end the projection lies. A negative difference
                    // means the projection is inside the range at that end.
                    internalStation = ChainageLine.ParametricToInternal(chainageProjection.ParametricSplineLocation);
                    double internalStationDifferenceAtBegin = ChainageLine.InternalBeginStation - internalStation;
                    double internalStationDifferenceAtEnd = internalStation - ChainageLine.InternalEndStation;
                    if (internalStationDifferenceAtBegin > maxExtrapolationLength ||
                        internalStationDifferenceAtEnd > maxExtrapolationLength)
                    {
                        result = null;
                        return false;
                    }

                    station = ChainageLine.ResolveStation(chainageProjection, true, out internalStation);
                    var globalTrackInfo = ExtrapolateAtGlobalStation(station);
                    localTrackProjectionResult = new BSplineLocalTrackProjection(chainageProjection, globalTrackInfo);
                }
                else
                {
                    result = null;
                    return false;
                }
            }
            
            // The result is filled in even when false is returned below, so callers get the
            // extrapolated projection as well as the out-of-range flag.
            result = new ExtendedTrackProjectionResult(localTrackProjectionResult, indirectCalculation, internalStation, station);

            // The local-station limit is checked against the full local track range, separately
            // from the chainage check above.
            var localStationDifferenceAtBegin = LocalTrack.LocalBeginStation - localTrackProjectionResult.LocalStation;
            if (localStationDifferenceAtBegin > maxExtrapolationLength)
            {
                return false;
            }

            var localStationDifferenceAtEnd = localTrackProjectionResult.LocalStation - LocalTrack.LocalEndStation;
            return localStationDifferenceAtEnd <= maxExtrapolationLength;
        }

        /// <summary>
        ///     Tries to find the intersection of the given plane with the track
        /// </summary>
        /// <param name="plane">A plane with a normal vector. If the normal vector points in opposite to the track's forward
        ///     direction at the projected track station (the estimated station where the plane intersects with the track), the
        ///     plane will be flipped for the calculations.
        /// </param>
        /// <param name="referencePoint"></param>
        /// <param name="trackInfo"></param>
        /// <returns></returns>
        public bool TryIntersect(Plane3D plane, RailReferencePoint referencePoint, out ITrackInfo trackInfo)
        {
            if (plane == null)
            {
                throw new ArgumentNullException();
            }

            ILocalTrackInfo estimateProjectionResult = LocalTrackProjection.Project(plane.Point, true);
            // The plane is flipped so that its normal points along the track. This keeps the sign
            // of the distance consistent with the direction in which the local station moves.
            if (Vector3D.DotProductNormalized(plane.NormalVector, estimateProjectionResult.DirectionForward) < 0)
            {
                plane = new Plane3D(plane.Point, -plane.NormalVector);
            }

            double beginStation = LocalTrack.LocalBeginStation;
            double endStation = LocalTrack.LocalEndStation;

            const int maxRecursion = 100;
            int counter = 0;

            double distance = plane.SignedDistance(referencePoint.Select(estimateProjectionResult));
            double precision = LocalTrackProjection.ProjectionPrecision;

            while (Math.Abs(distance) > precision)
            {
                // Moving against the signed distance steps the reference point toward the plane.
                // The loop gives up after 100 steps or once the station leaves the local track.
                double localStation = estimateProjectionResult.LocalStation - distance;

                if (localStation < beginStation || localStation > endStation)
                {
                    trackInfo = null;
                    return false;
                }

                if (counter++ >= maxRecursion)
                {
                    trackInfo = null;
                    return false;
                }

                estimateProjectionResult = LocalTrack.EvaluateAtLocalStation(localStation);
                distance = plane.SignedDistance(referencePoint.Select(estimateProjectionResult));
            }

            Station station;
            double internalStation;
            if (!ChainageLine.TryProjectToChainage(estimateProjectionResult.TrackCenter, out station, out internalStation))
            {
                trackInfo = null;
                return false;
            }

            trackInfo = new BSplineTrackInfo(internalStation, station, estimateProjectionResult);
            return true;
        }

        /// <summary>
        ///     Checks if the station is within the track limits.
        /// </summary>
        /// <param name="globalStation"></param>
        /// <returns></returns>
        public bool Contains(Station globalStation)
        {
            // A cheap metre-sum comparison against the cached limits comes before the chainage
            // line check.
            double station = globalStation.GetSumInMeters();

            if (station < BeginStation.GetSumInMeters() ||
                EndStation.GetSumInMeters() < station)
            {
                return false;
            }

            return ChainageLine.Contains(globalStation);
        }

        /// <summary>
        /// Returns all reference rail change locations as local track information
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ITrackInfo> EnumerateReferenceRailChanges()
        {
            foreach (var reference in LocalTrack.EnumerateReferenceRailChanges())
            {
                ILocalTrackInfo info = LocalTrack.EvaluateAtParametric(reference.ParametricLocation);
                double internalChainageStation;
                Station station = ChainageLine.ProjectToChainage(info.TrackCenter, out internalChainageStation);

                yield return new BSplineTrackInfo(internalChainageStation, station, info);
            }
        }

        /// <summary>
        ///     Sets the (very first) known global station for this track.
        /// </summary>
        /// <param name="knownPoint"></param>
        /// <param name="knownStation"></param>
        /// <param name="perpendicularToGradient"></param>
        public void SetCustomStation(Point3D knownPoint, Station knownStation, bool perpendicularToGradient)
        {
            // Track-file tracks keep a fixed stationing, so rebasing them is refused.
            switch (TrackSource)
            {
                case BSplineTrackSource.TrackFile:
                    throw new InvalidOperationException(TrackSource.ToString());
                default:
                    Point3D point = LocalTrackProjection.Project(knownPoint, perpendicularToGradient).TrackCenter;
                    ChainageLine.RebaseStations(point, knownStation, false);
                    break;
            }

            // Recomputes the cached begin and end values after the rebase. The returned direction
            // is not used.
            Direction direction = CalculateDirection();
        }

        /// <summary>
        ///     Sets the (very first) known global station for this track and reverses the track direction accordingly.
        /// </summary>
        /// <param name="knownPoint"></param>
        /// <param name="knownStation"></param>
        /// <param name="perpendicularToGradient"></param>
        public void SetCustomStationAndReverseDirection(Point3D knownPoint, Station knownStation, bool perpendicularToGradient)
        {
            switch (TrackSource)
            {
                case BSplineTrackSource.TrackFile:
                    throw new InvalidOperationException(TrackSource.ToString());
                default:
                    // The order matters: the rails and metadata are reversed first, and the
                    // projection is rebuilt before the known point is projected.
                    LocalTrack.ReverseReferenceRailAndUndefinedCantRuns();
                    Metadata.SwitchDirectionInfo(m_localTrack.LocalBeginStation, m_localTrack.LocalEndStation);
                    m_localTrackProjection = new LocalTrackProjection(m_localTrack);
                    Point3D point = LocalTrackProjection.Project(knownPoint, perpendicularToGradient).TrackCenter;
                    ChainageLine.RebaseStations(point, knownStation, true);
                    break;
            }

            // Refreshes the cached begin and end values for the reversed stationing.
            Direction direction = CalculateDirection();
        }

        /// <summary>
        ///     Returns a new <see cref="BSplineTrack" /> instance which both local track and chainage line copies are reversed.
        /// </summary>
        /// <returns></returns>
        public BSplineTrack GetReversedCopy()
        {
            switch (TrackSource)
            {
                case BSplineTrackSource.TrackFile:
                    throw new InvalidOperationException(TrackSource.ToString());
                default:
                    break;
            }

            LocalBSplineTrack localTrack = LocalTrack.GetReversedCopy();
            ChainageLine chainageLine = ChainageLine.GetReversedCopy();

            // The constructor may reverse the track again if the reversed copy turns out to be
            // descending.
            return new BSplineTrack(localTrack, chainageLine);
        }

        /// <summary>
        ///     Checks if this track is equal to another track.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public virtual bool Equals(BSplineTrack other)
        {
            if (other != null && LocalTrack.Equals(other.LocalTrack))
            {
                return ChainageLine.Equals(other.ChainageLine);
            }

            return false;
        }

        /// <summary>
        ///     Converts this track to its alternative string representation.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return LocalTrack.ToString();
        }

        /// <summary>
        /// Finds the first and last local stations whose track centres project perpendicularly onto
        /// the chainage line. It then stores the matching local, internal and global begin and end
        /// values. The result is Ascending when the global station grows along the local track.
        /// </summary>
        private Direction CalculateDirection()
        {
            BSplineProjection projection = ChainageLine.Projection;
            double localStation = LocalTrack.LocalBeginStation;
            var point = LocalTrack.EvaluateAtLocalStation(localStation).TrackCenter;

            var location = projection.Project(point);

            // The track end may lie beyond the chainage line's reach, so the search steps inward
            // until the projection becomes valid. It throws ChainageLineOutOfRangeException if a
            // step leaves the local track.
            while (!location.IsValid())
            {
                // This angle measures how far the projection deviates from perpendicular. It is
                // mirrored for the end search, which steps backwards.
                double externalDeviationAngle = location.ProjectionTangentAngle - Math.PI / 2;
                localStation += CalculateDeltaLocalStation(location.Distance, externalDeviationAngle);
                AttemptLocalStationAdjustment(LocalTrack, localStation, projection);
                point = LocalTrack.EvaluateAtLocalStation(localStation).TrackCenter;
                location = projection.Project(point);
            }
            LocalBeginStation = localStation;
            BeginStation = ChainageLine.ResolveStation(location, false, out var internalBeginStation);
            InternalBeginStation = internalBeginStation;

            localStation = LocalTrack.LocalEndStation;
            point = LocalTrack.EvaluateAtLocalStation(localStation).TrackCenter;
            location = projection.Project(point);
            while (!location.IsValid())
            {
                double externalDeviationAngle = Math.PI / 2 - location.ProjectionTangentAngle;
                localStation -= CalculateDeltaLocalStation(location.Distance, externalDeviationAngle);
                AttemptLocalStationAdjustment(LocalTrack, localStation, projection);
                point = LocalTrack.EvaluateAtLocalStation(localStation).TrackCenter;
                location = projection.Project(point);
            }
            LocalEndStation = localStation;
            EndStation = ChainageLine.ResolveStation(location, false, out var internalEndStation);
            InternalEndStation = internalEndStation;

            // Begin and end are swapped for a descending track, so BeginStation is never greater
            // than EndStation. The local and internal begin/end values keep their track-order
            // meaning.
            if (BeginStation < EndStation)
            {
                return Direction.Ascending;
            }

            Station tempStation = BeginStation;
            BeginStation = EndStation;
            EndStation = tempStation;

            return Direction.Descending;
        }

        /// <summary>
        /// The step is the chord length of an arc of radius a through angle b: sqrt(2a²(1 - cos
        /// b)). It is capped at a and floored at 0.01 so the search always advances. For example, a
        /// = 1 and b = 60° give 1.
        /// </summary>
        private static double CalculateDeltaLocalStation(double a, double b)
        {
            const double minDeltaRadius = 0.01;

            double deltaRadiusSquared = 2 * a * a * (1 - Math.Cos(b));
            return Math.Max(Math.Min(a, Math.Sqrt(deltaRadiusSquared)), minDeltaRadius);
        }

        /// <summary>
        /// Returns silently while the location is inside the local track range. Otherwise it
        /// throws, reporting whichever track end lies closer to the chainage line.
        /// </summary>
        private static void AttemptLocalStationAdjustment(LocalBSplineTrack track, double location, BSplineProjection projection)
        {
            double minLocation = track.LocalBeginStation;
            double maxLocation = track.LocalEndStation;

            if (location >= minLocation)
            {
                if (location <= maxLocation)
                {
                    return;
                }
            }

            Point3D pointAtMinLocation = track.EvaluateAtLocalStation(track.LocalBeginStation).TrackCenter;
            var projectionAtMinLocation = projection.Project(pointAtMinLocation);
            Point3D pointAtMaxLocation = track.EvaluateAtLocalStation(track.LocalEndStation).TrackCenter;
            var projectionAtMaxLocation = projection.Project(pointAtMaxLocation);
            if (projectionAtMinLocation.Distance < projectionAtMaxLocation.Distance)
            {
                throw new ChainageLineOutOfRangeException(true, projectionAtMinLocation.Distance,
                    projectionAtMinLocation.ProjectionTangentAngle);
            }

            throw new ChainageLineOutOfRangeException(false, projectionAtMaxLocation.Distance,
                projectionAtMaxLocation.ProjectionTangentAngle);
        }

        /// <summary>
        /// Signed distance in the XY plane from x to the line through a with unit direction d,
        /// signed by the track's forward direction v. Heights are ignored. The sign says which way
        /// to move the local station: positive means the line lies ahead of x.
        /// </summary>
        internal static double ComputeSignedOffset(Point3D a, Vector2D d, Point3D x, Vector3D v)
        {
            var la = new Vector2D(a.X, a.Y);
            var lx = new Vector2D(x.X, x.Y);
            var lv = new Vector2D(v.X, v.Y);

            // Removes the component of (a - x) along d, leaving the offset perpendicular to the
            // line. This assumes d has unit length. For example, with d = (0, 1), a = (5, 2) and x
            // = (3, 0), the offset is (2, 0), so the distance is 2.
            Vector2D axdn = la - lx - Vector2D.DotProduct(la - lx, d) * d;
            double distance = axdn.Length();

            double positive = Vector2D.DotProduct(axdn, lv);
            if (positive > 0)
            {
                return distance;
            }

            if (positive < 0)
            {
                return -distance;
            }

            // When the offset is perpendicular to the forward direction, only a near-zero distance
            // is accepted as a result. A nonzero offset with no forward component cannot be given
            // a sign, so it throws.
            if (Math.Abs(distance) < 1e-10)
            {
                return distance;
            }

            throw new InvalidOperationException(Resources.ImpossibaruCalculation);
        }

        /// <summary>
        ///     Serializes the given track into a byte array
        /// </summary>
        /// <param name="track"></param>
        /// <returns></returns>
        public static byte[] ToBytes(BSplineTrack track)
        {
            if (track == null)
            {
                throw new ArgumentNullException();
            }

            // Version 3 is written only when the metadata has content; otherwise version 2 is
            // written. The metadata is encoded according to that version.
            byte version;
            if (track.Metadata.HasContent)
            {
                version = 3;
            }
            else
            {
                version = 2;
            }

            byte[] localTrackBytes = LocalBSplineTrack.ToBytes(track.LocalTrack);
            byte[] chainageLineBytes = ChainageLine.ToBytes(track.ChainageLine);
            byte[] metadataBytes = TrackMetadata.GetBytes(track.Metadata, version);

            // The layout is the tag with its version byte, then the local track, then the chainage
            // line, then the metadata.
            var buffer = new byte[s_trackSerializerTag.Length + 1 + localTrackBytes.Length + chainageLineBytes.Length + metadataBytes.Length];
            int offset = 0;
            offset = ByteConverter.WriteSerializerTag(buffer, offset, s_trackSerializerTag, version);
            offset = ByteConverter.Write(buffer, offset, localTrackBytes);
            offset = ByteConverter.Write(buffer, offset, chainageLineBytes);
            offset = ByteConverter.Write(buffer, offset, metadataBytes);

            return buffer;
        }

        /// <summary>
        ///     Deserializes the given byte array including the track data.
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        /// <param name="track"></param>
        /// <returns></returns>
        public static int FromBytes(byte[] buffer, int offset, out BSplineTrack track)
        {
            byte version;
            offset = ByteConverter.ReadSerializerTag(buffer, offset, s_trackSerializerTag, out version);
            switch (version)
            {
                // Version 1 carries no metadata block; that case is handled after the chainage
                // line is read.
                case 1:
                    break;
                case 2:
                case 3:
                    break;
                default:
                    throw new NotSupportedException("Version not supported: " + version);
            }

            LocalBSplineTrack localTrack;
            offset = LocalBSplineTrack.FromBytes(buffer, offset, out localTrack);

            ChainageLine chainageLine;
            offset = ChainageLine.FromBytes(buffer, offset, out chainageLine);

            TrackMetadata metadata;
            if (version < 2)
            {
                metadata = TrackMetadata.Empty;
            }
            else
            {
                offset = TrackMetadata.FromBytes(buffer, offset, version, out metadata);
            }

            track = new BSplineTrack(localTrack, chainageLine, metadata);

            return offset;
        }

        /// <summary>
        ///     Serializes the given track into the stream
        /// </summary>
        /// <param name="track"></param>
        /// <param name="stream"></param>
        public static void ToStream(BSplineTrack track, Stream stream)
        {
            if (track == null || stream == null)
            {
                throw new ArgumentNullException();
            }

            byte[] bytes = ToBytes(track);
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        ///     Deserializes the given stream containing track data.
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static BSplineTrack FromStream(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException();
            }

            // The whole stream is read into a single array, so its length must fit in an int.
            if (stream.Length >= int.MaxValue)
            {
                throw new NotSupportedException("Track files bigger than 2.147.483.647 bytes are not supported");
            }

            var length = (int) stream.Length;
            var buffer = new byte[length];

            int bytesRead = 0;
            // Read may return fewer bytes than requested, so reading repeats until the buffer is
            // full. A zero-byte read before that point means the stream ended early.
            while (bytesRead < length)
            {
                var count = stream.Read(buffer, bytesRead, length - bytesRead);
                if (count == 0)
                {
                    throw new InvalidOperationException(
                        "Stream didn't contain enough data. Read at least: " + bytesRead +
                        " bytes, expected at least: " + length + " bytes.");
                }

                bytesRead += count;
            }

            BSplineTrack track;
            FromBytes(buffer, 0, out track);

            return track;
        }
    }
}
