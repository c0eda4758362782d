/*
 * Tests of the automatic scan registration command, run against the project of a host runner that
 * each test's constructor starts on the command's assembly. The first test builds stations in a
 * raw data block, unlinks them through the command, then calls Register with a missing side and
 * reads the refusal from VceMessageBox.LastMessage. The second test reaches private fields of the
 * command's panel by reflection to feed its entity selector and read the status error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ScanningCommands;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>018's automatic scan registration on the host runner's project.</summary>
    public class AutomaticScanRegistrationTests
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());

        public AutomaticScanRegistrationTests()
        {
            // xUnit makes a new instance for each test, so the runner is started again before
            // every test.
            runner.Start(typeof(AutomaticScanRegistrationCmd).Assembly.Location);
        }

        // Unlinking gives each movable station a registration set of its own; a station tied to a survey network keeps its
        // set. A registration needs a reference and stations to move.
        [Fact]
        public void UnlinkingPartsMovableStationsAndARegistrationNeedsBothSides()
        {
            var block = RawDataContainer.ProvideRawDataContainer(runner.Project.VceCoreProject).AddRawDataBlock();
            var set = Guid.NewGuid();
            var stations = new List<PointCloudStation>();
            foreach (var name in new[] { "S1", "S2", "S3" })
            {
                var station = block.Add<PointCloudStation>();
                station.Name = name;
                station.ScanRegistrationSet = set;
                // Only S3 is linked, so stations[2] is the one expected to keep the shared set.
                station.LinkedToZENTEVEL = name == "S3";
                station.AddScan(block.Add<PointCloudScan>());
                ((PointCloudDatabase)ScanningWorkflows.Provide(runner.Project.VceCoreProject)).Stations.Add(station);
                stations.Add(station);
            }
            var command = new AutomaticScanRegistrationCmd();
            // Disposing the panel as a Control at the end of the block releases the command's UI.
            using ((Control)command.CommandUI)
            {
                var serials = stations.ConvertAll(s => s.SerialNumber);
                command.Unlink(ref serials);
                // S1 and S2 each get a set of their own, different from each other and from the
                // shared one.
                Assert.NotEqual(stations[0].ScanRegistrationSet, stations[1].ScanRegistrationSet);
                Assert.NotEqual(set, stations[0].ScanRegistrationSet);
                Assert.Equal(set, stations[2].ScanRegistrationSet);

                var none = new List<IPointCloudStation>();
                var reference = new List<IPointCloudStation> { stations[0] };
                // The moving side holds one group, but that group is empty.
                var noMoving = new List<List<IPointCloudStation>> { new List<IPointCloudStation>() };
                // With both sides empty, the message names the reference, not the moving stations.
                Assert.False(command.Register(ref none, ref noMoving, true));
                Assert.Contains("No Reference", VceMessageBox.LastMessage);
                Assert.False(command.Register(ref reference, ref noMoving, true));
                Assert.Contains("No Moving", VceMessageBox.LastMessage);
            }
        }

        // The scan search looks up each pick: a pick in the map is refused, and the next pick is searched for.
        [Fact]
        public void EachPickInTheScanSearchIsLookedUp()
        {
            var project = runner.Project.VceCoreProject;
            var region = ExposedPointCloudRegionContainer.GetInstance(project).Add();
            var command = new AutomaticScanRegistrationCmd();
            using (var ui = (AutomaticScanRegistrationCmdUI)command.CommandUI)
            {
                // GetField returns null for a renamed or missing field, so a rename fails here
                // with NullReferenceException.
                T Field<T>(string name) => (T)typeof(AutomaticScanRegistrationCmdUI).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ui);
                var selector = Field<SelectEntity>("ObjectSelector");
                selector.InputMethod = InputMethod.MapMouseInput;
                selector.SetEntity(region.SerialNumber, project);
                Assert.Equal("Scan Search Not Valid", Field<StatusProvider>("statusProvider").GetError(selector));
                // Only the input method changes, and the same region now gets a different error.
                selector.InputMethod = InputMethod.Pick;
                selector.SetEntity(region.SerialNumber, project);
                Assert.Equal("Scan Search Not Found", Field<StatusProvider>("statusProvider").GetError(selector));
            }
        }
    }
}
