using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.UI.ScanningCommands;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>018's conversion of total stations holding scans into scan (photo) stations, on the host runner's project.</summary>
    public class ConvertToScanStationTests : IDisposable
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());
        private readonly IProject project;
        private readonly RDTotalStation scanned;
        private readonly PointCloudStation cloudStation;
        private readonly ConvertToScanStationCmdUI panel;

        // A job with two setups: TS1 made a scan, TS2 none; both are selected.
        public ConvertToScanStationTests()
        {
            runner.Start(typeof(ConvertToScanStationCmd).Assembly.Location);
            project = runner.Project.VceCoreProject;
            var block = RawDataContainer.ProvideRawDataContainer(project).AddRawDataBlock();
            scanned = (RDTotalStation)block.CreateRawData(typeof(RDTotalStation).GUID);
            scanned.PointID = "TS1";
            scanned.Temperature = 21;
            scanned.Instrument.Model = "S9";
            var plain = (RDTotalStation)block.CreateRawData(typeof(RDTotalStation).GUID);
            plain.PointID = "TS2";
            cloudStation = block.Add<PointCloudStation>();
            cloudStation.ParentStation = scanned;
            var scan = block.Add<PointCloudScan>();
            scan.PointCloudStation = cloudStation;
            cloudStation.AddScan(scan);
            scanned.Scans.Add(scan);
            GlobalSelection.SelectedMembers(project).AddRange(new[] { scanned, plain });
            panel = new ConvertToScanStationCmdUI(new ConvertToScanStationCmd(new ConsoleAnalyticsReporter(new StringWriter())), new ConsoleAnalyticsReporter(new StringWriter()));
            Call("LoadTotalStation");
        }

        public void Dispose()
        {
            GlobalSelection.SelectedMembers(project).Clear();
            panel.Dispose();
        }

        private object Call(string name, params object[] args)
        {
            try
            {
                return panel.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        private T Field<T>(string name) => (T)panel.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);

        private RDPhotoStation[] PhotoStations() => RawDataContainer.ProvideRawDataContainer(project).RawDataBlocks.OfType<KeyedInBlock>()
            .SelectMany(b => b.RawData.OfType<RDPhotoStation>()).ToArray();

        [Fact]
        public void TheRunnerStopsTheCommandAtItsLicence()
        {
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("OBLEREX.ConvertToScanStation", new object[0]));
        }

        // Only the setup with a scan is converted: a photo station named by the replacing text, with the setup's instrument
        // and atmosphere, in a keyed-in block, and its point in the project; the result lists old name --> new name.
        [Fact]
        public void ASetupWithScansBecomesAScanStationUnderTheNewName()
        {
            Field<RadioButton>("checkBoxMoveScans").Checked = false;
            Field<RadioButton>("replcePointIdTextRadioButton").Checked = true;
            Field<TextBox>("totalStationNameTextBox").Text = "SC7";

            Call("ConvertSelectedStations");

            var station = Assert.Single(PhotoStations());
            Assert.Equal("SC7", station.PointID);
            Assert.Equal(21, station.Temperature);
            Assert.Equal("S9", station.InstrumentModel);
            Assert.NotNull(RawDataContainer.ProvideRawDataContainer(project).PointManager.FindFirstPoint("SC7"));
            Assert.EndsWith("TS1-->SC7", Field<RichTextBox>("tipsInfo").Text);
        }

        // Moving the scans hands the setup's scans and its point cloud station to the new station.
        [Fact]
        public void MovingTheScansHandsThemToTheNewStation()
        {
            Field<RadioButton>("checkBoxMoveScans").Checked = true;
            panel.GetType().GetField("m_KeyedInBlock", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(panel, Call("GetOrAddKeyedInBlock"));

            var station = (RDPhotoStation)Call("Convert_TotalStationToPhotoStation", scanned, "SC1");

            Assert.Empty(scanned.Scans);
            Assert.Single(station.Scans);
            Assert.Same(station, cloudStation.ParentStation);
        }

        // Copying the scans reads each scan's file again for a new point cloud station of the new station; the setup keeps
        // its own scans. A scan whose file is gone is not copied.
        [Fact]
        public void CopyingTheScansReadsTheirFilesAgainForTheNewStation()
        {
            var file = Path.Combine(Path.GetTempPath(), "convert-scan-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, "2\n0 0 0\n1 1 1\n");
            var scan = (PointCloudScan)scanned.Scans[0];
            scan.Integration.ScanFilePath = file;
            Field<RadioButton>("checkBoxMoveScans").Checked = false;
            Field<RadioButton>("checkBoxCopyScans").Checked = true;
            panel.GetType().GetField("m_KeyedInBlock", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(panel, Call("GetOrAddKeyedInBlock"));
            try
            {
                var station = (RDPhotoStation)Call("Convert_TotalStationToPhotoStation", scanned, "SC1");
                var copy = Assert.IsType<PointCloudScan>(Assert.Single(station.Scans));
                Assert.Equal(file, copy.Integration.ScanFilePath);
                Assert.Same(station, copy.PointCloudStation.ParentStation);
                Assert.Same(scan, Assert.Single(scanned.Scans));

                File.Delete(file);
                var second = (RDPhotoStation)Call("Convert_TotalStationToPhotoStation", scanned, "SC2");
                Assert.Empty(second.Scans);
            }
            finally
            {
                File.Delete(file);
            }
        }

        // Replacing names by a text without a number cannot name two stations apart: the panel says so and converts nothing;
        // moving the scans asks first, and unanswered (No) nothing is converted either.
        [Fact]
        public void NoConversionWhenTheNewNamesWouldClashOrTheMoveIsNotConfirmed()
        {
            GlobalSelection.SelectedMembers(project).Clear();
            var second = (RDTotalStation)RawDataContainer.ProvideRawDataContainer(project).RawDataBlocks.First().CreateRawData(typeof(RDTotalStation).GUID);
            second.PointID = "TS3";
            second.Scans.Add(scanned.Scans[0]);
            GlobalSelection.SelectedMembers(project).AddRange(new[] { scanned, second });
            Assert.Equal(2, ((System.Collections.IList)Call("LoadTotalStation")).Count);
            Field<RadioButton>("replcePointIdTextRadioButton").Checked = true;
            Field<TextBox>("totalStationNameTextBox").Text = "SC";

            Call("ValidateErrorInput");
            Assert.True((bool)Call("HasErrors"));
            Call("ConvertSelectedStations");
            Assert.Empty(PhotoStations());

            Field<TextBox>("totalStationNameTextBox").Text = "SC1";
            Field<RadioButton>("checkBoxMoveScans").Checked = true;
            Call("ValidateErrorInput");
            Call("ConvertSelectedStations");
            Assert.Empty(PhotoStations());
            Assert.Single(scanned.Scans);
        }

        // A move of the scans left unconfirmed (No) leaves no undo mark of the conversion open.
        [Fact]
        public void AnUnconfirmedMoveLeavesNoUndoMarkOpen()
        {
            Field<RadioButton>("checkBoxMoveScans").Checked = true;
            Field<RadioButton>("replcePointIdTextRadioButton").Checked = true;
            Field<TextBox>("totalStationNameTextBox").Text = "SC7";

            Call("ConvertSelectedStations");

            Assert.Empty(PhotoStations());
            Assert.Equal(0, ((TransactionCollector)project.TransactionManager).OpenMarks);
        }
    }
}
