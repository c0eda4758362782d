using System;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using GARTEBEX.UI.Commands.TargetExtraction;
using Xunit;

namespace GartebexUI.Tests
{
    /// <summary>084's target extraction (the accuracy verification report's extractor of target centres from point clouds).</summary>
    public class TargetExtractionTests
    {
        private static TargetCoordinateExtractor SphereExtractor(int points)
        {
            // TapeSurface is tried before TargetSphere1. An ExtractedType of SPHERE shows that the
            // sphere extractor produced the result.
            var extractor = new TargetCoordinateExtractor(new Project("Targets"))
            {
                ExtractTypeOrder = new[] { ExtractType.TapeSurface, ExtractType.TargetSphere1 },
                ExtractPointsByLuminance = false,
            };
            // A sphere of radius 0.1 around (10, 20, 5), sampled on rings of latitude.
            var random = new Random(7);
            // The fixed seed gives the same sample on every run.
            for (int i = 0; i < points; i++)
            {
                // lat runs over [-pi/2, pi/2) and lon over [0, 2pi), so the points cover the whole
                // sphere, each exactly 0.1 from the centre.
                double lat = Math.PI * (random.NextDouble() - 0.5), lon = 2 * Math.PI * random.NextDouble();
                var p = new Point3D(10 + 0.1 * Math.Cos(lat) * Math.Cos(lon), 20 + 0.1 * Math.Cos(lat) * Math.Sin(lon), 5 + 0.1 * Math.Sin(lat));
                extractor.AppendPoint(ref p, 0.5);
            }
            return extractor;
        }

        [Fact]
        public void TheCentreOfASphereTargetIsExtractedByTheFirstKindWithAnExtractor()
        {
            var extractor = SphereExtractor(200);

            Assert.True(extractor.ExtractCoordinate(out var centre));

            // Three decimals allow the centre to be off by up to 0.0005.
            Assert.Equal(10, centre.X, 3);
            Assert.Equal(20, centre.Y, 3);
            Assert.Equal(5, centre.Z, 3);
            Assert.Equal(ExtractType.SPHERE, extractor.ExtractedType);
            Assert.Equal(0.1, extractor.ExtractedSphereParam.Radius, 3);
        }

        [Fact]
        public void TooFewPointsGiveNoCentre()
        {
            var extractor = SphereExtractor(6);

            // Six points are too few to fit, so ExtractCoordinate returns false and leaves the
            // centre undefined.
            Assert.False(extractor.ExtractCoordinate(out var centre));
            Assert.True(centre.IsUndefined);
        }

        [Fact]
        public void ASphereTargetOfTwentyPointsIsFitted()
        {
            // Twenty noiseless points are already enough for a fit.
            var extractor = SphereExtractor(20);

            Assert.True(extractor.ExtractCoordinate(out var centre));
            Assert.Equal(10, centre.X, 3);
            Assert.Equal(20, centre.Y, 3);
            Assert.Equal(5, centre.Z, 3);
        }

        /// <summary>A 0.1 m square outline, perSide points along each edge from its corner, noise across it.</summary>
        private static Point3D[] SquareOutline(int perSide, double noise)
        {
            var random = new Random(3);
            var corners = new[] { new Point3D(0, 0, 0), new Point3D(0.1, 0, 0), new Point3D(0.1, 0.1, 0), new Point3D(0, 0.1, 0) };
            var points = new System.Collections.Generic.List<Point3D>();
            for (int s = 0; s < 4; s++)
                for (int k = 0; k < perSide; k++)
                {
                    // (s + 1) % 4 closes the outline from the last corner back to the first.
                    Point3D a = corners[s], b = corners[(s + 1) % 4];
                    // At k = 0 no noise is added, so each side starts exactly on its corner. t
                    // stops at (perSide - 1) / perSide, which leaves the far corner to the next
                    // side.
                    double t = (double)k / perSide, dx = k == 0 ? 0 : noise * (random.NextDouble() - 0.5), dy = k == 0 ? 0 : noise * (random.NextDouble() - 0.5);
                    points.Add(new Point3D(a.X + (b.X - a.X) * t + dx, a.Y + (b.Y - a.Y) * t + dy, 0));
                }
            return points.ToArray();
        }

        [Fact]
        public void TheCornersOfASquareOutlineAreFound()
        {
            // There are 40 points, each edge point off by at most 0.001 in x and y.
            Assert.True(PresumeCorners.Presume(SquareOutline(10, 0.002), out CornersParam corners, out _));
            Assert.Equal(4, corners.CornerPoints.Length);

            // Five points a side: the outline's own corners, in outline order.
            Assert.True(PresumeRectangle.Presume(SquareOutline(5, 0), out RectangleParam rectangle, out _));
            // Rounding to six decimals absorbs floating-point error. The corners are expected in
            // the order the outline visits them.
            Assert.Equal(new[] { (0.0, 0.0), (0.1, 0.0), (0.1, 0.1), (0.0, 0.1) }, rectangle.CornerPoints.Select(p => (Math.Round(p.X, 6), Math.Round(p.Y, 6))));
        }
    }
}
