using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using GARTEBEX.UI.Commands;
using Moq;
using Xunit;

namespace GartebexUI.Tests
{
    /// <summary>084's feature point extraction (the linestring-from-point-cloud panel's engine). Its classes are internal, so the
    /// tests reach them by name. One cross-section 10 m wide, a point every 0.125 m: dark asphalt (luminance 0.2) left of the
    /// paint edge, bright paint (0.8) from the edge on, small spots (0.2 brighter on the asphalt, 0.2 darker on the paint) every
    /// 0.5 m away from the edge, as the luminance extractor keeps a section only with nine or more brightness changes. Averaged
    /// over 0.3 m on each side the edge changes by 0.6 and a spot by 0.1, so at full sensitivity (5) only the edge stays.</summary>
    public class FeaturePointExtractionTests
    {
        private static readonly Assembly Part = typeof(CommandBaseJapan).Assembly;
        private const string Ns = "GARTEBEX.UI.Commands.FeaturePointExtraction.";

        private static object Extractor(double edge, int count = 81)
        {
            var extractor = Activator.CreateInstance(Part.GetType(Ns + "LuminaceExtractor", true), true);
            var add = extractor.GetType().GetMethod("AddCrossSectionPoint");
            for (int k = -40; k < count - 40; k++)
            {
                double x = k * 0.125;
                double luminance = x >= edge ? 0.8 : 0.2;
                if (k % 4 == 0 && Math.Abs(x - edge) > 0.3) luminance += x < edge ? 0.2 : -0.2;
                // The scanned point 1000 m east and 2000 m north of the section's centre; the section's own frame: across, along, up.
                var info = new PointInfo { Coordinates = new Point3D(1000 + x, 2000, 50), Luminance = luminance };
                add.Invoke(extractor, new object[] { info, new Point3D(x, 0, 0) });
            }
            extractor.GetType().GetMethod("Analyse").Invoke(extractor, null);
            return extractor;
        }

        private static Point3D? Result(object extractor, int sensitivity)
        {
            var neighbours = Array.CreateInstance(Part.GetType(Ns + "FeatureExtractor", true), 3);
            var args = new object[] { sensitivity, neighbours, null };
            var point = extractor.GetType().GetMethod("GetResult").Invoke(extractor, args);
            return point == null ? (Point3D?)null : (Point3D)point.GetType().GetProperty("RPoint").GetValue(point);
        }

        [Fact]
        public void TheFeaturePointIsThePaintEdge()
        {
            var point = Result(Extractor(edge: 1.0), 5);

            Assert.NotNull(point);
            Assert.Equal(1001.0, point.Value.X, 9);
            Assert.Equal(2000.0, point.Value.Y, 9);
            Assert.Equal(50.0, point.Value.Z, 9);
        }

        [Fact]
        public void NoFeaturePointFromTooFewPointsOrAnEdgeFarFromTheLine()
        {
            // Eight points: no analysis.
            Assert.Null(Result(Extractor(edge: 1.0, count: 8), 5));
            // An edge 3.5 m off the line, beyond 30% of the 10 m section.
            Assert.Null(Result(Extractor(edge: 3.5), 5));
        }

        [Fact]
        public void LinearizingKeepsTheCornerAndDropsPointsInLine()
        {
            var engineType = Part.GetType(Ns + "FeaturePointExtractEngine", true);
            var engine = Activator.CreateInstance(engineType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new object[] { Enum.Parse(Part.GetType(Ns + "DetectionMethod", true), "Luminace"), 1.0, new Point3D(0, 0, 0), new Point3D(0, 10, 0) }, null);
            // Along the line (Y) 0..4 straight, then turning 1 m aside per metre: the corner at Y = 4.
            var indexed = Part.GetType("GARTEBEX.UI.Commands.IndexedPoint", true);
            var transform = Part.GetType(Ns + "TransformPoint", true);
            var list = (System.Collections.IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(indexed));
            for (int y = 0; y <= 8; y++)
            {
                var p = new Point3D(y <= 4 ? 0 : y - 4, y, 0);
                var tp = Activator.CreateInstance(transform, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { p, p }, null);
                list.Add(Activator.CreateInstance(indexed, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { y, tp }, null));
            }

            var kept = (System.Collections.IEnumerable)engineType.GetMethod("LinearizePoint").Invoke(engine, new object[] { list, 0.1 });

            Assert.Equal(new[] { 0, 4, 8 }, kept.Cast<object>().Select(i => (int)indexed.GetProperty("Index").GetValue(i)).ToArray());
        }

        [Fact]
        public void ReadingTheCloudStopsAtTheHiddenTexts()
        {
            var engineType = Part.GetType(Ns + "FeaturePointExtractEngine", true);
            var engine = Activator.CreateInstance(engineType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new object[] { Enum.Parse(Part.GetType(Ns + "DetectionMethod", true), "Luminace"), 1.0, new Point3D(0, 0, 0), new Point3D(0, 10, 0) }, null);
            var integration = new Mock<IPointCloudDatabaseIntegration>();
            var database = new Mock<Brimeto.Vce.Interfaces.PointCloud.IPointCloudDatabase>();
            database.Setup(d => d.Integration).Returns(integration.Object);

            var error = Assert.Throws<TargetInvocationException>(() =>
                engineType.GetMethod("SetPoint").Invoke(engine, new object[] { database.Object, new[] { Guid.NewGuid() } }));

            Assert.IsType<MissingManifestResourceException>(error.InnerException);
            integration.Verify(i => i.GetPointInfos(It.IsAny<Guid>(), It.IsAny<Action<PointInfo>>()), Times.Never);
        }
    }
}
