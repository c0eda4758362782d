using System.Collections.Generic;
using Brimeto.Vce.Geometry;
using Takeoff.Reports;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>The best-fit line of 089 (used by the boring-log and cross-section reports).</summary>
    public class BestFitLineTests
    {
        private const double Tol = 1e-9;

        [Fact]
        public void FitsTheLeastSquaresLineAndReportsResiduals()
        {
            // y = 1 + 0.5x with the middle point 0.3 above and two points 0.15 below:
            // the least-squares line stays y = 1 + 0.5x (residual sum 0).
            var pts = new List<Point3D>
            {
                new Point3D(0, 1 - 0.15, 0), new Point3D(2, 2 + 0.3, 0), new Point3D(4, 3 - 0.15, 0),
            };

            bool ok = BestFitLine.CalculateBestFitLine(pts, out Point3D start, out Point3D end, out List<double> residuals,
                out double sdev, null, 0);

            Assert.True(ok);
            // End points: feet of the outermost points on the line.
            double slope = (end.Y - start.Y) / (end.X - start.X);
            Assert.Equal(0.5, slope, 9);
            Assert.Equal(1 + 0.5 * start.X, start.Y, 9);
            Assert.Equal(3, residuals.Count);
            // Perpendicular offsets: vertical offset times cos(atan(0.5)) = 2/sqrt(5).
            double c = 2 / System.Math.Sqrt(5);
            Assert.Equal(0.15 * c, System.Math.Abs(residuals[0]), 9);
            Assert.Equal(0.30 * c, System.Math.Abs(residuals[1]), 9);
            Assert.True(residuals[0] * residuals[1] < 0, "points on opposite sides have opposite signs");
            Assert.Equal(System.Math.Sqrt((0.15 * 0.15 * 2 + 0.3 * 0.3) / 3) * c, sdev, 9);
        }

        [Fact]
        public void SteepPointsAreFittedInTheTurnedFrame()
        {
            // Points spread along Y (x = 5 + 0.1y): the fit turns the frame so the line stays steep, not flat.
            var pts = new List<Point3D> { new Point3D(5, 0, 0), new Point3D(5.5, 5, 0), new Point3D(6, 10, 0) };

            Assert.True(BestFitLine.CalculateBestFitLine(pts, out Point3D start, out Point3D end, out List<double> residuals,
                out double sdev, null, 0));

            Assert.Equal(0, sdev, 9);
            Assert.All(residuals, r => Assert.Equal(0, r, 9));
            // The line runs from one outer point to the other.
            var ends = new[] { start, end };
            Assert.Contains(ends, p => System.Math.Abs(p.X - 5) < Tol && System.Math.Abs(p.Y) < Tol);
            Assert.Contains(ends, p => System.Math.Abs(p.X - 6) < Tol && System.Math.Abs(p.Y - 10) < Tol);
        }

        [Fact]
        public void RefusesTooFewOrCoincidentPoints()
        {
            Assert.False(BestFitLine.CalculateBestFitLine(new List<Point3D> { new Point3D(1, 1, 0) },
                out _, out _, out List<double> residuals, out double sdev, null, 0));
            Assert.Empty(residuals);
            Assert.Equal(0, sdev);

            Assert.False(BestFitLine.CalculateBestFitLine(new List<Point3D> { new Point3D(2, 3, 0), new Point3D(2, 3, 0) },
                out _, out _, out _, out _, null, 0));
        }
    }
}
