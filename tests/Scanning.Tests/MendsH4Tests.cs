using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.FeatureExtraction;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Xunit;

namespace Scanning.Tests
{
    public class MendsH4Tests
    {
        private static LaneLine Line(uint serial, double y, bool backwards = false)
            => new LaneLine { Serial = serial, LineSeg = new PolySeg(backwards ? new[] { new Point3D(50, y, 0), new Point3D(0, y, 0) } : new[] { new Point3D(0, y, 0), new Point3D(50, y, 0) }) };

        [Fact]
        public void LaneLinesDrawnOppositeWaysStillMakeALaneAndAreLeftAsGiven()
        {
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
            var lanes = PavementConditionInspection.GetLanesFromLaneLines(new List<LaneLine> { Line(1, 0.0), Line(2, 2.0), Line(3, 4.0) });

            Assert.Equal(new[] { (1u, 2u), (2u, 3u) }, lanes.Select(l => l.SerialPair));
            Assert.NotEqual(Primitive.None, (Primitive)lanes[0].LaneSeg.PointInPolyseg(new Point3D(25, 1, 0)));
            Assert.NotEqual(Primitive.None, (Primitive)lanes[1].LaneSeg.PointInPolyseg(new Point3D(25, 3, 0)));
            Assert.Equal(Primitive.None, (Primitive)lanes[0].LaneSeg.PointInPolyseg(new Point3D(25, 3, 0)));
        }
    }
}
