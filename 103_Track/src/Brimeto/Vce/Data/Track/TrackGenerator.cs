/*
 * Builds a railway track model from an alignment path. It takes the path's horizontal plan
 * geometry and its vertical elevation profile, and the model can then be checked for accuracy and
 * saved to a file. The constructor prepares both poly-segs, breaks the horizontal at the
 * vertical's end stations where their ranges differ, and sets StartStation and EndStation to the
 * overlap of the two ranges. Generate must run before WriteToFile or Validate, because it creates
 * the B-spline track that both of them read. Generate samples stations along the horizontal
 * elements and looks up plan position and elevation for each one. From these it builds the spline,
 * the chainage line and the metadata. Warnings raised during setup collect in a shared buffer that
 * is returned with the output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Brimeto.Sdk.UI.Snapin.AlignmentData;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.Shared;
using Brimeto.Vce.Data.Shared.Files;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Node;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Units;
using Brimeto.Rw.Core.Track;
using Brimeto.Rw.Core.Track.Chainage;
using Brimeto.Rw.Core.Track.Factory;
using Brimeto.Rw.Core.Track.Geometry;
using Brimeto.Rw.Core.Track.Metadata;
using Brimeto.Rw.Core.Track.Metadata.ChainageData;
using Brimeto.Rw.Core.Track.Metadata.Generic;
using Brimeto.Rw.Core.Track.Metadata.IntervalData;
using NodeType = Brimeto.Vce.Geometry.PolySeg.Node.Node.NodeType;
using Arc = Brimeto.Vce.Geometry.PolySeg.Node.Arc;
using Line = Brimeto.Vce.Geometry.PolySeg.Node.Line;
using Spiral = Brimeto.Vce.Geometry.Spiral;
using VectorPoint3D = Brimeto.Rw.Core.VectorMath.Point3D;

namespace Brimeto.Vce.Data.Track
{
    /// <summary>
    /// Holds the source path, its derived poly-segs and the generated track; one instance serves
    /// one path, with the call order Generate, then Validate or WriteToFile.
    /// </summary>
    internal class TrackGenerator
    {
        /// <summary>
        /// Kept so Generate can check whether the path is a ProfileView that carries station
        /// equations.
        /// </summary>
        private readonly IPolyseg _snapInPath;

        /// <summary>
        /// True only for a Linestring that has no smooth curve elements; IsLinearPath reads it
        /// together with _tangentsAreAllZero.
        /// </summary>
        private readonly bool _pathIsLinestring;

        /// <summary>
        /// Set by the constructor for horizontals made only of line, start or undefined nodes whose
        /// positive-length lines are short and share one azimuth; it enables linear-path handling
        /// and removes vertical elements from the output.
        /// </summary>
        private readonly bool _tangentsAreAllZero;

        /// <summary>
        /// Cloned horizontal geometry; it may be broken at the vertical's end stations and is then
        /// marked read-only.
        /// </summary>
        private readonly PolySeg _alignmentPolySeg;

        /// <summary>
        /// Vertical profile where Point.X is station and Point.Y is elevation, as
        /// TryGetPointFromStation reads it.
        /// </summary>
        private readonly PolySeg _verticalPolySeg;

        /// <summary>
        /// Null until Generate assigns it; Validate and WriteToFile depend on it.
        /// </summary>
        private BSplineTrack? _bSplineTrack;

        /// <summary>
        /// Collects warnings, such as failed breaks, that Generate returns as
        /// GeneratorMessagesToUser.
        /// </summary>
        private readonly StringBuilder _generatorMessages;

        private double _startStation;

        /// <summary>
        /// The larger of the vertical and horizontal begin stations, set once in the constructor.
        /// </summary>
        public double StartStation
        {
            get
            {
                return _startStation;
            }
            private set
            {
                _startStation = value;
            }
        }

        private double _endStation;

        /// <summary>
        /// The smaller of the vertical and horizontal end stations, set once in the constructor.
        /// </summary>
        public double EndStation
        {
            get
            {
                return _endStation;
            }
            private set
            {
                _endStation = value;
            }
        }

        internal TrackGenerator(IPolyseg snapInPath)
        {
            #region Configure flags
            // A Linestring that contains any smooth curve element is not treated as a plain
            // linestring.
            if (snapInPath is Linestring &&
                !((Linestring)snapInPath).GetElements().OfType<ISmoothCurveElement>().Any())
            {
                _pathIsLinestring = true;
            }

            _generatorMessages = new StringBuilder();
            #endregion

            _snapInPath = snapInPath;

            #region Compute and store the horizontal poly-seg
            // The computed poly-seg is cloned before Break is applied to it further down.
            _alignmentPolySeg = (PolySeg)((IHorizontalPolyseg)snapInPath).ComputePolySeg().Clone();

            // Check if all of the horizontal tangents are 0, if all of the tangents are 0 we will do 2 additional processing/checks
            if (_alignmentPolySeg.Nodes().All(x => x.Type == NodeType.LINE || x.Type == NodeType.START ||
                                                  x.Type == NodeType.UNDEFINED))
            {
                // Check all the of curves in the poly-seg, if the arcs are all brief segments
                // it indicates that all of the POIs for the tangents are the same point.
                var curves = _alignmentPolySeg.Nodes().OfType<Line>().Where(l => l.Length > 0).ToArray();
                // The lines count as brief when their average length is under the total horizontal
                // length divided by twice Constants.FOOT.
                if (curves.Average(x => x.Length) < _alignmentPolySeg.Length() / (Constants.FOOT * 2))
                {
                    // Check if the azimuths of all the curves are approximately equal, meaning they are all
                    // tangent to each other
                    var relevantCurves = curves;
                    // Shifting the array by one lets Zip pair each line with the one after it, so
                    // every adjacent pair's azimuth difference is measured.
                    var lowerBoundRelevantCurves = curves.Skip(1);
                    // The path counts as all-zero tangents only if the largest adjacent azimuth
                    // difference is below one arc-second.
                    if (relevantCurves.Zip(lowerBoundRelevantCurves, (line, line1) => Math.Abs(line.Direction.Azimuth - line1.Direction.Azimuth)).Max() < Constants.ARCSEC) // Arc-seconds
                    {
                        _tangentsAreAllZero = true;
                    }
                }
            }
            #endregion
            
            #region Compute and store vertical poly-seg
            // The vertical computation may return null, and the null-conditional Clone passes that
            // null through to the check below.
            var vertPath = ((IVerticalPolyseg)snapInPath).ComputeVerticalPolySeg()?.Clone() as PolySeg;
            // If vertical poly-seg is null set it to a poly-seg that mimics the horizontal path
            if (vertPath == null)
            {
                // Without a vertical, a flat profile at elevation 0 is built so that station
                // lookups still return an elevation.
                vertPath = MimicHorizontalPoly(_alignmentPolySeg);
            }
            _verticalPolySeg = vertPath;
            #endregion

            #region Configure station ranges
            // Breaking is needed only when the horizontal's begin or end station differs from the
            // vertical's first or last station.
            if (_alignmentPolySeg.BeginStation != _verticalPolySeg.FirstNode.Point.X ||
                _alignmentPolySeg.LastNode.Station != _verticalPolySeg.LastNode.Point.X)
            {
                PolySeg? lastBrokenPolySeg = null;
                // The horizontal is broken at the vertical's begin station first and then at its
                // last station.
                var range = new[] { _verticalPolySeg.BeginStation, _verticalPolySeg.LastNode.Point.X };
                for (var i = 0; i < range.Length; i++)
                {
                    var station = range[i];
                    Segment? segment = null;
                    try
                    {
                        // When Break throws, segment may still hold the segment it reached, and
                        // the warning reports that segment's type, or Unknown if none.
                        _alignmentPolySeg.Break(station, out segment, out Point3D _);
                        // A snapshot is taken after each successful break, so a failure on the
                        // second station keeps the result of the first break.
                        lastBrokenPolySeg = (PolySeg)_alignmentPolySeg.Clone();
                    }
                    catch
                    {
                        _generatorMessages.AppendLine(string.Format(StringTable.TrackGenerator_TrackGenerator_Attempted_to_break_the_horizontal_alignment_at_station__0__which_is_on_a_segment_of_type__1__and_the_operation_failed__Horizontal_design_metadata_may_be_incomplete_in_the_track_file, station, segment?.Type.ToString() ?? StringTable.TrackGenerator_TrackGenerator_Unknown));

                        // Fall back to the last successfully broken poly-seg, or to a fresh copy of the horizontal
                        _alignmentPolySeg = lastBrokenPolySeg ?? (PolySeg)((IHorizontalPolyseg)snapInPath).ComputePolySeg().Clone();
                    }
                }
                // Read-only is set only on this branch, after all breaks have been tried.
                _alignmentPolySeg.ReadOnly = true;
            }

            // Example: horizontal 0 to 1000 and vertical 100 to 900 give StartStation 100 and
            // EndStation 900.
            StartStation = Math.Max(_verticalPolySeg.FirstNode.Point.X, _alignmentPolySeg.BeginStation);
            EndStation = Math.Min(_verticalPolySeg.LastNode.Point.X, _alignmentPolySeg.LastNode.Station);
            #endregion
        }

        /// <summary>
        ///     A vertical polyseg needed to represent a linear polyseg cannot be empty, so create
        ///     a path that follows along the horizontal
        /// </summary>
        /// <param name="polySeg"></param>
        /// <returns></returns>
        private PolySeg MimicHorizontalPoly(PolySeg polySeg)
        {
            // The flat line runs at elevation 0 for the full horizontal length, with a tolerance
            // of 0.0003; only the parameter's begin station is used, and it is applied to the
            // result afterwards.
            var polySegMimicVertical = new PolySeg();
            polySegMimicVertical.AddLine(
                new Point3D(polySegMimicVertical.BeginStation, 0),
                new Point3D(polySegMimicVertical.BeginStation + _alignmentPolySeg.Length(), 0),
                _alignmentPolySeg.BeginStation,
                _alignmentPolySeg.BeginStation + _alignmentPolySeg.Length(),
                0.0003);

            // Rebases the flat profile so its stations start where the horizontal starts.
            polySegMimicVertical.BeginStation = polySeg.BeginStation;
            return polySegMimicVertical;
        }

        /// <summary>
        /// Builds the B-spline track, chainage line and metadata, stores the track in
        /// _bSplineTrack, and returns points, elements, VPIs and warnings.
        /// </summary>
        internal TrackGeneratorOutput Generate()
        {
            // stationType holds the station offset at each equation and localChainagesType holds
            // the distance at which each one applies; index 0 is the start and the last index is
            // the end.
            double[] stationType = new double[0];
            double[] localChainagesType = new double[0];

            #region Station Mapping variables
            ProfileView? profileView;
            // A path that is not a ProfileView has no equations, so only the two range bounds are
            // kept, each with a zero offset.
            if ((profileView = _snapInPath as ProfileView) == null)
            {
                stationType = new double[2];
                localChainagesType = new[] { StartStation, EndStation };
            }
            else
            {
                // There are two extra slots for the start and end bounds around the equations;
                // without equations, the interior slots stay zero.
                stationType = new double[profileView.StationTable.Count + 2];
                localChainagesType = new double[profileView.StationTable.Count + 2];
                localChainagesType[0] = StartStation;
                localChainagesType[localChainagesType.Length - 1] = EndStation;
            
                if (profileView.HasEquations)
                {
                    for (int i = 1; i <= profileView.StationTable.Count; i++)
                    {
                        // Throws when an equation's back station is below the profile start, for
                        // the first equation, or below the previous equation's ahead station, for
                        // later ones.
                        if ((i == 1 && profileView.StationTable[0].Back < profileView.StartStation)
                            || (i > 1 && profileView.StationTable[i - 1].Back < profileView.StationTable[i - 2].Ahead))
                        {
                            throw new InvalidOperationException(
                                StringTable.TrackGenerator_Generate_Decreasing_station_equation_is_not_supported);
                        }
                            
                        // Example: back 1050 and ahead 1000 store an offset of 50 at the distance
                        // where that equation sits.
                        stationType[i] = profileView.StationTable[i - 1].Back - profileView.StationTable[i - 1].Ahead;
                        localChainagesType[i] = profileView.StationTable.DistanceToEquation(i - 1);
                    }
                }
            }
            #endregion

            var trackPoints = new List<VectorPoint3D>();
            var trackDataPoints = new List<TrackDataPoint>();
            var trackTangents = new List<double>();

            #region Compute path metadata

            // Get horizontal elements using the horizontal polyseg
            var horizontalElements = CreateHorizontalElements();
            
            // Get data from the vertical polyseg
            var verticalStuff = CreateVerticalElementsAndVerticalIntersectionPoints();
            
            var verticalElements = verticalStuff.verticalElements;

            var verticalIntersectionPoints = verticalStuff.verticalIntersectionPoints;
            #endregion

            #region Create G-Splines
            // Non-linear paths are sampled at about one-unit steps, and linear paths only at
            // element ends, plus gap samples near the range bounds.
            var horizontalStations = GetHorizontalStations(horizontalElements);
            foreach ((var position, var offset, var tangent) in GetPointsFromStations(horizontalStations).ToArray())
            {
                // Stations whose lookup fails were already dropped, so the three lists stay the
                // same length and stay aligned.
                trackPoints.Add(position);
                // Every data point has a zero offset, the fixed value 1.435 and Side.Neither on
                // both sides.
                trackDataPoints.Add(new TrackDataPoint(position.X, position.Y, position.Z, offset, 1.435, Brimeto.Rw.Core.Side.Neither, Brimeto.Rw.Core.Side.Neither));
                // The third tuple item from GetPointsFromStations is the sampled station, so this
                // list holds the stations that the chainage line is built from.
                trackTangents.Add(tangent);
            }

            // The spline is fitted through the sampled points with tolerance 0.0001 and the fixed
            // values 1.435 and 1.5, and its chainage begins at StartStation.
            var gSplines = new LocalBSplineTrack(trackDataPoints, 0.0001, BSplineTrackSource.InputPoints, 1.435, 1.5, StartStation);

            #endregion

            #region Create chainage lines
            var metadataItems = new List<IntervalMetadataItemBase>();
            ChainageLine chainageLine;
            // A linear path gets a chainage line from only the points and the range; any other
            // path also gets the stations, equations and horizontal elements, and those elements
            // are added to the metadata.
            if (IsLinearPath(horizontalElements))
            {
                chainageLine = new ChainageLine(trackPoints, StartStation, EndStation);
            }
            else
            {
                metadataItems.AddRange(horizontalElements);
                chainageLine = new ChainageLine(
                    trackPoints, 
                    trackTangents.ToList(),
                    localChainagesType, 
                    stationType,
                    horizontalElements);
            }
            #endregion

            // Add the metadata from the vertical poly-seg
            metadataItems.AddRange(verticalStuff.verticalElements);

            var trackMetadata = new TrackMetadata(verticalStuff.verticalIntersectionPoints, metadataItems, Enumerable.Empty<GenericMetadata>());

            // Assigned last, once the spline, chainage and metadata are all ready.
            _bSplineTrack = new BSplineTrack(gSplines, chainageLine, trackMetadata);

            var generatorOutput = new TrackGeneratorOutput()
            {
                TrackPoints = trackDataPoints.Zip(trackTangents, (point, d) => (point, d)),
                HorizontalTrackElements = horizontalElements,
                VerticalTrackElements = verticalStuff.verticalElements,
                VerticalIntersectionPoints = verticalIntersectionPoints,
                GeneratorMessagesToUser = _generatorMessages.ToString()
            };

            return generatorOutput;
        }

        /// <summary>
        /// Walks the vertical nodes, turns each qualifying node into a VPI, and links each VPI to
        /// the one before it as a vertical element.
        /// </summary>
        private (VerticalTrackElement[] verticalElements, VerticalIntersectionPoint[] verticalIntersectionPoints) CreateVerticalElementsAndVerticalIntersectionPoints()
        {
            List<VerticalTrackElement> verticalTrackElements = new List<VerticalTrackElement>();
            List<VerticalIntersectionPoint> verticalIntersectionPoints = new List<VerticalIntersectionPoint>();

            VerticalIntersectionPoint? lastVPI = null;
            double radius = 0;
            NodeType? type = null;
            Point3D p;
            var nodes = _verticalPolySeg.Nodes().ToArray();
            // One curve type covers every element: Circle if any vertical node is an arc,
            // otherwise Parabola.
            VerticalCurveType outputType = nodes.Any(n => n.Type == NodeType.ARC) ? VerticalCurveType.Circle : VerticalCurveType.Parabola;

            for (int i = 0; i < nodes.Length; i++)
            {
                var node = nodes[i];
                // Reset on every node, so a node that forms no VPI adds nothing.
                lastVPI = null;
                type = node.Type;
                switch (type)
                {
                    case NodeType.ARC:
                        var arc = (Arc)node;
                        p = arc.PointOfIntersection;
                        // An arc's VPI is its point of intersection, with the arc radius as the
                        // radius.
                        lastVPI = new VerticalIntersectionPoint(p.X, arc.Radius, p.Y);
                        break;

                    case NodeType.PARABOLA:
                        var parabola = (Parabola)node;
                        // A parabola's radius comes from GetParabolaK and is placed at the
                        // parabola's VPI.
                        radius = GetParabolaK(parabola);
                        p = parabola.VPI;
                        lastVPI = new VerticalIntersectionPoint(p.X, radius, p.Y);
                        break;

                    case NodeType.LINE:
                        // Zero-length lines are skipped; a line forms a VPI only when it is first
                        // or follows a positive-length line or the start node, because a line
                        // after a curve begins where that curve's VPI already stands.
                        if (node.Length == 0) break;
                        else if (i != 0 &&
                                !(nodes[i - 1].Type == NodeType.LINE && nodes[i - 1].Length > 0) &&
                                nodes[i - 1].Type != NodeType.START) break;
                        p = node.Point;
                        // A tangent-to-tangent break point carries radius 0.
                        lastVPI = new VerticalIntersectionPoint(p.X, 0, p.Y); // may change this later for profileviews with curved horizontal geoms
                        break;

                    case NodeType.START:
                        p = node.Point;
                        lastVPI = new VerticalIntersectionPoint(p.X, 0, p.Y);
                        break;

                    default:
                        throw new ArgumentOutOfRangeException(StringTable.TrackGenerator_CreateVerticalElementsAndVerticalIntersectionPoints_Invalid_vertical_node_type__ + node.Type.ToString());
                }

                if (lastVPI != null)
                {
                    // Each VPI after the first closes an element that runs from the previous VPI
                    // to this one.
                    if (i > 0 && verticalIntersectionPoints.Count > 0)
                    {
                        var previousVPI = verticalIntersectionPoints.Last();
                        verticalTrackElements.Add(new VerticalTrackElement(
                            previousVPI.LocalChainage,
                            previousVPI.VirtualElevation,
                            previousVPI.Radius,
                            lastVPI.LocalChainage,
                            lastVPI.VirtualElevation,
                            lastVPI.Radius,
                            outputType));
                    }
                    verticalIntersectionPoints.Add(lastVPI);
                }
            }
            // flattening elements to zero length lines leads to invalid geometry, so no vertical elements are returned then
            return ((_tangentsAreAllZero) ? Array.Empty<VerticalTrackElement>() : verticalTrackElements.ToArray(), verticalIntersectionPoints.ToArray());
        }

        /// <summary>
        /// Returns an equivalent radius that works out to length / (outTan − inTan). Example: start
        /// (0,0), VPI (100,1), end (200,0) give inTan 0.01, outTan −0.01 and length 200, so
        /// gradeBreak is −0.00005 and the result is −10000, negative for a crest. Equal grades give
        /// a gradeBreak of 0, which double division turns into infinity.
        /// </summary>
        private static double GetParabolaK(Parabola parabola)
        {
            var vpi = parabola.VPI;

            // get length
            var length = (vpi.X - parabola.Point.X) * 2;

            // Get the tangents
            var inTan = (vpi.Y - parabola.Point.Y) / (vpi.X - parabola.Point.X);
            var outTan = (parabola.EndPoint.Y - vpi.Y) / (parabola.EndPoint.X - vpi.X);

            // Compute the cummulative grade break for the parabola
            var gradeBreak = (inTan + outTan) / 2 - inTan;
            gradeBreak /= length;
            
            // compute the equivalent radius for the parabola

            return (1 / (2 * gradeBreak));
        }

        /// <summary>
        /// Each element spans from a node to its Next node, so the last node starts no element;
        /// elements lying outside the station range are skipped.
        /// </summary>
        private HorizontalTrackElement[] CreateHorizontalElements()
        {
            List<HorizontalTrackElement> horizontalTrackElements = new List<HorizontalTrackElement>();
            var nodes = _alignmentPolySeg.Nodes().ToArray();
            for (int i = 0; i < nodes.Length - 1; i++)
            {
                var node = nodes[i];
                // Skips elements that end more than 0.0003 past EndStation.
                if (node.Next.Station > EndStation + 0.0003)
                    continue;
                // Skips elements that start more than 0.0003 before StartStation.
                if (node.Station < StartStation - 0.0003)
                    continue;

                HorizontalTrackElementType type = GetHorizontalElementType(node);

                double startRadius;
                double endRadius;
                switch (node.Type)
                {
                    case NodeType.ARC:
                        Arc arc = (Arc)node;
                        // Radii are signed: left-hand curves are negative and right-hand curves
                        // positive.
                        startRadius = endRadius = arc.Radius * (arc.Side == Side.LEFT ? -1 : 1);
                        break;
                    case NodeType.SPIRAL:
                        Spiral spiral = (Spiral)node;
                        startRadius = spiral.BeginRadius * (spiral.Side == Side.LEFT ? -1 : 1);
                        // A spiral keeps separate signed begin and end radii, so its curvature
                        // changes along the element.
                        endRadius = spiral.EndRadius * (spiral.Side == Side.LEFT ? -1 : 1);
                        break;
                    case NodeType.LINE:
                        // Straight lines get radius 0 at both ends.
                        startRadius = endRadius = 0;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(StringTable.TrackGenerator_CreateHorizontalElements_Invalid_horizontal_node_type__ + node.Type.ToString());
                }
                horizontalTrackElements.Add(new HorizontalTrackElement(node.Station, node.Next.Station, type, startRadius, endRadius));
            }
            return horizontalTrackElements.ToArray();
        }
        
        /// <summary>
        /// Saves the track built by Generate; FileMode.Create replaces any existing file.
        /// </summary>
        internal void WriteToFile(string fileName)
        {
            using (var fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                BSplineTrack.ToStream(_bSplineTrack, fileStream);

                fileStream.Flush();
                fileStream.Seek(0, SeekOrigin.Begin);
            }
        }

        /// <summary>
        /// Gives the plan position from the horizontal and the elevation from the vertical at a
        /// station; it returns false if either lookup fails, and on horizontal failure the outputs
        /// keep INVALID_VALUE.
        /// </summary>
        private bool TryGetPointFromStation(double stationToGetPoint, out double y, out double x, out double altZ)
        {
            y = x = altZ = Constants.INVALID_VALUE;

            if (!_alignmentPolySeg.FindPointFromStation(stationToGetPoint, out Point3D p))
            {
                return false;
            }

            y = p.Y;
            x = p.X;

            if (_verticalPolySeg != null)
            {
                // The vertical is searched with the station as X, and the Y of the located point
                // is the elevation.
                if (!_verticalPolySeg.LocateX(new Point3D(stationToGetPoint, 0), out Segment _, out var verticalLocate, out var isFlatLine))
                {
                    return false;
                }
                altZ = verticalLocate.Y;
            }

            return true;
        }

        /// <summary>
        /// Stations whose lookup fails are dropped, so the result can be shorter than the input;
        /// the offset is always 0 and the third item is the station itself.
        /// </summary>
        private IEnumerable<(VectorPoint3D position, double offset, double tangent)> GetPointsFromStations(IEnumerable<double> stationsToGetPoint)
        {
            List<(VectorPoint3D position, double offset, double tangent)> points = new List<(VectorPoint3D position, double offset, double tangent)>();
            foreach(var station in stationsToGetPoint)
            {
                if (TryGetPointFromStation(station, out double y, out double x, out double altZ))
                {
                    points.Add((new VectorPoint3D(x, y, altZ), 0, station));
                }
            }
            return points;
        }

        private IEnumerable<double> GetHorizontalStations(HorizontalTrackElement[] geometrySpans)
        {
            double[] startStations = new double[0];
            double[] endStations = new double[0];

            // Stations from geometry spans
            double[] stations;

            // Non-linear paths sample every element along its length; linear paths use only the
            // element ends that fall within the range, because straight spans need no points in
            // between.
            if (!IsLinearPath(geometrySpans))
            {
                // Sample every geometry span along its length
                stations = geometrySpans.SelectMany(x => SampleStations(x.LocalStartChainage, x.Length))
                    .Distinct()
                    .ToArray();
            }
            else
            {
                // Get all of the start and end stations from all distinct geometry spans
                // (the filtering by the InRange() comparison is only necessary during station 
                // ranges with a horizontal geom, it removes points outside the range)
                stations = geometrySpans.SelectMany(x => new[] { x.LocalStartChainage, x.LocalEndChainage })
                    .Where(InRange)
                    .Distinct()
                    .ToArray();
            }

            // If the first station is within one sampling step of the start, snap it to StartStation
            if (stations[0] - StartStation <= 1)
            {
                // Example: with StartStation 100, a first station of 100.6 snaps to 100, while a
                // first station of 105 keeps its value and the gap from 100 to 105 is sampled.
                stations[0] = StartStation;
            }
            else
            {
                // The gap samples end at stations[0], and the Union below removes that duplicate.
                startStations = TrackGenerator.SampleStations(StartStation, stations[0] - StartStation).ToArray();
            }

            var lastStation = stations[stations.Length - 1];
            // If the last station is within one sampling step of the end, snap it to EndStation
            if (EndStation - lastStation <= 1)
            {
                // Example: with EndStation 900, a last station of 899.5 becomes 900.
                stations[stations.Length - 1] = EndStation;
            }
            else
            {
                // The gap samples start at lastStation and run up to EndStation.
                endStations = TrackGenerator.SampleStations(lastStation, EndStation - lastStation).ToArray();
            }
            
            // Union keeps first-seen order and removes duplicates, so the stations come out as the
            // start gap, then the elements, then the end gap.
            return startStations.Union(stations).Union(endStations);
        }

        /// <summary>
        ///     Determines if the path is made of linear elements only
        /// </summary>
        /// <param name="elements"></param>
        /// <returns></returns>
        private bool IsLinearPath(IEnumerable<HorizontalTrackElement> elements)
        {
            // A path is linear only if it is a plain linestring or has all-zero tangents, and all
            // of its elements are straight lines or connectors.
            if (!_pathIsLinestring && !_tangentsAreAllZero)
            {
                return false;
            }

            return elements.All(x => x.Type == HorizontalTrackElementType.StraightLine ||
                                     x.Type == HorizontalTrackElementType.StraightLine ||
                                     x.Type == HorizontalTrackElementType.Connector);
        }
        
        /// <summary>
        ///     Determines if the given station is within the bounds of start and end
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private bool InRange(double a)
        {
            // Both bounds are inclusive.
            return a >= StartStation && a <= EndStation;
        }

        /// <summary>
        /// Checks the generated track at 11 evenly spaced stations. Each centre-line point is
        /// projected onto the track, and the largest lateral offset, height offset and station
        /// difference are measured. The result holds pass/fail, a formatted summary and the sampled
        /// (station, easting, northing, height) tuples. Generate must have run first.
        /// </summary>
        internal (bool, string, (double, double, double, double)[]) Validate(ILinear units)
        {
            var points = new List<(double, double, double, double)>();

            double maxlat = 0;
            double maxhgt = 0;
            double maxFormatPos = 0;

            LinearFormatProperties formatter;

            // Test projection of points on track
            foreach (int iTestN in Enumerable.Range(0, 11))
            {
                // Example: a range of 100 to 200 tests stations 100, 110, …, 200.
                double station = StartStation + (EndStation - StartStation) * ((double)iTestN / 10);
                if (!TryGetPointFromStation(station, out double northing, out double easting, out double height))
                {
                    throw new ExporterFailureException(
                        string.Format(StringTable.TrackGenerator_Validate_Failed_to_get_center_line_coordinate_for_station__0_, station));
                }

                try
                {
                    VectorPoint3D ptCenter = new VectorPoint3D(easting, northing, height);
                    points.Add((station, easting, northing, height));
                    // The null-forgiving operator relies on Generate having assigned the track.
                    ITrackProjectionResult projectResult = _bSplineTrack!.Project(true, ptCenter, true);
                    CoordinateOffset offset = projectResult.MeasureOffsetToCenter(true, true);

                    // Shows how far the projection's station lies from the station that was
                    // sampled.
                    double lenProject = projectResult.InternalStation - station;

                    maxlat = Math.Max(Math.Abs(offset.Lateral), maxlat);
                    maxhgt = Math.Max(Math.Abs(offset.Height), maxhgt);
                    maxFormatPos = Math.Max(Math.Abs(lenProject), maxFormatPos);
                }
                catch (Brimeto.Rw.Core.Exceptions.ProjectionToTrackNotPerpendicularException)
                {
                    throw new ExporterFailureException(
                        string.Format(StringTable.TrackGenerator_Validate_Failed_to_project_point_to_track_at_station__0_____1_, station));
                }
            }

            // Format output
            formatter = ((LinearFormatProperties)units.Properties).Copy();

            formatter.NumberOfDecimals = 3;

            // Offsets pass at 0.0003 or less, while the station difference must be strictly below
            // 0.0003.
            return (maxlat <= 0.0003 && maxhgt <= 0.0003 && maxFormatPos < 0.0003,
                string.Format(
                    StringTable.TrackGenerator_Validate_,
                    units.Format(maxlat, formatter),
                    units.Format(maxhgt, formatter),
                    units.Format(maxFormatPos, formatter)),
                points.ToArray());
        }

        /// <summary>
        /// Maps line, arc and each known spiral subtype to a track element type; any other node
        /// type or subtype throws NotSupportedException.
        /// </summary>
        private HorizontalTrackElementType GetHorizontalElementType(Node node)
        {
            switch(node.Type)
            {
                case NodeType.LINE:
                    return HorizontalTrackElementType.StraightLine;
                case NodeType.ARC:
                    return HorizontalTrackElementType.CircularArc;
                case NodeType.SPIRAL:
                    Spiral spiral = (Spiral)node;
                    switch (spiral.SubType)
                    {
                        case SpiralSubType.UNDEFINED:
                            return HorizontalTrackElementType.GenericSpiral;
                        case SpiralSubType.CLOTHOID:
                            return HorizontalTrackElementType.Clothoid;
                        case SpiralSubType.CUBIC_SPIRAL:
                            return HorizontalTrackElementType.CubicSpiral;
                        case SpiralSubType.CUBIC_PARABOLA:
                            return HorizontalTrackElementType.CubicParabola;
                        case SpiralSubType.BLOSS:
                            return HorizontalTrackElementType.Bloss;
                        case SpiralSubType.SINUSOID:
                            return HorizontalTrackElementType.SinusoidalCurve;
                        case SpiralSubType.COSINE:
                            return HorizontalTrackElementType.CosinusoidalCurve;
                        case SpiralSubType.BIQUADRATIC:
                            return HorizontalTrackElementType.Biquadratic;
                        default:
                            throw new NotSupportedException(string.Format(StringTable.TrackGenerator_GetHorizontalElementType_Spiral_type__0__is_not_currently_supported_, spiral.SubType));
                    }
                default:
                    throw new NotSupportedException(string.Format(StringTable.TrackGenerator_GetHorizontalElementType_Node_type__0__is_not_currently_supported_, node.Type));
            }
        }

        /// <summary>
        /// Returns evenly spaced stations that include both ends, with the step count equal to the
        /// whole part of length. Example: start 10 and length 3.5 give 3 steps of about 1.1667, so
        /// the stations are 10, 11.1667, 12.3333 and 13.5. A length of 1 or less returns only the
        /// start.
        /// </summary>
        internal static IEnumerable<double> SampleStations(double startStation, double length)
        {
            if (length <= 1)
            {
                return new[] { startStation };
            }

            var steps = (int)(length / 1);

            // Select a range from 0 to steps
            return Enumerable.Range(0, steps + 1).Select(
                i => startStation + length * ((double)i / steps));
        }
    }
}
