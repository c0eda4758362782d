using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.MGISSDK.Geometries;
using Brimeto.MGISSDK.Utilities;
using Xunit;

namespace Small.Tests
{
    public class MgisSdkTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder, which
        /// Dispose deletes.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "mgissdk-" + Guid.NewGuid().ToString("N"));

        public MgisSdkTests() => Directory.CreateDirectory(folder);

        public void Dispose() => Directory.Delete(folder, true);

        [Fact]
        public void SettingsRoundTripThroughTheJsonFile()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "settings.json");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            try
            {
                var antennas = new Dictionary<string, AntennaDefinition>
                {
                    ["R10"] = new AntennaDefinition { Name = "R10", DisplayName = "R10 internal", Internal = true, MeasurementMethods = new[] { new MeasurementMethod { Name = "Bottom of mount", Vertical = 0.1 } } },
                };
                var writer = new SettingsManagerBase(new JsonSettingsStore(path));
                string changed = null;
                // The handler keeps only the last changed key, so after the three sets it holds
                // "antennas".
                writer.SettingsChanged += (s, e) => changed = e.ChangedKey;
                writer.SetIntValue("epochs", 42);
                writer.SetEnumValue("units", DistanceUnits.Feet);
                writer.SetJsonSerializedValue("antennas", antennas);

                Assert.Equal("antennas", changed);
                // A second manager on the same path sees the values, which shows that each set was
                // written to the file.
                var reader = new SettingsManagerBase(new JsonSettingsStore(path));
                Assert.Equal(42, reader.GetIntValue("epochs"));
                Assert.Equal(DistanceUnits.Feet, reader.GetEnumValue<DistanceUnits>("units"));
                var read = reader.GetJsonSerializedValue<Dictionary<string, AntennaDefinition>>("antennas");
                Assert.True(read["R10"].Internal);
                Assert.Equal(0.1, read["R10"].MeasurementMethods[0].Vertical);
                // A missing key returns the given default.
                Assert.Equal(7, reader.GetIntValue("missing", 7));
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(path), true);
            }
        }

        [Fact]
        public void PolygonSurvivesItsBinaryFormAndTestsPoints()
        {
            var polygon = new PolygonGeometry();
            polygon.Coordinates.Add(new Coordinate(0, 0, 5));
            polygon.Coordinates.Add(new Coordinate(4, 0, 5));
            polygon.Coordinates.Add(new Coordinate(4, 3, 6));
            // Close appends the first point at the end, which is why four coordinates come back.
            polygon.Close();

            var stream = new MemoryStream();
            var writer = new BlobWriter("PG", stream);
            // The read below passes the same flag as this write.
            polygon.WriteContentToBinary(writer, true);
            writer.Finish();
            stream.Position = 0;
            var reader = new BlobReader(stream);
            // The leading UInt32 written by BlobWriter is skipped before the mark is read.
            reader.ReadUInt32();
            Assert.Equal("PG", reader.ReadMark());
            var copy = new PolygonGeometry();
            copy.ReadContentFromBinary(reader, true);

            Assert.Equal(4, copy.Coordinates.Count);
            Assert.True(copy.IsClosed());
            Assert.Equal(6, copy.Coordinates[2].Z);
            Assert.Equal(4, copy.BoundingBox.MaxX);
            // At x=3 the hypotenuse from (0,0) to (4,3) is at y=2.25, so (3,1) is inside. At x=1
            // it is at y=0.75, so (1,2) is outside.
            Assert.True(copy.IsPointInside(new Coordinate(3, 1)));
            Assert.False(copy.IsPointInside(new Coordinate(1, 2)));
            Assert.True(copy.IntersectsWith(new WorldRectangle(3, -1, 5, 1)));
            // This rectangle lies wholly at negative x, left of the polygon.
            Assert.False(copy.IntersectsWith(new WorldRectangle(-3, 2, -1, 5)));
        }

        [Fact]
        public void DistanceAlongTheEquatorFollowsTheEllipsoid()
        {
            // One degree of longitude on the WGS84 equator is 111319.49 m.
            var d = Wgs84Utilities.Distance(new Coordinate(0, 0, 0), new Coordinate(Math.PI / 180, 0, 0));
            Assert.Equal(111319.49, d, 2);
        }

        [Fact]
        public void SavingOneSettingKeepsTheOthersOnDisk()
        {
            var path = Path.Combine(folder, "settings.json");
            var first = new SettingsManagerBase(new JsonSettingsStore(path));
            first.SetIntValue("epochs", 42);
            first.SetStringValue("operator", "kim");

            // A second manager saving one key must keep the keys the first one wrote.
            new SettingsManagerBase(new JsonSettingsStore(path)).SetBoolValue("metric", true);

            var read = new SettingsManagerBase(new JsonSettingsStore(path));
            Assert.Equal(42, read.GetIntValue("epochs"));
            Assert.Equal("kim", read.GetStringValue("operator"));
            Assert.True(read.GetBoolValue("metric"));
        }

        [Fact]
        public void ClearedSettingsCanBeSetAndReadAgain()
        {
            var path = Path.Combine(folder, "settings.json");
            var settings = new SettingsManagerBase(new JsonSettingsStore(path));
            // Setting null clears the key, and a later set must work again.
            settings.SetStringValue("operator", null);
            settings.SetStringValue("operator", "kim");
            // An empty stored string makes the double read below fall back to its default of 1.5.
            settings.SetStringValue("height", "");

            Assert.Equal("kim", settings.GetStringValue("operator"));
            var read = new SettingsManagerBase(new JsonSettingsStore(path));
            Assert.Equal(1.5, read.GetDoubleValue("height", 1.5));
        }

        [Fact]
        public void AntennasAreReadFromTheMappingAndTheirOwnSections()
        {
            File.WriteAllText(Path.Combine(folder, "receiverantenna.ini"), "[R10]\nAnt1=R10\n");
            File.WriteAllText(Path.Combine(folder, "antenna.ini"), string.Join("\n",
                "[Mapping]", "Ant1=Zephyr", "Ant2=R10",
                "[Zephyr]", "Name=Zephyr 3", "Type=12", "MeasMethod0=0,0.5,0,\"Bottom of mount\"", "RINEXMethod=0",
                "[R10]", "Name=R10 internal", "Type=1", "MeasMethod0=0,0.1,0,\"Bottom of mount\"", "RINEXMethod=0", ""));
            AntennaStore.ConfigurationFolder = folder;
            try
            {
                var store = new AntennaStore();
                var antennas = store.GetAntennaDefinitionsForReceiver("");

                // With an empty receiver name, antennas come back in Mapping order: Ant1 then
                // Ant2.
                Assert.Equal(new[] { "Zephyr", "R10" }, antennas.Select(a => a.Name));
                // Offsets are looked up by Type. Type 1 is R10 and Type 12 is Zephyr, and each
                // section's RINEXMethod=0 points at its MeasMethod0, whose second field gives 0.1
                // and 0.5.
                Assert.Equal(0.1, store.GetRinexOffset(1));
                Assert.Equal(0.5, store.GetRinexOffset(12));
            }
            finally
            {
                // ConfigurationFolder is static, so it is reset to keep later tests off this
                // folder.
                AntennaStore.ConfigurationFolder = string.Empty;
            }
        }

        // A stream that hands out at most three bytes a read, as network streams may.
        private sealed class TrickleStream : MemoryStream
        {
            public TrickleStream(byte[] data) : base(data) { }
            /// <summary>
            /// Each read is capped at three bytes, so the reader must keep reading until it has
            /// every byte it asked for.
            /// </summary>
            public override int Read(byte[] buffer, int offset, int count) => base.Read(buffer, offset, Math.Min(3, count));
        }

        [Fact]
        public void PolygonIsReadWholeFromAStreamGivingFewBytesAtATime()
        {
            var polygon = new PolygonGeometry();
            polygon.Coordinates.Add(new Coordinate(0, 0, 5));
            polygon.Coordinates.Add(new Coordinate(4, 0, 5));
            polygon.Coordinates.Add(new Coordinate(4, 3, 6));
            var stream = new MemoryStream();
            var writer = new BlobWriter("PG", stream);
            polygon.WriteContentToBinary(writer, true);
            // A string written after the polygon shows that the reader took exactly the polygon's
            // bytes and no more.
            writer.WriteString("north field");
            writer.Finish();

            var reader = new BlobReader(new TrickleStream(stream.ToArray()));
            reader.ReadUInt32();
            Assert.Equal("PG", reader.ReadMark());
            var copy = new PolygonGeometry();
            copy.ReadContentFromBinary(reader, true);

            Assert.Equal(new[] { 0.0, 4, 4 }, copy.Coordinates.Select(c => c.X));
            Assert.Equal(new[] { 5.0, 5, 6 }, copy.Coordinates.Select(c => c.Z));
            Assert.Equal("north field", reader.ReadString());
        }

        [Fact]
        public void AssignedCoordinatesSetTheBoxAndLaterPointsGrowIt()
        {
            var coordinates = new CoordinateCollection(null);
            coordinates.Add(new Coordinate(1, 1));
            coordinates.Add(new Coordinate(4, 3));
            // Assigning a filled collection sets the box from its points. A later Add must widen
            // it.
            var polygon = new PolygonGeometry { Coordinates = coordinates };

            Assert.Equal(4, polygon.BoundingBox.MaxX);
            polygon.Coordinates.Add(new Coordinate(9, 2));
            Assert.Equal(9, polygon.BoundingBox.MaxX);
        }

        [Fact]
        public void EqualVariancesWithACrossTermGiveATiltedEllipse()
        {
            // The matrix has eigenvalues 3 and 1, so the semi-axes are sqrt(3) and 1. The major
            // axis lies along (1, 1), and the expected orientation for it is 3π/4.
            Wgs84Utilities.ComputeErrorEllipse(new double[,] { { 2, 1 }, { 1, 2 } }, out double orientation, out double major, out double minor);

            Assert.Equal(Math.Sqrt(3), major, 9);
            Assert.Equal(1, minor, 9);
            Assert.Equal(3 * Math.PI / 4, orientation, 9);
        }
    }
}
