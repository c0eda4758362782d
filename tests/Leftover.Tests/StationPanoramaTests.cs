using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.ImageProcessing;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Leftover.Tests
{
    // 028: the station panorama exporter draws each selected image station's pictures into one equirectangular JPG.
    // Through the runner it stops at its licence check; behind it, the export runs on a station of four pictures.
    public class StationPanoramaTests
    {
        /// <summary>
        /// The service container belongs to the shared server, so the logger is added only when it
        /// is absent, whichever test starts first.
        /// </summary>
        private static PartRun Start()
        {
            var services = Server.TheServer.Services;
            if (services.GetService(typeof(ILogger<StationPanoramaExporter>)) == null)
                services.AddService(typeof(ILogger<StationPanoramaExporter>), NullLogger<StationPanoramaExporter>.Instance);
            // Every test builds its runner around the one exporter under test.
            return new PartRun(typeof(StationPanoramaExporter));
        }

        /// <summary>A station at (100, 200, 10) with four 90-degree pictures looking north, east, south and west, each of one colour.</summary>
        private static RDImageStation Station(PartRun run, bool withPictures)
        {
            var station = new RDImageStation(1) { Name = "ST1" };
            // Identity axes put the instrument frame level with the world, offset only by the
            // station's position.
            station.InstrumentToWorld = new Matrix4D(new Point3D(100, 200, 10), new Vector3D(1, 0, 0), new Vector3D(0, 1, 0), new Vector3D(0, 0, 1));
            // Each entry is a colour, the direction the picture looks and its right-hand axis;
            // looking north, right is east.
            var views = new[]
            {
                (Color.Blue, new Vector3D(0, 1, 0), new Vector3D(1, 0, 0)),
                (Color.Red, new Vector3D(1, 0, 0), new Vector3D(0, -1, 0)),
                (Color.Lime, new Vector3D(0, -1, 0), new Vector3D(-1, 0, 0)),
                (Color.Yellow, new Vector3D(-1, 0, 0), new Vector3D(0, 1, 0)),
            };
            // Serial 1 is the station's, so the pictures take 2 to 5.
            uint serial = 2;
            foreach (var (colour, view, right) in views)
            {
                var file = Path.Combine(run.Folder, colour.Name + ".png");
                // Without pictures the images still name their files, but nothing is written
                // there.
                if (withPictures)
                    using (var bitmap = new Bitmap(20, 20))
                    {
                        using (var g = Graphics.FromImage(bitmap))
                            g.Clear(colour);
                        bitmap.Save(file);
                    }
                // Half the width (10 px) over the focal length (10) gives 45 degrees each side, so
                // each picture covers exactly 90 degrees and four cover the horizon without gaps.
                station.Images.Add(new RDReferencedImage(serial++)
                {
                    Name = colour.Name,
                    FileName = file,
                    Width = 20,
                    Height = 20,
                    FocalLength = 10,
                    InstrumentToWorld = new Matrix4D(new Point3D(100, 200, 10), right, view, new Vector3D(0, 0, 1)),
                });
            }
            return station;
        }

        [Fact]
        public void TheRunnerStopsAtTheLicenceCheck()
        {
            using (var run = Start())
            {
                // Through the runner the licence check comes first, so nothing is exported and the
                // refusal is written to the output.
                Assert.Equal(HostRunner.NotLicensed, run.Runner.Export(Path.Combine(run.Folder, "out")));
                Assert.Contains("not licensed: StationPanoramaExporter", run.Output.ToString());
            }
        }

        [Fact]
        public void ExportDrawsEachViewAtItsAzimuthAndWritesTheStationFile()
        {
            using (var run = Start())
            {
                var exporter = run.Runner.Exporters.OfType<StationPanoramaExporter>().Single();
                exporter.Settings = new StationPanoramaExporterSettings { OutputWidth = 64, CreateStationJson = true };
                var output = Path.Combine(run.Folder, "out");

                // Calling the exporter directly passes by the runner's licence check.
                exporter.Export(run.Runner.Project, new ExportInputData(new[] { Station(run, true) }), output);

                var file = Path.Combine(output, "ST1.jpg");
                Assert.Equal(new[] { file }, exporter.FileNames);
                using (var panorama = new Bitmap(file))
                {
                    // An equirectangular image is twice as wide as it is high, so 64 columns give
                    // 32 rows.
                    Assert.Equal(new Size(64, 32), panorama.Size);
                    // Columns run clockwise from north; the middle row is the horizon; zenith and nadir are seen by no picture.
                    AssertNear(Color.Blue, panorama.GetPixel(2, 16));
                    AssertNear(Color.Red, panorama.GetPixel(16, 16));
                    AssertNear(Color.Lime, panorama.GetPixel(32, 16));
                    AssertNear(Color.Yellow, panorama.GetPixel(48, 16));
                    // Rows 0 and 31 lie near plus and minus 90 degrees, beyond every picture's 45.
                    AssertNear(Color.Black, panorama.GetPixel(16, 0));
                    AssertNear(Color.Black, panorama.GetPixel(16, 31));
                }
                var json = JObject.Parse(File.ReadAllText(Path.Combine(output, "ST1.json")));
                Assert.Equal("ST1", (string)json["station"]);
                Assert.Equal(new[] { 100.0, 200.0, 10.0 }, new[] { (double)json["x"], (double)json["y"], (double)json["z"] });
                // The images are listed in the order they were added to the station.
                Assert.Equal(new[] { "Blue", "Red", "Lime", "Yellow" }, json["images"].Select(t => (string)t));
            }
        }

        [Fact]
        public void AStationWithoutPicturesFailsTheExport()
        {
            using (var run = Start())
            {
                var exporter = run.Runner.Exporters.OfType<StationPanoramaExporter>().Single();
                exporter.Settings = new StationPanoramaExporterSettings { OutputWidth = 16 };
                var output = Path.Combine(run.Folder, "out");

                var e = Assert.Throws<ExporterFailureException>(() =>
                    exporter.Export(run.Runner.Project, new ExportInputData(new[] { Station(run, false) }), output));

                Assert.Equal("The station ST1 has no images to make a panorama from.", e.Message);
                // A failed station leaves no partial picture behind.
                Assert.False(File.Exists(Path.Combine(output, "ST1.jpg")));
            }
        }

        [Fact]
        public void AnEmptySelectionIsRefused()
        {
            using (var run = Start())
            {
                var exporter = run.Runner.Exporters.OfType<StationPanoramaExporter>().Single();

                // Validation reports through the errors dictionary, keyed by the exporter's
                // selection key, rather than by throwing.
                var result = exporter.ValidateData(run.Runner.Project, new ExportInputData(), out IDictionary errors, out _);

                Assert.Equal(ValidationResult.Error, result);
                Assert.Equal("Select at least one image station to export.", errors[StationPanoramaExporter.SelectionErrorKey]);
            }
        }

        private static void AssertNear(Color expected, Color actual)
        {
            // JPEG compression shifts colours, so each channel within 40 of the expected value
            // counts as a match.
            Assert.True(Math.Abs(expected.R - actual.R) < 40 && Math.Abs(expected.G - actual.G) < 40 && Math.Abs(expected.B - actual.B) < 40,
                $"expected {expected}, got {actual}");
        }
    }
}
