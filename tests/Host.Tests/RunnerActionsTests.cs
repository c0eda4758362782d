using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Brimeto.Host.Runner;
using Brimeto.Vce.Data.MIVATIX;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Services.Monitoring;
using Brimeto.Vce.Services.Tcc;
using Brimeto.Vce.UI.Monitoring;
using Brimeto.Vce.UI.Services;
using Brimeto.Vis.UI.TccCommands;
using Xunit;
using Point = Brimeto.Vce.Coordinates.Point;

namespace Host.Tests
{
    // The runner's actions in order on one project of several parts, and what it creates by attribute: the exporter's input
    // panel, the parts' UI wrappers, the connected service's settings panel; archive importers are offered file sets.
    public class RunnerActionsTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "runner-actions-" + Guid.NewGuid().ToString("N"));
        private readonly string previousFolder = Directory.GetCurrentDirectory();
        private readonly StringWriter output = new StringWriter();

        public RunnerActionsTests()
        {
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(previousFolder);
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        private string Write(string name, string text)
        {
            var path = Path.Combine(folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        private static string Row(int n, double north, double east, double station, double radius) =>
            string.Join("\t", new[] { n.ToString(), north.ToString("R"), east.ToString("R"), station.ToString("R"), radius.ToString("R"), "0", "0", "0", "0", "0", "0", radius.ToString("R") });

        private int Run(params string[] actions) =>
            new HostRunner(output).Run(new[]
            {
                typeof(LinImporter).Assembly.Location,
                typeof(GARTEBEX.Data.Converter.Sima.ExportCmd).Assembly.Location,
                typeof(GARTEBEX.UI.Commands.CommandBaseJapan).Assembly.Location,
                "--no-window",
            }.Concat(actions).ToArray());

        private string Points() => Write("site.spglasros", "ADDLAYER:\"P1\",100.0,200.0,10.0\nADDLAYER:\"P2\",110.0,205.0,11.25\nADDNEWLAYER:end\n[POINTS]\n");

        // An alignment (009's LIN importer), then points (its LLC importer), then the SIMA export (102), whose input is
        // 084's panel made by the control id the exporter names, with the whole project selected.
        [Fact]
        public void TwoImportsThenAnExportRunInOrderOnOneProject()
        {
            var lin = Write("road.lin", "road\n");
            Write("road.hzm", "004\n" + Row(1, 0, 0, 0, 0) + "\n" + Row(2, 0, 100, 100, 100) + "\n" + Row(3, -100, 200, 100 + 50 * Math.PI, 0) + "\n");
            var sim = Path.Combine(folder, "site.sim");

            Assert.True(Run("--import", lin, "--import", Points(), "--export", sim) == HostRunner.Ok, output.ToString());

            var text = output.ToString();
            int first = text.IndexOf("road.lin with LinImporter", StringComparison.Ordinal);
            Assert.Contains("    HorizontalAlignment road", text.Substring(first, text.IndexOf("site.spglasros with LlcImporter", StringComparison.Ordinal) - first));
            Assert.Contains("    Point P2", text);
            var written = File.ReadAllText(sim, Encoding.Default);
            Assert.Contains("P2", written);
            Assert.Contains("\"road", written);
        }

        [Fact]
        public void PointsWithoutAnAlignmentAreRefusedBeforeTheExport()
        {
            var sim = Path.Combine(folder, "site.sim");

            Assert.Equal(HostRunner.Failed, Run("--import", Points(), "--export", sim));

            Assert.Contains("error: ExportCmd refuses its input", output.ToString());
            Assert.False(File.Exists(sim));
        }

        // A crack map with its image and two cracks, zipped: 102's archive importer takes the set and names the map to import.
        [Fact]
        public void AZippedCrackMapGoesToTheArchiveImporter()
        {
            var job = Directory.CreateDirectory(Path.Combine(folder, "job")).FullName;
            const string crack = "{{\"Name\":\"{0}\",\"CrackPoints\":[{{\"Point\":{{\"X\":1,\"Y\":2}},\"Width\":0.2}},{{\"Point\":{{\"X\":4,\"Y\":6}},\"Width\":0.4}}]}}";
            File.WriteAllText(Path.Combine(job, "Bridge.GFM"), "{\"OrthographicImages\":[{\"FileName\":\"img.png\",\"WidthPixels\":10,\"HeightPixels\":10}],\"Cracks\":["
                + string.Format(crack, "C1") + "," + string.Format(crack, "C2") + "]}");
            using (var picture = new System.Drawing.Bitmap(10, 10))
                picture.Save(Path.Combine(job, "img.png"), System.Drawing.Imaging.ImageFormat.Png);
            var zip = Path.Combine(folder, "job.zip");
            ZipFile.CreateFromDirectory(job, zip);

            Assert.Equal(HostRunner.Ok, Run("--import", zip));

            Assert.Contains("Bridge.GFM with ImportCmd", output.ToString());
            Assert.Equal(2, output.ToString().Split('\n').Count(l => l.Trim() == "CrackElm CrackElm"));
            Assert.Contains("    OrthoReferencedImage img", output.ToString());
        }

        // 031's wrappers describe the monitoring project 049's services fill: its points collection and each point by its
        // project point's name.
        [Fact]
        public void TheContentIsDescribedByThePartsWrappers()
        {
            var runner = new HostRunner(output);
            runner.Start(typeof(WMonitoringPoint).Assembly.Location);
            var project = runner.Project.VceCoreProject;
            var monitoringProject = new MonitoringProjectService().FindOrCreateMonitoringProject(project);
            var service = new MonitoringService(new MonitoringPointsCollectionService(), null, new MonitoringProjectService(),
                new MonitoringObjectsCollectionService(), new MonitoringMapper(), null, null, null);
            service.CreateMonitoringPoints(new IPoint[] { Point.CreatePoint(project, "MP1"), Point.CreatePoint(project, "MP2") }, monitoringProject);

            runner.PrintContent();

            var text = output.ToString();
            Assert.Contains("  Monitoring project, MonitoringProject", text);
            Assert.Contains("    Monitoring points collection", text);
            Assert.Contains("      Monitoring point MP1", text);
            Assert.Contains("      Monitoring point MP2", text);
        }

        // A monitoring point whose project point is gone shows an empty point ID in the property grid, as in its description.
        [Fact]
        public void APointIdWithoutParentPointIsEmpty()
        {
            var runner = new HostRunner(output);
            runner.Start(typeof(WMonitoringPoint).Assembly.Location);
            var world = runner.Project.VceCoreProject.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.WorldView);
            var point = world.Add<Brimeto.Vce.Data.Monitoring.MonitoringPoint>();
            var convergencePoint = world.Add<Brimeto.Vce.Data.Monitoring.TunnelConvergenceMonitoringPoint>();

            var pointProperties = new WMonitoringPoint(point).MyPropertyCollection(point, new Brimeto.Vce.UI.Controls.CommonPropertyGridCollection());
            var convergenceProperties = new WTunnelConvergenceMonitoringPoint(convergencePoint).MyPropertyCollection(convergencePoint, new Brimeto.Vce.UI.Controls.CommonPropertyGridCollection());

            Assert.Equal("", pointProperties.Properties.Single(p => p.DisplayName == "Point Id").GetValue(point));
            Assert.Equal("", convergenceProperties.Properties.Single(p => p.DisplayName == "Point Id").GetValue(convergencePoint));
        }

        // The profile editor's part: 041's settings panel filled as a person types makes the profile 041 signs in with.
        [Fact]
        public void AProfileAddedThroughTheSettingsPanelSignsIn()
        {
            using (var server = new Brimeto.TccServer.TccFileService(Path.Combine(folder, "server"), Brimeto.TccServer.TccFileService.FreePort()))
            {
                server.AddAccount(new Brimeto.TccServer.TccAccount("ann", "survey", "secret"));
                Environment.SetEnvironmentVariable(TccService.AddressVariable, server.Address);
                try
                {
                    var runner = new HostRunner(output);
                    Assert.Equal(HostRunner.Ok, runner.Run(new[] { typeof(TccServiceSettingsPanel).Assembly.Location, "--no-window", "--add-profile", "Ann", "ann", "survey", "secret" }));

                    var profile = ExternalServiceProfileManager.LatestProfile(typeof(TccService));
                    Assert.Equal("Ann", profile.Name);
                    Assert.Equal(profile.Id, CTccConnection.Get().LoginIfNecessary(null));
                    ExternalServiceProfileManager.RemoveProfile(profile.Id);
                }
                finally
                {
                    Environment.SetEnvironmentVariable(TccService.AddressVariable, null);
                }
            }
        }
    }
}
