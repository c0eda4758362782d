using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.MGISSDK.Geometries;
using Brimeto.MGISSDK.Utilities;
using Xunit;

namespace Small.Tests
{
    public class MgisSdkTests
    {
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
                writer.SettingsChanged += (s, e) => changed = e.ChangedKey;
                writer.SetIntValue("epochs", 42);
                writer.SetEnumValue("units", DistanceUnits.Feet);
                writer.SetJsonSerializedValue("antennas", antennas);

                Assert.Equal("antennas", changed);
                var reader = new SettingsManagerBase(new JsonSettingsStore(path));
                Assert.Equal(42, reader.GetIntValue("epochs"));
                Assert.Equal(DistanceUnits.Feet, reader.GetEnumValue<DistanceUnits>("units"));
                var read = reader.GetJsonSerializedValue<Dictionary<string, AntennaDefinition>>("antennas");
                Assert.True(read["R10"].Internal);
                Assert.Equal(0.1, read["R10"].MeasurementMethods[0].Vertical);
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
            polygon.Close();

            var stream = new MemoryStream();
            var writer = new BlobWriter("PG", stream);
            polygon.WriteContentToBinary(writer, true);
            writer.Finish();
            stream.Position = 0;
            var reader = new BlobReader(stream);
            reader.ReadUInt32();
            Assert.Equal("PG", reader.ReadMark());
            var copy = new PolygonGeometry();
            copy.ReadContentFromBinary(reader, true);

            Assert.Equal(4, copy.Coordinates.Count);
            Assert.True(copy.IsClosed());
            Assert.Equal(6, copy.Coordinates[2].Z);
            Assert.Equal(4, copy.BoundingBox.MaxX);
            Assert.True(copy.IsPointInside(new Coordinate(3, 1)));
            Assert.False(copy.IsPointInside(new Coordinate(1, 2)));
            Assert.True(copy.IntersectsWith(new WorldRectangle(3, -1, 5, 1)));
            Assert.False(copy.IntersectsWith(new WorldRectangle(-3, 2, -1, 5)));
        }

        [Fact]
        public void DistanceAlongTheEquatorFollowsTheEllipsoid()
        {
            // One degree of longitude on the WGS84 equator is 111319.49 m.
            var d = Wgs84Utilities.Distance(new Coordinate(0, 0, 0), new Coordinate(Math.PI / 180, 0, 0));
            Assert.Equal(111319.49, d, 2);
        }
    }
}
