using System;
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
            var extractor = new TargetCoordinateExtractor(new Project("Targets"))
            {
                ExtractTypeOrder = new[] { ExtractType.TapeSurface, ExtractType.TargetSphere1 },
                ExtractPointsByLuminance = false,
            };
            // A sphere of radius 0.1 around (10, 20, 5), sampled on rings of latitude.
            var random = new Random(7);
            for (int i = 0; i < points; i++)
            {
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

            Assert.False(extractor.ExtractCoordinate(out var centre));
            Assert.True(centre.IsUndefined);
        }
    }
}
