/*
 * Tests the station filtering command on a host runner started on the command's assembly. Through
 * the runner's command path, the command stops at its licence. The two data tests each build a raw
 * data block of stations, every station with one scan and registered in the point cloud database.
 * Each also builds a region backed by a two-point cloud and puts it in the global selection. One
 * test calls the command's grouping and distance filtering directly; the other clicks the station
 * grid of its panel. Dispose empties the global selection after each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Sde;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Scanning.SDEIntegration.Rendering;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.ScanningCommands;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>018's station filtering command on the host runner's project: the stations of the selected regions, and the
    /// filtering around them.</summary>
    public class StationFilteringTests : IDisposable
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());

        public StationFilteringTests()
        {
            runner.Start(typeof(StationFilteringCmd).Assembly.Location);
        }

        /// <summary>
        /// xUnit disposes the class after each test, so each test's selected region is dropped
        /// here.
        /// </summary>
        public void Dispose() => GlobalSelection.SelectedMembers(runner.Project.VceCoreProject).Clear();

        [Fact]
        public void TheRunnerStopsTheCommandAtItsLicence()
        {
            // Run by its key, the command returns the runner's NotLicensed value instead of
            // executing.
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("VCE_STATION_FILTERING_CMD", new object[0]));
        }

        // The selected region's stations come grouped by registration set, named by their stations; filtering around them makes
        // a new region, and with no region selected there is nothing to filter.
        [Fact]
        public void TheSelectedRegionsStationsAreGroupedBySetAndFilteredAround()
        {
            var project = runner.Project.VceCoreProject;
            var block = RawDataContainer.ProvideRawDataContainer(project).AddRawDataBlock();
            var database = (PointCloudDatabase)ScanningWorkflows.Provide(project);
            var set = Guid.NewGuid();
            // B and A share one registration set and C gets a set of its own, so two groups are
            // expected; B is added before A, yet the expected group name begins with A.
            foreach (var name in new[] { "B", "A", "C" })
            {
                var station = block.Add<PointCloudStation>();
                station.Name = name;
                station.ScanRegistrationSet = name == "C" ? Guid.NewGuid() : set;
                // Every station is given one scan taken from the same raw data block.
                station.AddScan(block.Add<PointCloudScan>());
                database.Stations.Add(station);
            }
            var region = ExposedPointCloudRegionContainer.GetInstance(project).Add();
            region.ExternalObjectId = ((IExternalObjectProvider)database.Integration).Provide<Database>()
                .AddCloudId(new Cloud(new[] { new SdeXYZ { X = 1 }, new SdeXYZ { X = 2 } })).Id;
            var command = new StationFilteringCmd();
            // A fresh, empty selection, kept for the last check; `selected` is the global
            // selection itself, so the region added next is seen through it.
            ICollectionOfEntities nothing = new SelectedEntities(project);
            ICollectionOfEntities selected = GlobalSelection.SelectedMembers(project);
            GlobalSelection.SelectedMembers(project).Add(region);

            // The second output is not needed here and is discarded.
            var groups = command.GetListOfStationsFromPointCloudRegion(ref selected, out _);
            // The names are sorted before comparing, so the order the groups come back in is not
            // part of the check.
            Assert.Equal(new[] { "A - B...", "C" }, groups.Select(g => g.Name).OrderBy(n => n));

            // Every station of the database is offered to the filtering, paired with its name.
            var stations = database.Stations.Select(s => new KeyValuePair<string, IPointCloudStation>(s.Name, s)).ToList();
            int regionsBefore = ExposedPointCloudRegionContainer.GetInstance(project).OfType<IExposedPointCloudRegion>().Count();
            // If the filtering returns false, the message box's last message becomes the
            // assertion's failure text.
            Assert.True(command.ComputeStationFilteringByDistance(ref selected, ref stations, 2.0), Brimeto.Vce.UI.Controls.VceMessageBox.LastMessage);
            Assert.Equal(regionsBefore + 1, ExposedPointCloudRegionContainer.GetInstance(project).OfType<IExposedPointCloudRegion>().Count());
            Assert.Empty(command.GetListOfStationsFromPointCloudRegion(ref nothing, out _));
        }

        // A click on a station's check box takes the station out of the filtering once: it stays out when the grid's edit ends.
        [Fact]
        public void AClickOnAStationsCheckBoxTakesItOut()
        {
            var project = runner.Project.VceCoreProject;
            var block = RawDataContainer.ProvideRawDataContainer(project).AddRawDataBlock();
            var database = (PointCloudDatabase)ScanningWorkflows.Provide(project);
            var station = block.Add<PointCloudStation>();
            station.Name = "A";
            station.ScanRegistrationSet = Guid.NewGuid();
            station.AddScan(block.Add<PointCloudScan>());
            database.Stations.Add(station);
            var region = ExposedPointCloudRegionContainer.GetInstance(project).Add();
            region.ExternalObjectId = ((IExternalObjectProvider)database.Integration).Provide<Database>()
                .AddCloudId(new Cloud(new[] { new SdeXYZ { X = 1 }, new SdeXYZ { X = 2 } })).Id;
            GlobalSelection.SelectedMembers(project).Add(region);
            // The form is shown and its events pumped so the grid gets bound and laid out; without
            // that, the cell rectangle used below would be empty.
            using (var form = new Form { Width = 600, Height = 800 })
            {
                form.Controls.Add(new StationFilteringCmdUI(new StationFilteringCmd()) { Dock = DockStyle.Fill });
                form.Show();
                Application.DoEvents();
                var grid = (DataGridView)typeof(StationFilteringCmdUI).GetField("dataGridView", BindingFlags.Instance | BindingFlags.NonPublic)
                    .GetValue(form.Controls[0]);
                var row = grid.Rows.Cast<DataGridViewRow>().Single();
                Assert.True(((StationInfo)row.DataBoundItem).IsEnable);

                // The left button pressed and let go on the middle of the check box.
                var box = grid.GetCellDisplayRectangle(grid.Columns["IsEnable"].Index, row.Index, false);
                var click = new MouseEventArgs(MouseButtons.Left, 1, box.X + box.Width / 2, box.Y + box.Height / 2, 0);
                // The protected handlers are invoked in the order a real click raises them.
                foreach (var name in new[] { "OnMouseDown", "OnMouseUp", "OnClick", "OnMouseClick" })
                    typeof(DataGridView).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null)
                        .Invoke(grid, new object[] { click });
                // Ending the edit commits the cell's new value to the bound StationInfo.
                grid.EndEdit();

                Assert.False(((StationInfo)row.DataBoundItem).IsEnable);
                // The cell's edited value must agree with the bound item, so the grid shows the
                // station as unchecked too.
                Assert.Equal(false, row.Cells["IsEnable"].EditedFormattedValue);
            }
        }
    }
}
