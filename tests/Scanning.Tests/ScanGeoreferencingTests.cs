/*
 * Tests the scan georeferencing command against a project built by the host runner. Each test
 * creates its own point cloud station, or none, and then calls the command directly: the runner
 * refuses it for lack of a licence, the point-matching method rejects point lists of unequal
 * length and reports failure when the engine is absent, and the opened panel shows one blank point
 * pair row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ScanningCommands;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>018's georeferencing of scan stations on control points, on the host runner's project.</summary>
    public class ScanGeoreferencingTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts its own runner and gets
        /// an empty project.
        /// </summary>
        private readonly HostRunner runner = new HostRunner(new StringWriter());

        public ScanGeoreferencingTests()
        {
            runner.Start(typeof(ScanGeoreferencingCmd).Assembly.Location);
        }

        [Fact]
        public void TheRunnerStopsTheCommandAtItsLicence()
        {
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("VCECmdGeoreferencing", new object[0]));
        }

        // Georeferencing needs as many control points as scan points; with matching pairs it runs the host's engine, which is
        // not here, so the transformation is reported failed and none is given.
        [Fact]
        public void GeoreferencingNeedsMatchingPointPairs()
        {
            var block = RawDataContainer.ProvideRawDataContainer(runner.Project.VceCoreProject).AddRawDataBlock();
            // One station, S1, with a new registration set and one scan, added to the project's
            // point cloud database so the command has a station to work on.
            var station = block.Add<PointCloudStation>();
            station.Name = "S1";
            station.ScanRegistrationSet = Guid.NewGuid();
            station.AddScan(block.Add<PointCloudScan>());
            ((PointCloudDatabase)ScanningWorkflows.Provide(runner.Project.VceCoreProject)).Stations.Add(station);
            var command = new ScanGeoreferencingCmd();
            // The command is never executed here; the panel is disposed when the block ends.
            using ((Control)command.CommandUI)
            {
                var scan = new List<Point3D> { new Point3D(0, 0, 0), new Point3D(1, 0, 0), new Point3D(0, 1, 0) };
                var control = new List<Point3D> { new Point3D(100, 200, 10), new Point3D(101, 200, 10) };
                // Two control points against three scan points: the counts differ, so the result
                // is null before any engine is called.
                Assert.Null(command.ComputeGeoreferencing(ref control, ref scan, false));

                // A third control point makes the counts three and three, so the call now reaches
                // the engine and fails there instead.
                control.Add(new Point3D(100, 201, 10));
                Assert.Null(command.ComputeGeoreferencing(ref control, ref scan, false));
                Assert.Contains("Tranformation Failed", VceMessageBox.LastMessage);
            }
        }

        // The panel opens on the project's stations with one empty point pair row to key the first control point into.
        [Fact]
        public void ThePanelOpensWithAPointPairRowToFillIn()
        {
            var block = RawDataContainer.ProvideRawDataContainer(runner.Project.VceCoreProject).AddRawDataBlock();
            var station = block.Add<PointCloudStation>();
            station.Name = "S1";
            station.ScanRegistrationSet = Guid.NewGuid();
            station.AddScan(block.Add<PointCloudScan>());
            ((PointCloudDatabase)ScanningWorkflows.Provide(runner.Project.VceCoreProject)).Stations.Add(station);
            var command = new ScanGeoreferencingCmd();
            command.Execute();
            using (var form = new Form())
            {
                form.Controls.Add(command.CommandUI);
                // Showing the form and pumping its messages lets the panel load before its layout
                // is inspected.
                form.Show();
                Application.DoEvents();

                // The private field pointPairLayout is read by reflection, so renaming it breaks
                // this test.
                var pairs = (Control)typeof(ScanGeoreferencingCmdUI).GetField("pointPairLayout", BindingFlags.Instance | BindingFlags.NonPublic)
                    .GetValue(command.CommandUI);
                Assert.IsType<GeoreferencingPointPairManual>(Assert.Single(pairs.Controls.Cast<Control>()));
            }
        }
    }
}
