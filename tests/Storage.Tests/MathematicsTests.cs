using System.Collections.Generic;
using Brimeto.Solvarix.Mathematics;
using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Model.Graphic;
using Brimeto.Solvarix.Storage.Core.Types;
using Xunit;

namespace Storage.Tests
{
    public class MathematicsTests
    {
        [Fact]
        public void ThreePointArcGivesCentreRadiusAndAnticlockwiseAngles()
        {
            // Only the start point carries a Z, and the test expects the centre to take that
            // height.
            var start = new CoordinateModel { X = 0, Y = 0, Z = 4 };
            var middle = new CoordinateModel { X = 1, Y = -1 };
            var end = new CoordinateModel { X = 2, Y = 0 };

            // The three points lie on the circle with centre (1,0) and radius 1: (0,0) is at 180°,
            // (1,-1) at 270° and (2,0) at 0°.
            ArcRecordModel arc = Trigonometry.Arc3PtsToCircular(start, middle, end);

            Assert.False(arc.Degenerate);
            Assert.Equal(1.0, arc.Coordinate0.X, 9);
            Assert.Equal(0.0, arc.Coordinate0.Y, 9);
            Assert.Equal(4.0, arc.Coordinate0.Z);
            Assert.Equal(1.0, arc.Radius, 9);
            // The points run clockwise, so the anticlockwise sweep starts at the end point.
            Assert.Equal(180.0, arc.StartAngle, 9);
            // The end angle comes back as 360 rather than 0, so EndAngle stays above StartAngle.
            Assert.Equal(360.0, arc.EndAngle, 9);
            // The caller's start point is left where it was.
            Assert.Equal(0.0, start.X);
            Assert.Equal(0.0, start.Y);
        }

        [Fact]
        public void ExplodedArcRunsFromItsStartNodeAndLeavesTheNodesInPlace()
        {
            // Nodes are keyed by index, and each element refers to them through NodeIndexList.
            var nodes = new Dictionary<int, CoordinateModel>
            {
                [0] = new CoordinateModel { X = 0, Y = 0 },
                [1] = new CoordinateModel { X = 1, Y = -1 },
                [2] = new CoordinateModel { X = 2, Y = 0 },
                [3] = new CoordinateModel { X = 3, Y = 0 },
            };
            var polyMix = new PolyMixGraphicModel
            {
                PolyMixElementList = new List<PolyMixElementModel>
                {
                    new PolyMixElementModel { PmePolyMixType = PolymixType.arc, NodeIndexList = new List<int> { 0, 1, 2 } },
                    new PolyMixElementModel { PmePolyMixType = PolymixType.polyline, NodeIndexList = new List<int> { 2, 3 } },
                }
            };

            // The arc and the polyline share node 2, so they must join into a single run.
            List<List<CoordinateModel>> runs = Explode.ExplodeToCoordinateModelList(polyMix, nodes, 0.1);

            List<CoordinateModel> run = Assert.Single(runs);
            Assert.Equal(0.0, run[0].X, 6);
            Assert.Equal(0.0, run[0].Y, 6);
            Assert.Equal(3.0, run[run.Count - 1].X, 6);
            for (int i = 1; i < run.Count; i++)
            {
                // The 1e-9 slack lets neighbouring points have the same X after rounding.
                Assert.True(run[i].X >= run[i - 1].X - 1e-9, "the run turns back at point " + i);
            }
            // Exploding must not move the shared nodes themselves.
            Assert.Equal(0.0, nodes[0].X);
            Assert.Equal(0.0, nodes[0].Y);
        }

        [Fact]
        public void SplineThroughPointsOnALineStartsAtTheFirstPointAndStaysOnTheLine()
        {
            var spline = new bspline(0.5);
            // Five points on the line y = 2x, from (0,0) to (4,8).
            for (int i = 0; i < 5; i++) spline.add(new CoordinateModel { X = i, Y = 2 * i });

            var curve = new List<CoordinateModel>();
            Assert.True(spline.regenerate(false, ref curve));

            Assert.Equal(0.0, curve[0].X, 9);
            Assert.Equal(0.0, curve[0].Y, 9);
            for (int i = 0; i < curve.Count; i++)
            {
                Assert.InRange(curve[i].X, 0.0, 4.0);
                // A spline through collinear points must neither bulge off the line nor overshoot
                // its end points.
                Assert.Equal(2 * curve[i].X, curve[i].Y, 9);
                if (i > 0) Assert.True(curve[i].X > curve[i - 1].X, "the curve turns back at point " + i);
            }
        }
    }
}
