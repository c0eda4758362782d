using System.IO;
using System.Linq;
using FenraLor.Interoperability;
using Xunit;

namespace Small.Tests
{
    // 098: with no provider folder set, the manager looks for "*.dps.dll" provider assemblies beside its own assembly.
    public class InteroperabilityTests
    {
        public class ProbeProvider : IDataProvider
        {
            public string ProviderType => "probe";
            public string DisplayName => "Probe";
            public string Version => "1";
            public bool Start(string parameters) => true;
            public void Stop() { }
        }

        [Fact]
        public void WithoutAFolderTheProvidersBesideTheManagerAreLoaded()
        {
            // This copies the test assembly beside the manager under a "*.dps.dll" name so the
            // default search finds ProbeProvider. Overwrite is on so a copy left by an earlier run
            // does no harm.
            string folder = Path.GetDirectoryName(typeof(DataProviderManager).Assembly.Location);
            string provider = Path.Combine(folder, "Probe.dps.dll");
            File.Copy(typeof(ProbeProvider).Assembly.Location, provider, true);
            try
            {
                DataProviderManager.ProviderSearchFolder = null;
                using (var manager = new DataProviderManager(true))
                {
                    // Single fails if any other "*.dps.dll" sits in that folder.
                    var info = Assert.Single(manager.GetDataProviderInfos());
                    Assert.Equal(("probe", "Probe"), (info.Type, info.Name));
                }
                Assert.Equal(folder, DataProviderManager.ProviderSearchFolder);
            }
            finally
            {
                File.Delete(provider);
            }
        }

        /// <summary>
        /// A closed ring of five points: the first corner is repeated at the end.
        /// </summary>
        private static Part Square(double from, double to)
        {
            return new Part(new LineSegment(new[] { new Coordinate(from, from), new Coordinate(to, from), new Coordinate(to, to), new Coordinate(from, to), new Coordinate(from, from) }));
        }

        [Fact]
        public void PolygonWithAHoleAndAnIslandInItKeepsEveryRingThroughWkb()
        {
            var polygon = new PolygonGeometry();
            // The rings nest three deep: the outer square, a hole inside it (parent 0), and an
            // island inside the hole (parent 1).
            polygon.AddPart(Square(0, 10), PolygonGeometry.TopLevelParentIndex);
            polygon.AddPart(Square(2, 8), 0);
            polygon.AddPart(Square(4, 6), 1);

            var read = (PolygonGeometry)new Entity { GeometryAsWkb = new Entity { Geometry = polygon }.GeometryAsWkb }.Geometry;

            Assert.Equal(3, read.PartCount);
            // A WKB polygon holds only a shell and its holes, so after the round trip the island
            // is a top-level part again (-1).
            Assert.Equal(new[] { -1, 0, -1 }, read.GetParentIndexes());
        }

        [Fact]
        public void SettingXOrYKeepsTheZOfAPointAtTheOrigin()
        {
            // An explicit Z of 0 must survive setting X. A Z assigned as 0 still counts as
            // present, and a default Coordinate has no Z at all.
            var origin = new Coordinate(0, 0, 0);
            origin.X = 1;
            var zeroZ = new Coordinate();
            zeroZ.Z = 0;
            zeroZ.Y = 2;
            var fresh = new Coordinate();
            fresh.X = 1;

            Assert.Equal(0, origin.Z);
            Assert.True(zeroZ.HasZ);
            Assert.False(fresh.HasZ);
        }
    }
}
