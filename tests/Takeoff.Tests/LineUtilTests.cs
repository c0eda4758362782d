using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Takeoff.Reports;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>089's line clean-up: collinear point nodes go, break nodes stay.</summary>
    public class LineUtilTests
    {
        private static PolySeg StraightLine() =>
            new PolySeg(new[] { new Point3D(0, 0, 0), new Point3D(5, 0, 0), new Point3D(10, 0, 0) });

        [Fact]
        public void ReduceDropsACollinearPointNode()
        {
            PolySeg line = StraightLine();

            // The middle point (5,0) lies on the segment within tolerance 0.01, so Reduce removes
            // one node and two remain.
            Assert.Equal(1, LineUtil.Reduce(line, 0.01));
            Assert.Equal(2, line.Count);
        }

        [Fact]
        public void ReduceKeepsABreakNode()
        {
            PolySeg line = StraightLine();
            // Marking the middle node as a break node keeps it even though it is collinear.
            line.FirstNode.Next.BreakNode = true;

            Assert.Equal(0, LineUtil.Reduce(line, 0.01));
            Assert.Equal(3, line.Count);
        }
    }
}
