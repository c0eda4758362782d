/*
 * Builds a planar chainage line from 3D points by dropping altitude and fitting a BSpline, then
 * maps between spline parameters, internal stations (continuous metres) and global stations
 * through a StationEquationSet. Internal stations are held in an array parallel to the spline
 * knots, and ParametricToInternal and InternalToParametric interpolate linearly between the two.
 * Projection and evaluation go point → spline parameter → internal station → global station and
 * back, with an optional HorizontalDesign able to override the projected point or the direction.
 * Serialization writes the spline, the equation set and (from version 2) the horizontal elements,
 * but not the internal stations, which are rebuilt uniformly on load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Rw.Core.Exceptions;
using Brimeto.Rw.Core.Interpolation.Functions;
using Brimeto.Rw.Core.Interpolation.Parametric;
using Brimeto.Rw.Core.Projections;
using Brimeto.Rw.Core.Serialization;
using Brimeto.Rw.Core.Track.Metadata;
using Brimeto.Rw.Core.Track.Metadata.IntervalData;
using Brimeto.Rw.Core.Utils;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Track.Chainage
{
    /// <summary>
    /// A chainage line whose mutating members (SetStartChainage, RebaseStations,
    /// SaveInternalStations) change the internal stations and equation boundaries in place, so
    /// copies should come from CreateCopy.
    /// </summary>
    public sealed class ChainageLine : IEquatable<ChainageLine>
    {
        /// <summary>
        /// Holds the global/internal station boundaries and the station equation deltas between
        /// them.
        /// </summary>
        private readonly StationEquationSet chainageLineCoordinateDescriptor;
        private readonly BSpline spline;
        /// <summary>
        /// Internal station for each spline knot, kept parallel to spline.Knots and read by both
        /// interpolation methods.
        /// </summary>
        private readonly double[] internalStations;
        private readonly HorizontalDesign horizontalDesign;
        /// <summary>
        /// Built on the first call to GetPossibleGlobalStations and reused afterwards.
        /// </summary>
        private StationEquation[] cachedStationEquations;
        private BSplineProjection projection;
        /// <summary>
        /// True when the internal stations came from the caller or from metadata, not from the
        /// uniform knot distribution.
        /// </summary>
        private bool internalStationsFinalized;
        private static readonly byte[] chainageLineSerializerTag = ByteConverter.ConvertSerializerTag(LocalizedStrings.GetString(28592));
        /// <summary>
        /// Both start and end deltas are zero, so the line has no station equation offsets.
        /// </summary>
        public ChainageLine(IEnumerable<Point3D> points, double minDistance, double globalStationStart, double globalStationEnd)
            : this(points, minDistance, new[] { globalStationStart, globalStationEnd }, new double[2])
        {
        }

        /// <summary>
        /// Points closer together than minDistance are filtered out before the spline is fitted.
        /// </summary>
        public ChainageLine(IEnumerable<Point3D> points, double minDistance, double[] globalStations, double[] stationOffsets)
            : this(points.FilterMinDistance(minDistance), globalStations, stationOffsets)
        {
        }

        public ChainageLine(IEnumerable<Point3D> points, double globalStationStart, double globalStationEnd)
            : this(points, globalStationStart, globalStationEnd, null)
        {
        }

        public ChainageLine(IEnumerable<Point3D> points, double globalStationStart, double globalStationEnd, IEnumerable<HorizontalTrackElement> horizontalElements)
            : this(points, new[] { globalStationStart, globalStationEnd }, new double[2], horizontalElements)
        {
        }

        public ChainageLine(IEnumerable<Point3D> points, double[] globalStations, double[] stationOffsets)
            : this(points, globalStations, stationOffsets, null)
        {
        }

        public ChainageLine(IEnumerable<Point3D> points, double[] globalStations, double[] stationOffsets, IEnumerable<HorizontalTrackElement> horizontalElements)
            : this(points, null, globalStations, stationOffsets, horizontalElements)
        {
        }

        public ChainageLine(IEnumerable<Point3D> points, IList<double> pointInternalStations, double[] globalStations, double[] stationOffsets, IEnumerable<HorizontalTrackElement> horizontalElements)
        {
            // The spline is fitted in the XY plane only, since every Z is set to 0.
            this.spline = new BSpline(DropAltitude(points));
            this.chainageLineCoordinateDescriptor = new StationEquationSet(globalStations, stationOffsets);
            if (pointInternalStations != null)
            {
                // One internal station is needed per fitted data point, so the count is checked
                // after any filtering.
                if (pointInternalStations.Count != this.spline.NumDataPoints)
                {
                    throw new ArgumentException(LocalizedStrings.GetString(24648));
                }

                var firstStation = pointInternalStations[0];
                var lastStation = pointInternalStations[pointInternalStations.Count - 1];
                // Three copies of the first and last stations are added at each end, so the list
                // grows by six, and it is changed in place, which means the caller's list must be
                // resizable.
                for (var i = 0; i < 3; i++)
                {
                    pointInternalStations.Insert(0, firstStation);
                    pointInternalStations.Add(lastStation);
                }

                this.internalStations = pointInternalStations.ToArray();
                this.internalStationsFinalized = true;
            }
            else
            {
                // Without explicit stations, each knot is mapped linearly between the summed start
                // and end stations.
                this.internalStations = CreateInternalStationsFromUniformKnotDistribution(this.spline.Knots, this.chainageLineCoordinateDescriptor.SumStart, this.chainageLineCoordinateDescriptor.SumEnd);
                this.internalStationsFinalized = false;
            }
            // The projection is built from the spline, so it has to be rebuilt whenever the spline
            // changes, as RebaseStations does after reversing.
            this.Projection = BSplineProjection.CreateProjection(this.spline, false);
            // The design gets InternalToParametric as a delegate, so it reads the current
            // internalStations array each time it converts.
            this.horizontalDesign = new HorizontalDesign(this.spline, this.InternalToParametric, horizontalElements);
        }

        /// <summary>
        /// Linear blend per knot: with firstStation 100, lastStation 500 and a knot value of 0.25,
        /// the result is 0.75·100 + 0.25·500 = 200.
        /// </summary>
        private static double[] CreateInternalStationsFromUniformKnotDistribution(double[] knots, double firstStation, double lastStation)
        {
            var internalStations = new double[knots.Length];
            for (var i = 0; i < knots.Length; i++)
            {
                var t = knots[i];
                internalStations[i] = (1.0 - t) * firstStation + t * lastStation;
            }
            return internalStations;
        }

        public double InternalBeginStation
        {
            get
            {
                return this.chainageLineCoordinateDescriptor.SumStart;
            }
        }

        public double InternalEndStation
        {
            get
            {
                return this.chainageLineCoordinateDescriptor.SumEnd;
            }
        }

        public double BeginStation
        {
            get
            {
                return this.chainageLineCoordinateDescriptor.PlainStart;
            }
        }

        public double EndStation
        {
            get
            {
                return this.chainageLineCoordinateDescriptor.PlainEnd;
            }
        }

        public bool HasStationEquations
        {
            get
            {
                return this.chainageLineCoordinateDescriptor.HasNonZeroDeltas;
            }
        }

        public bool HasOverlengthRegions
        {
            get
            {
                return this.chainageLineCoordinateDescriptor.HasPositiveDeltas;
            }
        }

        public bool HasDesignInformation
        {
            get
            {
                return this.horizontalDesign.HorizontalElements.Any();
            }
        }

        internal double InternalLength
        {
            get
            {
                return this.InternalEndStation - this.InternalBeginStation;
            }
        }

        internal bool HasPointInternalStations
        {
            get
            {
                return this.internalStationsFinalized;
            }
            private set
            {
                this.internalStationsFinalized = value;
            }
        }

        public BSpline Spline
        {
            get
            {
                return this.spline;
            }
        }

        public BSplineProjection Projection
        {
            get
            {
                return this.projection;
            }

            private set
            {
                this.projection = value;
            }
        }

        /// <summary>
        /// Divides the smallest station-per-parameter ratio over knot steps by the largest one,
        /// skipping steps where the knot does not increase. A value near 1 means stations are
        /// spread evenly along the parameter. Steps of 10 and 20 metres per 0.1 of parameter give
        /// ratios 100 and 200, so the result is 0.5.
        /// </summary>
        public double IsometricQuality
        {
            get
            {
                var parametricValues = this.spline.Knots;
                var stationValues = this.internalStations;

                var maxValueParametric = double.MaxValue;
                for (var i = 1; i < stationValues.Length; i++)
                {
                    var deltaX = stationValues[i] - stationValues[i - 1];
                    var deltaY = parametricValues[i] - parametricValues[i - 1];

                    if (deltaY <= 0)
                    {
                        continue;
                    }

                    var factor = deltaX / deltaY;
                    maxValueParametric = Math.Min(maxValueParametric, factor);
                }

                var minValueParametric = double.MinValue;
                for (var i = 1; i < stationValues.Length; i++)
                {
                    var deltaX = stationValues[i] - stationValues[i - 1];
                    var deltaY = parametricValues[i] - parametricValues[i - 1];

                    if (deltaY <= 0)
                    {
                        continue;
                    }

                    var factor = deltaX / deltaY;
                    minValueParametric = Math.Max(minValueParametric, factor);
                }

                return maxValueParametric / minValueParametric;
            }
        }

        public double ConvertGlobalToInternalStation(Station globalStation, bool extrapolate)
        {
            // With extrapolate set, the unchecked conversion is used, so stations outside the
            // line's range are still converted.
            return extrapolate ? this.chainageLineCoordinateDescriptor.GetPlainMetersUnchecked(globalStation) : this.chainageLineCoordinateDescriptor.GetPlainMeters(globalStation);
        }

        public Station ConvertInternalToGlobalStation(double internalStation, bool extrapolate)
        {
            return extrapolate ? this.chainageLineCoordinateDescriptor.GetStation(internalStation) : this.chainageLineCoordinateDescriptor.GetStationInRange(internalStation);
        }

        public bool Contains(Station globalStation)
        {
            return this.chainageLineCoordinateDescriptor.IsInEquationGap(globalStation);
        }

        /// <summary>
        /// Returns the plain station when no equation contains the value. For an overlength
        /// equation it returns the overlength notation first and then the plain form. For a value
        /// inside a non-overlength equation it returns nothing.
        /// </summary>
        public IEnumerable<Station> GetPossibleGlobalStations(double globalStation)
        {
            if (this.cachedStationEquations == null)
            {
                // Equations are read once and cached, so later changes to the boundaries are not
                // seen by this method.
                this.cachedStationEquations = this.EnumerateStationEquations().ToArray();
            }

            var equation = this.cachedStationEquations.FirstOrDefault(x => x.Contains(globalStation));
            if (equation == null)
            {
                yield return new Station(globalStation);
                yield break;
            }

            if (equation.IsOverLength)
            {
                var station = new Station(globalStation);
                var overlengthNotation = station.ToOverlengthNotation();
                yield return overlengthNotation;
                yield return station;
            }
        }

        /// <summary>
        /// Evaluates the chainage line at the specified global <see cref="Station"/>.
        /// </summary>
        public Point3D EvaluateChainageLine(Station value)
        {
            double internalStation = this.chainageLineCoordinateDescriptor.GetPlainMeters(value);
            // The global station is turned into continuous internal metres first, then mapped to
            // the spline parameter for evaluation.
            double parameter = this.InternalToParametric(internalStation);

            return this.Spline.EvaluateAtParametric(parameter);
        }

        /// <summary>
        /// Evaluates the chainage line at the specified global <see cref="Station"/>
        /// and outputs the chainage direction.
        /// </summary>
        public Point3D EvaluateChainageLine(Station value, out Vector3D chainageDirection)
        {
            double internalStation = this.chainageLineCoordinateDescriptor.GetPlainMeters(value);
            double parameter = this.InternalToParametric(internalStation);

            Point3D result = this.Spline.EvaluateAtParametric(parameter, out chainageDirection);
            Vector3D reservedCourse;
            // When the horizontal design has a direction at this location, it replaces the spline
            // tangent.
            if (this.horizontalDesign.TryGetTrackDirection(result, internalStation, out reservedCourse))
            {
                chainageDirection = reservedCourse;
            }

            return result;
        }

        /// <summary>
        /// Extrapolates the chainage line at the specified global <see cref="Station"/>
        /// and outputs the chainage direction.
        /// </summary>
        public Point3D ExtrapolateChainageLine(Station value, out Vector3D chainageDirection)
        {
            // The unchecked conversion and ExtrapolateAtParametric allow stations beyond the
            // line's ends.
            double internalStation = this.chainageLineCoordinateDescriptor.GetPlainMetersUnchecked(value);
            double parameter = this.InternalToParametric(internalStation);
            Point3D result = this.Spline.ExtrapolateAtParametric(parameter, out chainageDirection);
            Vector3D reservedCourse;
            if (this.horizontalDesign.TryGetTrackDirection(result, internalStation, out reservedCourse))
            {
                chainageDirection = reservedCourse;
            }
            return result;
        }

        public Station ProjectToChainage(Point3D point, out double internalStation)
        {
            return ProjectToChainage(point, false, out internalStation);
        }

        /// <summary>
        /// Throws ProjectionToChainageLineNotPerpendicularException when the projection result is
        /// not valid; TryProjectToChainage is the non-throwing form.
        /// </summary>
        public Station ProjectToChainage(Point3D point, bool extrapolate, out double internalStation)
        {
            BSplineProjectionResult projectionResult = this.Projection.Project(point, extrapolate);
            if (!projectionResult.IsValid())
            {
                throw new ProjectionToChainageLineNotPerpendicularException(projectionResult);
            }

            return this.ResolveStation(projectionResult, extrapolate, out internalStation);
        }

        public bool TryProjectToChainage(Point3D point, out Station globalStation, out double internalStation)
        {
            return this.TryProjectToChainage(point, false, out globalStation, out internalStation);
        }

        public bool TryProjectToChainage(Point3D point, bool extrapolate, out Station globalStation, out double internalStation)
        {
            BSplineProjectionResult projectionResult = this.Projection.Project(point, extrapolate);
            if (!projectionResult.IsValid())
            {
                // On failure both outputs are reset, so callers must check the return value before
                // using them.
                globalStation = default(Station);
                internalStation = 0;
                return false;
            }

            globalStation = this.ResolveStation(projectionResult, extrapolate, out internalStation);
            return true;
        }

        public IEnumerable<StationEquation> EnumerateStationEquations()
        {
            return this.chainageLineCoordinateDescriptor.GetEquations();
        }

        /// <summary>
        /// Shifts the whole line so its plain start becomes startChainage. With a plain start of
        /// 1000 and startChainage 1200, a delta of 200 is added to every internal station and to
        /// every boundary. The spline and projection are left as they are, since only the station
        /// mapping moves.
        /// </summary>
        public void SetStartChainage(double startChainage)
        {
            // Not allowed once horizontal design elements exist, because those elements would no
            // longer line up with the shifted stations.
            if (this.HasDesignInformation)
            {
                throw new InvalidOperationException(LocalizedStrings.GetString(24741));
            }

            var delta = startChainage - this.chainageLineCoordinateDescriptor.PlainStart;
            ArrayUtils.AddOffset(this.internalStations, delta);
            this.chainageLineCoordinateDescriptor.OffsetBoundaries(delta);
        }

        /// <summary>
        /// Gets a reversed copy of this instance.
        /// </summary>
        /// <returns>Reference to an instance of <seealso cref="ChainageLine"/>.</returns>
        public ChainageLine GetReversedCopy()
        {
            // Only lines with no station equations, overlength regions or design elements can be
            // reversed.
            if (this.HasStationEquations || this.HasOverlengthRegions)
            {
                throw new InvalidOperationException(LocalizedStrings.GetString(24715));
            }

            if (this.HasDesignInformation)
            {
                throw new InvalidOperationException(LocalizedStrings.GetString(24715));
            }

            var pointCount = this.Spline.NumDataPoints;
            var reversedPoints = new Point3D[pointCount];
            // Reads the fitted data points in reverse order, so the new line runs from the old end
            // to the old start.
            for (var pointIndex = 0; pointIndex < pointCount; pointIndex++)
            {
                reversedPoints[pointCount - pointIndex - 1] = this.Spline.EvaluateAtIndex(pointIndex);
            }

            // The copy keeps the same begin and end stations but gets uniform internal stations,
            // so any point internal stations are not carried over.
            return new ChainageLine(reversedPoints, this.BeginStation, this.EndStation);
        }

        /// <summary>
        /// Alters the internal state of the current chainageline
        /// <see cref="ChainageLine"/> relative to the specified
        /// global position.
        /// </summary>
        internal double RebaseStations(Point3D point, Station fromPoint, bool reverse)
        {
            // Requires exactly two deltas and no design elements, and throws otherwise.
            if (this.chainageLineCoordinateDescriptor.Deltas.Length != 2)
            {
                throw new InvalidOperationException(LocalizedStrings.GetString(24789));
            }

            if (this.HasDesignInformation)
            {
                throw new InvalidOperationException(LocalizedStrings.GetString(24789));
            }

            if (fromPoint.IsOverlength)
            {
                throw new NotSupportedException(LocalizedStrings.GetString(28464));
            }

            if (reverse)
            {
                // Reverses the spline in place, so the projection built from the old orientation
                // has to be recreated.
                this.Spline.Reverse();
                this.Projection = BSplineProjection.CreateProjection(this.Spline, false);
            }

            // Compute the internal station of the point.
            double internalStation;
            // This call throws if the point does not project perpendicularly onto the line.
            var projectedFromPoint = this.ProjectToChainage(point, out internalStation);
            if (projectedFromPoint.IsOverlength)
            {
                throw new NotSupportedException(LocalizedStrings.GetString(28438));
            }

            var internalDelta = projectedFromPoint.GetSumInMeters();
            // Offset so the projected point lands on fromPoint: if the point projects to 350 m and
            // fromPoint sums to 1000 m, 650 is added to the internal stations and the boundaries,
            // and that 650 is returned.
            var globalStationDelta = fromPoint.GetSumInMeters() - internalDelta;
            ArrayUtils.AddOffset(this.internalStations, globalStationDelta);
            this.chainageLineCoordinateDescriptor.OffsetBoundaries(globalStationDelta);
            return globalStationDelta;
        }

        /// <summary>
        /// Creates a deep copy of the current instance.
        /// </summary>
        internal ChainageLine CreateCopy()
        {
            // The spline, equation set, elements and internal stations are all copied, so changes
            // to the copy do not reach this instance.
            var internalSplineCopy = this.spline.Copy();
            var chainageLineCoordinateDescriptorCopy = this.chainageLineCoordinateDescriptor.Clone();
            var trackMetadataCopy = this.horizontalDesign.HorizontalElements.ToArray();
            var internalStationsCopy = (double[])this.internalStations.Clone();
            return new ChainageLine(
                internalSplineCopy,
                chainageLineCoordinateDescriptorCopy,
                trackMetadataCopy,
                internalStationsCopy,
                this.HasPointInternalStations);
        }

        /// <summary>
        /// Converts the projected parameter to an internal station. If the horizontal design offers
        /// a corrected projection, that parameter is used instead. The internal station is then
        /// turned into a global station, checked against the range unless extrapolate is set.
        /// </summary>
        internal Station ResolveStation(BSplineProjectionResult projectionResult, bool extrapolate, out double internalStation)
        {
            var parameter = projectionResult.ParametricSplineLocation;
            internalStation = this.ParametricToInternal(parameter);

            BSplineProjectionResult projectionResultForNewSpline;
            if (this.horizontalDesign.TryGetTrackCoursePoint(this.Projection, projectionResult, internalStation, out projectionResultForNewSpline))
            {
                parameter = projectionResultForNewSpline.ParametricSplineLocation;
                internalStation = this.ParametricToInternal(parameter);
            }

            return extrapolate
                ? this.chainageLineCoordinateDescriptor.GetStation(internalStation)
                : this.chainageLineCoordinateDescriptor.GetStationInRange(internalStation);
        }

        /// <summary>
        /// This is the core method for usage of the internal chainage lookup values.
        /// If you wish to evaluate the alignment, you reference a distance parameter.
        /// This method evaluates this distance parameter and maps it to the index range
        /// of the internal station vector.
        /// </summary>
        internal double ParametricToInternal(double value)
        {
            // Lookup from knot values to internal stations, limited to the index window 4 to
            // Length − 4.
            return LinearInterpolation.Interpolate(value, this.spline.Knots, this.internalStations, 4, this.internalStations.Length - 4);
        }

        /// <summary>
        /// Maps an internal station to the parametric domain of the spline.
        /// </summary>
        internal double InternalToParametric(double value)
        {
            // Reverse lookup from internal stations to knot values, using the same index window as
            // ParametricToInternal.
            return LinearInterpolation.Interpolate(value, this.internalStations, this.spline.Knots, 4, this.spline.Knots.Length - 4);
        }

        private static IEnumerable<Point3D> DropAltitude(IEnumerable<Point3D> a)
        {
            return a.Select(x => new Point3D(x.X, x.Y, 0));
        }

        /// <summary>
        /// Works in both directions. Finalized stations are written to the metadata. Otherwise
        /// stations are loaded from a BSplineExtensionReader whose vector length matches, and the
        /// line is marked finalized. If there is no reader or the lengths differ, nothing changes.
        /// </summary>
        internal void SaveInternalStations(TrackMetadata metadata)
        {
            if (this.HasPointInternalStations)
            {
                metadata.StoreInternalStations(this.internalStations);
                return;
            }

            var internalKnots = metadata.GenericItems.OfType<BSplineExtensionReader>().FirstOrDefault();
            if (internalKnots == null)
            {
                return;
            }

            var elementCount = this.internalStations.Length;
            if (internalKnots.InformationVector.Length != elementCount)
            {
                return;
            }

            Array.Copy(internalKnots.InformationVector, this.internalStations, elementCount);
            this.HasPointInternalStations = true;
        }

        /// <summary>
        /// Used by CreateCopy and FromBytes. A null internalStations array falls back to the
        /// uniform knot distribution.
        /// </summary>
        private ChainageLine(BSpline spline, StationEquationSet chainageLineCoordinateDescriptor, IEnumerable<HorizontalTrackElement> elements, double[] internalStations, bool internalStationsFinalized)
        {
            this.spline = spline;
            this.chainageLineCoordinateDescriptor = chainageLineCoordinateDescriptor;
            this.Projection = BSplineProjection.CreateProjection(this.spline, false);
            this.horizontalDesign = new HorizontalDesign(this.spline, this.InternalToParametric, elements);
            if (internalStations != null)
            {
                this.internalStations = internalStations;
            }
            else
            {
                this.internalStations = CreateInternalStationsFromUniformKnotDistribution(this.spline.Knots, this.chainageLineCoordinateDescriptor.SumStart, this.chainageLineCoordinateDescriptor.SumEnd);
            }
            this.internalStationsFinalized = internalStationsFinalized;
        }

        public bool Equals(ChainageLine other)
        {
            // Internal stations are not compared, so two lines that differ only in their station
            // mapping count as equal.
            return other != null && this.spline.Equals(other.spline) && this.chainageLineCoordinateDescriptor.Equals(other.chainageLineCoordinateDescriptor) && this.horizontalDesign.Equals(other.horizontalDesign);
        }

        public override string ToString()
        {
            // The overlength suffix takes precedence over the station-equation suffix.
            if (this.HasOverlengthRegions)
            {
                return this.chainageLineCoordinateDescriptor + LocalizedStrings.GetString(24806);
            }

            return this.HasStationEquations ? this.chainageLineCoordinateDescriptor + LocalizedStrings.GetString(24777) : this.chainageLineCoordinateDescriptor.ToString();
        }

        public static byte[] ToBytes(ChainageLine chainageLine)
        {
            if (chainageLine == null)
            {
                throw new ArgumentNullException(LocalizedStrings.GetString(28490));
            }

            var splineRepr = BSpline.ToBytes(chainageLine.spline);
            var chainageLineCoordinateDescriptorRepr = StationEquationSet.Serialize(chainageLine.chainageLineCoordinateDescriptor);
            var elementsRepr = HorizontalDesign.ConvertToHorizontalTrackElementsBytes(chainageLine.horizontalDesign);

            // Layout: serializer tag, one version byte, then the spline, equation set and
            // horizontal element blocks, written back to back.
            var representation = new byte[ChainageLine.chainageLineSerializerTag.Length + 1 + splineRepr.Length + chainageLineCoordinateDescriptorRepr.Length + elementsRepr.Length];
            var offset = 0;
            offset = ByteConverter.WriteSerializerTag(representation, offset, ChainageLine.chainageLineSerializerTag, 2);
            offset = ByteConverter.Write(representation, offset, splineRepr);
            offset = ByteConverter.Write(representation, offset, chainageLineCoordinateDescriptorRepr);
            offset = ByteConverter.Write(representation, offset, elementsRepr);
            return representation;
        }

        /// <summary>
        /// Builds a new instance of the type <see cref="ChainageLine"/> from the
        /// specified set of bytes.
        /// </summary>
        public static int FromBytes(byte[] buffer, int offset, out ChainageLine chainageLine)
        {
            byte version;
            offset = ByteConverter.ReadSerializerTag(buffer, offset, ChainageLine.chainageLineSerializerTag, out version);
            // Only versions 1 and 2 are accepted; version 1 data has no horizontal element block.
            if (version < 1 || version > 2)
            {
                throw new NotSupportedException(LocalizedStrings.GetString(28511) + version.ToString());
            }

            BSpline spline;
            offset = BSpline.FromBytes(buffer, offset, out spline);
            StationEquationSet chainageLineCoordinateDescriptor;
            offset = StationEquationSet.Deserialize(buffer, offset, out chainageLineCoordinateDescriptor);

            HorizontalTrackElement[] elements;
            if (version >= 2)
            {
                offset = HorizontalDesign.ConvertFromHorizontalTrackElementsBytes(buffer, offset, out elements);
            }
            else
            {
                elements = null;
            }

            // Internal stations are not part of the byte format, so they are rebuilt uniformly and
            // left unfinalized. The returned offset points just past the bytes that were read.
            chainageLine = new ChainageLine(spline, chainageLineCoordinateDescriptor, elements, null, false);
            return offset;
        }
    }
}
