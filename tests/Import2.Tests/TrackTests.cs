using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using Brimeto.Rw.Core.Track.Metadata.ChainageData;
using Brimeto.Rw.Core.Track.Metadata.IntervalData;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Parameters;
using ValidationResult = Brimeto.Vce.Data.Interfaces.ValidationResult;
using Brimeto.Vce.Data.Track;
using Brimeto.Vce.Geometry;
using Xunit;
using VectorPoint3D = Brimeto.Rw.Core.VectorMath.Point3D;

namespace Import2.Tests
{
    // 103: the track of an alignment: a straight of 100 m due east from (0,0), then a quarter circle of radius 100 turning
    // left round (100,100), ending at (200,100) heading north; 100 + 50 pi = 257.08 m in all, with no profile (height 0).
    // Generate stops where it builds 067's chainage line, whose serializer tag is a hidden string (not decoded here), so the
    // elements and track points it computes before that are read through its own private steps.
    public class TrackTests
    {
        private static ProfileView StraightThenArc()
        {
            var line = new Brimeto.Vce.Geometry.PolySeg.PolySeg();
            line.Add(new Brimeto.Vce.Geometry.PolySeg.Segment.Line(new Point3D(0, 0), new Point3D(100, 0)));
            line.Add(new Brimeto.Vce.Geometry.PolySeg.Segment.Arc(new Point3D(100, 0), new Point3D(100, 100), new Point3D(200, 100), Side.Left));
            return new ProfileView(1) { HorizontalAlignment = new HorizontalAlignment(2) { PolySeg = line } };
        }

        private static T Call<T>(TrackGenerator generator, string method, params object[] arguments) =>
            (T)typeof(TrackGenerator).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(generator, arguments);

        [Fact]
        public void TheTrackOfAStraightThenAnArcHasALineAndALeftArcAndRunsRoundTheArc()
        {
            var generator = new TrackGenerator(StraightThenArc());

            Assert.Equal(0.0, generator.StartStation);
            Assert.Equal(100 + 50 * Math.PI, generator.EndStation, 9);
            var elements = Call<HorizontalTrackElement[]>(generator, "CreateHorizontalElements");
            Assert.Equal(new[] { HorizontalTrackElementType.StraightLine, HorizontalTrackElementType.CircularArc }, elements.Select(e => e.Type).ToArray());
            Assert.Equal(100.0, elements[1].LocalStartChainage, 9);
            // A left-hand curve carries a negative radius.
            Assert.Equal(-100.0, elements[1].RadiusStart, 9);
            var points = Call<IEnumerable<(VectorPoint3D position, double offset, double tangent)>>(generator, "GetPointsFromStations", new[] { 50.0, 100 + 25 * Math.PI, 100 + 50 * Math.PI })
                .Select(p => p.position).ToArray();
            Assert.Equal(50.0, points[0].X, 9);
            Assert.Equal(0.0, points[0].Y, 9);
            // Halfway round the arc: (100 + 100 sin 45, 100 - 100 cos 45), on the flat profile.
            Assert.Equal(170.7107, points[1].X, 4);
            Assert.Equal(29.2893, points[1].Y, 4);
            Assert.Equal(0.0, points[1].Z, 9);
            Assert.Equal(200.0, points[2].X, 6);
            Assert.Equal(100.0, points[2].Y, 6);
            var stop = Assert.Throws<TypeInitializationException>(() => generator.Generate());
            Assert.Contains("ChainageLine", stop.TypeName);
        }

        [Fact]
        public void AProfileWithAParabolicCurveGivesItsIntersectionPointWithKAndHeightsOnTheCurve()
        {
            // Grades of +2 % and -1 % meeting at station 100, elevation 12, with a 100 m curve: it runs from (50, 11) to (150, 11.5).
            var view = StraightThenArc();
            var profile = new VerticalAlignment(3) { BeginningStation = 0, BeginningElevation = new Elevation(10) };
            profile.AppendPIVC(new HorizontalDistance(100), new Elevation(12), new HorizontalDistance(100));
            profile.AppendVPI(new HorizontalDistance(100 + 50 * Math.PI), new Elevation(12 - 0.01 * (50 * Math.PI)));
            view.VerticalAlignments.Add(profile);
            var generator = new TrackGenerator(view);

            var (elements, intersections) = Call<(VerticalTrackElement[], VerticalIntersectionPoint[])>(generator, "CreateVerticalElementsAndVerticalIntersectionPoints");
            var points = Call<IEnumerable<(VectorPoint3D position, double offset, double tangent)>>(generator, "GetPointsFromStations", new[] { 100.0 }).ToArray();

            Assert.Equal(0.0, intersections[0].LocalChainage, 9);
            Assert.Equal(10.0, intersections[0].VirtualElevation, 9);
            Assert.Equal(100.0, intersections[1].LocalChainage, 9);
            Assert.Equal(12.0, intersections[1].VirtualElevation, 9);
            // K = L / (g2 - g1) = 100 / -0.03 (a crest).
            Assert.Equal(-3333.333, intersections[1].Radius, 3);
            Assert.Equal(VerticalCurveType.Parabola, elements[0].VerticalCurveType);
            // Halfway along the curve it lies (g1 - g2) L / 8 = 0.375 below the intersection point.
            Assert.Equal(11.625, points[0].position.Z, 9);
        }

        [Fact]
        public void TheRegisteredExporterFindsTheAlignmentInItsInputData()
        {
            using (var run = new PartRun(typeof(TrackFileExporter)))
            {
                var exporter = run.Runner.Exporters.OfType<TrackFileExporter>().Single();

                var result = exporter.ValidateData(run.Runner.Project, new ExportInputData(StraightThenArc()), out IDictionary errors, out string _);

                Assert.Equal(ValidationResult.Valid, result);
                Assert.Empty(errors);
            }
        }

        [Fact]
        public void AStationEquationWhoseBackStationFallsBelowThePreviousAheadStopsTheTrack()
        {
            var view = StraightThenArc();
            // In table order: at 200 m the stations go on from 1200, then at 100 m from 1100; the second back station (100) lies
            // below the first ahead station (1200). The error's text is a hidden string of the part: it ends as the missing resource.
            view.HorizontalAlignment.StationTable.AppendStationEquation(200, 1200);
            view.HorizontalAlignment.StationTable.AppendStationEquation(100, 1100);

            Assert.Throws<MissingManifestResourceException>(() => new TrackGenerator(view).Generate());
        }
    }
}
