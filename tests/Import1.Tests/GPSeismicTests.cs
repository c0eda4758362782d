using System.IO;
using System.Text;
using Brimeto.Host.Runner;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.GPSeismic;
using Xunit;

namespace Import1.Tests
{
    // 004: the GPSeismic exporter writes a file id and one fixed-size binary record for each point with a geodetic position.
    public class GPSeismicTests
    {
        /// <summary>
        /// 8-char id, two doubles, a float height, 38 unchecked bytes, 80-char description and 52
        /// more: 198 bytes.
        /// </summary>
        private const int RecordSize = 8 + 8 + 8 + 4 + 4 + 1 + 2 + 8 + 2 + 8 + 1 + 4 + 4 + 4 + 80 + 52;

        [Fact]
        public void ExportWritesOneRecordForEachPointWithALatitudeAndLongitude()
        {
            using (var run = new PartRun(typeof(ExportGPSeismic)))
            {
                var a = run.AddPoint("P1", 1000, 2000, 10, "corner");
                a.Coordinates.Add(new GeodeticCoordinate(0.8, 0.2, 55.5));
                var b = run.AddPoint("POINT-LONG-ID", 1010, 2010, 11);
                b.Coordinates.Add(new GeodeticCoordinate(0.81, 0.21, double.NaN));
                run.AddPoint("GRIDONLY", 1020, 2020, 12);
                string file = run.PathOf("out.gps");

                Assert.Equal(HostRunner.Ok, run.Runner.Export(file));

                byte[] bytes = File.ReadAllBytes(file);
                // A 4-byte file id then 4 + 2 × 198 = 400 bytes. The grid-only point gets no
                // record.
                Assert.Equal(4 + 2 * RecordSize, bytes.Length);
                // With UTF-8, each ASCII character is one byte, matching the fixed text widths.
                using (var reader = new BinaryReader(new MemoryStream(bytes), Encoding.UTF8))
                {
                    Assert.Equal(808464726, reader.ReadInt32());
                    // A short id is padded with NULs to 8; a long one is cut to 8, as with
                    // POINT-LO below.
                    Assert.Equal("P1\0\0\0\0\0\0", new string(reader.ReadChars(8)));
                    Assert.Equal(0.8, reader.ReadDouble());
                    Assert.Equal(0.2, reader.ReadDouble());
                    Assert.Equal(55.5f, reader.ReadSingle());
                    reader.ReadBytes(4 + 1 + 2 + 8 + 2 + 8 + 1 + 4 + 4 + 4);
                    Assert.Equal("corner", new string(reader.ReadChars(80)).TrimEnd('\0'));
                    reader.ReadBytes(52);
                    Assert.Equal("POINT-LO", new string(reader.ReadChars(8)));
                    Assert.Equal(0.81, reader.ReadDouble());
                    Assert.Equal(0.21, reader.ReadDouble());
                    // A NaN height is written as 0.
                    Assert.Equal(0f, reader.ReadSingle());
                }
            }
        }

        [Fact]
        public void ExportOfAProjectWithoutPointsFailsWithTheNothingToExportMessage()
        {
            using (var run = new PartRun(typeof(ExportGPSeismic)))
            {
                var output = new StringWriter();
                // Runs the host as from the command line, without a window, on the empty project.
                int rc = new HostRunner(output).Run(new[] { typeof(ExportGPSeismic).Assembly.Location, "--no-window", "--export", run.PathOf("empty.gps") });

                Assert.Equal(HostRunner.Failed, rc);
                Assert.Contains("Your project must have at least some points to export", output.ToString());
            }
        }
    }
}
