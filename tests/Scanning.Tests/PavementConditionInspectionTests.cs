using System.Collections.Generic;
using System.Linq;
using Brimeto.Sde;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.TemporaryGraphics;
using Brimeto.Vce.FeatureExtraction;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>039's pavement condition inspection, where it runs without the analysis engine: lanes from lane lines, the lane's cloud
    /// cut from the visible cloud, and the lanes drawn for the user.</summary>
    public class PavementConditionInspectionTests
    {
        private readonly Project project = new Project("Pavement");

        /// <summary>
        /// A straight 50 m lane line along X at the given Y on Z 0. backwards only reverses the
        /// point order.
        /// </summary>
        private static LaneLine Line(uint serial, double y, bool backwards = false)
            => new LaneLine { Serial = serial, LineSeg = new PolySeg(backwards ? new[] { new Point3D(50, y, 0), new Point3D(0, y, 0) } : new[] { new Point3D(0, y, 0), new Point3D(50, y, 0) }) };

        /// <summary>
        /// The other dependencies are null, so only the paths that don't reach them can be tested.
        /// </summary>
        private PavementConditionInspection Inspection() => new PavementConditionInspection(project, null, new ECogExtractionUtil(null), null);

        [Fact]
        public void TwoLaneLinesSideBySideMakeOneLaneBetweenThem()
        {
            // The lines come in serial order 2, 1, yet the pair comes out (1, 2). The closed lane
            // holds (25, 1) between Y 0 and 2, but not (25, 3).
            var lanes = PavementConditionInspection.GetLanesFromLaneLines(new List<LaneLine> { Line(2, 2.0), Line(1, 0.0) });

            var lane = Assert.Single(lanes);
            Assert.Equal((1u, 2u), lane.SerialPair);
            Assert.True(lane.LaneSeg.IsClosed);
            Assert.NotEqual(Primitive.None, (Primitive)lane.LaneSeg.PointInPolyseg(new Point3D(25, 1, 0)));
            Assert.Equal(Primitive.None, (Primitive)lane.LaneSeg.PointInPolyseg(new Point3D(25, 3, 0)));
        }

        [Fact]
        public void LaneLinesTooFarApartMakeNoLane()
        {
            Assert.Empty(PavementConditionInspection.GetLanesFromLaneLines(new List<LaneLine> { Line(1, 0.0), Line(2, 3.0) }));
        }

        [Fact]
        public void TheLaneCloudKeepsThePointsNearTheRoadLine()
        {
            // Offsets from the road line at Y 0: 1 m and 1.5 m are kept. 5 m is dropped, and X 70
            // lies past the line's end at 50.
            var visible = new Cloud(new[] { (10.0, 1.0, 0.1), (20.0, -1.5, 0.0), (30.0, 5.0, 0.2), (70.0, 0.0, 0.0) }
                .Select(p => new SdeXYZ { X = p.Item1, Y = p.Item2, Z = p.Item3 }));
            using (var inspection = Inspection())
            using (var laneCloud = inspection.ComputeLaneCloud(new[] { Line(1, 0.0).LineSeg }, visible))
            {
                // Sorted because only which points are kept is checked, not their order.
                Assert.Equal(new[] { 10.0, 20.0 }, laneCloud.Points.Select(p => p.X).OrderBy(x => x));
            }
        }

        [Fact]
        public void ARoadLineOfOnePointGivesNoLaneCloud()
        {
            var visible = new Cloud(new[] { new SdeXYZ { X = 0, Y = 0, Z = 0 } });
            using (var inspection = Inspection())
            {
                // A road line of one point gives null, not an empty cloud.
                Assert.Null(inspection.ComputeLaneCloud(new[] { new PolySeg(new[] { new Point3D(0, 0, 0) }) }, visible));
            }
        }

        [Fact]
        public void ADrawnLaneIsClearedAgain()
        {
            var graphics = TemporaryInteractiveGraphics.GetInstance(project);
            using (var inspection = Inspection())
            {
                inspection.DrawTemporaryLane(PavementConditionInspection.GetLanesFromLaneLines(new List<LaneLine> { Line(1, 0.0), Line(2, 2.0) }).Single());
                // Drawing one lane adds exactly one member to the project's temporary graphics.
                Assert.Single(graphics.Members);

                inspection.ClearTemporaryGraphics();
                Assert.Empty(graphics.Members);
            }
        }

        [Fact]
        public void LaneLinesDrawnOppositeWaysStillMakeALaneAndAreLeftAsGiven()
        {
            // The second line runs from X 50 to X 0.
            var lines = new List<LaneLine> { Line(1, 0.0), Line(2, 2.0, backwards: true) };

            var lane = Assert.Single(PavementConditionInspection.GetLanesFromLaneLines(lines));

            Assert.Equal((1u, 2u), lane.SerialPair);
            Assert.NotEqual(Primitive.None, (Primitive)lane.LaneSeg.PointInPolyseg(new Point3D(25, 1, 0)));
            Assert.All(lines, line => Assert.Equal(2, line.LineSeg.Point3Ds().Count()));
            Assert.Equal(50, lines[1].LineSeg.FirstNode.Point.X);
        }

        [Fact]
        public void AMiddleLineSharedByTwoLanesBoundsBoth()
        {
            // A middle line shared by two lanes bounds both: (1, 2) holds Y 1 but not Y 3, and (2,
            // 3) holds Y 3.
            var lanes = PavementConditionInspection.GetLanesFromLaneLines(new List<LaneLine> { Line(1, 0.0), Line(2, 2.0), Line(3, 4.0) });

            Assert.Equal(new[] { (1u, 2u), (2u, 3u) }, lanes.Select(l => l.SerialPair));
            Assert.NotEqual(Primitive.None, (Primitive)lanes[0].LaneSeg.PointInPolyseg(new Point3D(25, 1, 0)));
            Assert.NotEqual(Primitive.None, (Primitive)lanes[1].LaneSeg.PointInPolyseg(new Point3D(25, 3, 0)));
            Assert.Equal(Primitive.None, (Primitive)lanes[0].LaneSeg.PointInPolyseg(new Point3D(25, 3, 0)));
        }
    }
}
