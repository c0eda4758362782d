using System;
using System.Linq;
using Brimeto.Sde;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.FeatureExtraction;
using Brimeto.Vce.FeatureExtraction.Stockpiles;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.Client;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>039's stockpile extraction: a stockpile from a drawn boundary, its flat base and its surface from the point cloud,
    /// and the volume between them.</summary>
    public class StockpileExtractionTests
    {
        private readonly Project project = new Project("Stockpiles");

        private static Cloud Cloud(params (double X, double Y, double Z)[] points)
            => new Cloud(points.Select(p => new SdeXYZ { X = p.X, Y = p.Y, Z = p.Z }));

        private (ExtractStockpile Extract, uint Stockpile) SaveStockpile()
        {
            project.GetMemberContainer(MandatoryContainers.Root).Add<FeatureExtractionContainer>();
            var line = project.GetMemberContainer(MandatoryContainers.WorldView).Add<Linestring>();
            line.Name = "Sand";
            // This is a closed square from (-1,-1) to (11,11), with the last point repeating the
            // first. It holds the pyramid's points but not (30,30,9) or the points at (20,20).
            line.Append(new PolySeg(new[] { new Point3D(-1, -1, 0), new Point3D(11, -1, 0), new Point3D(11, 11, 0), new Point3D(-1, 11, 0), new Point3D(-1, -1, 0) }));
            var extract = new ExtractStockpile(project, new ECogExtractionUtil(null), null);
            // One boundary line gives exactly one stockpile serial.
            return (extract, extract.CreateStockpileFromExisting(new[] { line.SerialNumber }).Single());
        }

        [Fact]
        public void APyramidOverTheFlatBaseGivesAThirdOfBaseTimesHeight()
        {
            var (extract, stockpile) = SaveStockpile();
            using (extract)
            {
                // The base is 10 x 10 at z = 0 with its apex at (5,5,3), so volume = 100 * 3 / 3 =
                // 100. Each of the 4 slopes is a triangle of base 10 and slant height sqrt(5^2 +
                // 3^2) = sqrt(34), so together they come to 20 * sqrt(34). (30,30,9) lies outside
                // the boundary and adds nothing.
                var pile = Cloud((0, 0, 0), (10, 0, 0), (10, 10, 0), (0, 10, 0), (5, 5, 3), (30, 30, 9));

                var result = extract.ComputeVolume(pile, stockpile, 0.5, "Base", "Pile", project.TransactionManager);
                var (baseArea, slopeArea) = extract.ComputeBaseAndSlopeAreas(result.FinalSurfaceSerial);

                Assert.Equal(100.0, result.Volume, 6);
                Assert.Equal(100.0, baseArea, 6);
                Assert.Equal(20 * Math.Sqrt(34), slopeArea, 6);
                // The stockpile takes the boundary line's name.
                Assert.Equal("Sand", ((Stockpile)project.Concordance.Lookup(stockpile)).Name);
                // The names given are prefixes; the saved surfaces come out as "Base1" and
                // "Pile1".
                Assert.Equal(new[] { "Base1", "Pile1" }, project.GetMemberContainer(MandatoryContainers.WorldView).OfType<Model3D>().Select(m => m.Name).OrderBy(n => n));
            }
        }

        [Fact]
        public void NoPointInsideTheStockpileGivesNoVolumeAndNoPileSurface()
        {
            var (extract, stockpile) = SaveStockpile();
            using (extract)
            {
                // All three points lie outside the boundary square.
                var result = extract.ComputeVolume(Cloud((20, 20, 1), (21, 20, 1), (20, 21, 2)), stockpile, 0.5, "Base", "Pile", project.TransactionManager);

                Assert.Equal(new ComputeStockpileVolumeResult(0, 0, 0), result);
                Assert.DoesNotContain(project.GetMemberContainer(MandatoryContainers.WorldView).OfType<Model3D>(), m => m.Name.StartsWith("Pile"));
            }
        }
    }
}
