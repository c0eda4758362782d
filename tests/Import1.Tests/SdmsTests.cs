using System;
using System.IO;
using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.SDMS;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.FeatureCoding;
using Xunit;

namespace Import1.Tests
{
    // 058: the SDMS exporter needs the Core and Export_SDMS licences; behind that check, its tagged records.
    public class SdmsTests
    {
        [Fact]
        public void ExportOfPointsStopsAtTheLicenceCheck()
        {
            using (var run = new PartRun(typeof(ExportSDMS)))
            {
                run.AddPoint("1", 100, 200, 10);
                string file = run.PathOf("site.SDM");

                Assert.Equal(HostRunner.NotLicensed, run.Runner.Export(file));
                Assert.False(File.Exists(file));
            }
        }

        [Fact]
        public void ValidationRefusesASelectionWithoutPoints()
        {
            using (var run = new PartRun(typeof(ExportSDMS)))
            {
                var result = new ExportSDMS().ValidateData(run.Runner.Project, new ExportInputData(), out var errors, out _);

                Assert.Equal(ValidationResult.Invalid, result);
                Assert.Equal("Your selection must hold at least one point to export", errors[""]);
            }
        }

        [Fact]
        public void WriteFileWritesTheProjectThenThePointsByNameWithTheirCodes()
        {
            using (var run = new PartRun(typeof(ExportSDMS)))
            {
                var project = run.Runner.Project;
                project.FileName = "site.vce";
                run.AddPoint("P10", 1000.5, 2000.25, 10);
                run.AddPoint("P2", 1001, 2001, double.NaN, "fence");
                var p1 = run.AddPoint("P1", 1002, 2002, 12);
                p1.FeatureCodes = new IFeatureCode[] { new FeatureCode("TREE") };
                string file = run.PathOf("site.SDM");

                FileWriter.WriteFile(project, new ExportInputData(project.GetMemberContainer(MandatoryContainers.Root)), ExportSDMS.SDMSSortingOptions.PointName, file);

                string text = File.ReadAllText(file);
                Assert.StartsWith("Name=SITE.VCE ProjectType=Standard NameField=Name FileName=SITE.VCE AngularUnits=Degrees minutes seconds LinearUnits=Metres ", text);
                int i1 = text.IndexOf("ItemName=P1 "), i2 = text.IndexOf("ItemName=P2 "), i10 = text.IndexOf("ItemName=P10 ");
                Assert.True(i1 > 0 && i1 < i2 && i2 < i10, text);
                Assert.Contains("ItemType=Point 2D ItemName=P10 Grid_Northing=2000.250 Grid_Easting=1000.500 Elevation=10.000 ", text);
                Assert.Contains("ItemName=P1 Grid_Northing=2002.000 Grid_Easting=1002.000 Elevation=12.000 Code=TREE ", text);
                Assert.Contains("ItemName=P2 Grid_Northing=2001.000 Grid_Easting=1001.000 Elevation= Description=fence ", text);
            }
        }

        [Fact]
        public void APointThatAStationStandsOnIsWrittenOnlyAsTheStation()
        {
            using (var run = new PartRun(typeof(ExportSDMS)))
            {
                var project = run.Runner.Project;
                project.FileName = "site.vce";
                run.AddPoint("STN", 500, 600, 5);
                run.AddPoint("7", 510, 610, 6);
                var root = project.GetMemberContainer(MandatoryContainers.Root);
                var station = root.Add<RDTotalStation>();
                station.PointID = "STN";
                station.Position = new Vector3D(500, 600, 5);
                station.Instrument.Model = "S7";
                station.InstrumentHeight = 1.5;
                string file = run.PathOf("station.SDM");

                FileWriter.WriteFile(project, new ExportInputData(root), ExportSDMS.SDMSSortingOptions.No, file);

                string text = File.ReadAllText(file);
                Assert.Contains("ItemType=Occupied position 3D ItemName=STN Northing=600.000 Easting=500.000 Elevation=5.000 Model=S7 ", text);
                Assert.Contains("InstrumentHeight=1.500 ", text);
                Assert.DoesNotContain("ItemType=Point 2D ItemName=STN ", text);
                Assert.Contains("ItemType=Point 2D ItemName=7 ", text);
            }
        }
    }
}
