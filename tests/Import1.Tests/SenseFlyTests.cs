using System;
using System.IO;
using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.SenseFly;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Units;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Import1.Tests
{
    // 095: the emjson (flight plan) exporter needs the CVCE3109 licence; behind that check, the boundaries and overlaps it writes.
    public class SenseFlyTests
    {
        private static Polygon AddArea(PartRun run, params Point3D[] corners)
        {
            var area = run.Runner.Project.GetMemberContainer(MandatoryContainers.Root).Add<Polygon>();
            area.Append(new PolySeg(corners), null, false, true);
            return area;
        }

        [Fact]
        public void ExportOfAnAreaStopsAtTheLicenceCheck()
        {
            using (var run = new PartRun(typeof(EmjsonExporter)))
            {
                AddArea(run, new Point3D(0, 0, 0), new Point3D(100, 0, 0), new Point3D(100, 100, 0), new Point3D(0, 0, 0));
                string file = run.PathOf("plan.emjson");

                Assert.Equal(HostRunner.NotLicensed, run.Runner.Export(file));
                Assert.False(File.Exists(file));
            }
        }

        [Fact]
        public void ExportWritesEachAreaAsAPolygonInDegreesAndSkipsSelfIntersectingOnes()
        {
            using (var run = new PartRun(typeof(EmjsonExporter)))
            {
                var project = run.Runner.Project;
                AddArea(run, new Point3D(0, 0, 0), new Point3D(1000, 0, 0), new Point3D(1000, 1000, 0), new Point3D(0, 0, 0));
                // a bow tie: its first and third sides cross
                AddArea(run, new Point3D(0, 0, 0), new Point3D(10, 10, 0), new Point3D(10, 0, 0), new Point3D(0, 10, 0), new Point3D(0, 0, 0));
                run.AddPoint("1", 5, 5, 0);
                var exporter = new EmjsonExporter();
                var settings = (EmjsonExportSettings)exporter.Settings;
                settings.Resolution = 250;   // centimetres, the sub-unit of a metric project
                settings.LateralOverlap = 60;
                string file = run.PathOf("plan.emjson");

                exporter.Export(project, new ExportInputData(project.GetMemberContainer(MandatoryContainers.Root)), file);

                var json = JObject.Parse(File.ReadAllText(file));
                Assert.Equal("Preplanned-Flightpath", (string)json["type"]);
                Assert.Equal(4326, (int)json["crs"]["properties"]["code"]);
                Assert.Equal(2.5, (double)json["overlaps"]["resolution"]);
                Assert.Equal(0.6, (double)json["overlaps"]["GSDOverlap"], 10);
                Assert.Null(json["overlaps"]["lineOverlap"]);
                var boundaries = (JArray)json["boundaries"];
                Assert.Single(boundaries);
                var coordinates = ((JArray)boundaries[0]["geometry"]["coordinates"]).Select(c => (double)c).ToArray();
                Assert.Equal(8, coordinates.Length);
                Assert.Equal(0.0, coordinates[0], 10);
                Assert.Equal(1000 / 6378137.0 * 180 / Math.PI, coordinates[2], 10);
                Assert.Equal(1000 / 6378137.0 * 180 / Math.PI, coordinates[5], 10);
            }
        }

        [Fact]
        public void TheResolutionIsShownInTheSubUnitOfTheProjectsLinearUnit()
        {
            using (var run = new PartRun(typeof(EmjsonExporter)))
            {
                var project = run.Runner.Project;
                Assert.Equal("cm", EmjsonExporter.GetSubUnitsAcronym(project));
                project.Units.Linear.DisplayType = LinearType.Foot;
                Assert.Equal("in", EmjsonExporter.GetSubUnitsAcronym(project));
            }
        }
    }
}
