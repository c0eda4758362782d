using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands;
using Brimeto.Vce.UI.MobileMappingCommands.UserControls;
using Brimeto.Vce.UI.UIManager;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>083's scanner calibration quality check and its RMS list, through the host runner.</summary>
    public class MobileMappingScannerCalibrationCheckTests
    {
        // The check is of the runs of one mission: selecting runs of two missions turns the tool off.
        [Fact]
        public void RunsOfTwoMissionsCannotBeChecked()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(ScannerCalibrationQualityCheckCmd).Assembly.Location);
            var container = MobileMappingContainer.GetUniqueInstance(runner.Project.VceCoreProject);
            var selection = GlobalSelection.SelectedMembers(runner.Project.VceCoreProject);
            selection.Add(container.Add<MobileMappingMission>().Add<MobileMappingRun2>());
            selection.Add(container.Add<MobileMappingMission>().Add<MobileMappingRun2>());
            var tool = new ButtonTool("check");
            tool.SharedProps.Enabled = true;
            try
            {
                new ScannerCalibrationQualityCheckCmd { Tool = tool }.UpdateTool(tool, runner.Project);
            }
            finally
            {
                selection.Clear();
            }
            Assert.False(tool.SharedProps.Enabled);
        }

        // The RMS list shows each value of a group: orthogonal, time, tangential and vertical RMS, lengths in the project's unit.
        // (The RMS statistics control around it draws with the framework's chart, which Mono does not implement.)
        [Fact]
        public void TheRmsListShowsTheGroupsValues()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(ScannerCalibrationQualityCheckCmd).Assembly.Location);
            var linear = runner.Project.VceCoreProject.Units.Linear;
            var values = new List<RmsEntry> { new RmsEntry(new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc), 0.012, 0.034, 0.056) };
            var list = new ListView();
            RmsDisplayHelper.PopulateListView(list, new ScannerCalibrationRmsValues(null, null, values), linear, false, true);
            Assert.Equal(4, list.Columns.Count);
            Assert.Equal(linear.Format(0.034), list.Items.Cast<ListViewItem>().Single().SubItems[2].Text);
        }

        // The columns are headed by their names; renaming them stops at whichever runs out first: extra columns keep their names.
        [Fact]
        public void RenamingColumnsStopsAtTheShorterList()
        {
            var list = new ListView();
            RmsDisplayHelper.CreateListViewColumns(list);
            RmsDisplayHelper.RenameColumns(list, new[] { "a", "b" });
            Assert.Equal(new[] { "a", "b", Brimeto.Vce.UI.MobileMappingCommands.StrongTable.RMS_Vertical },
                new[] { list.Columns[0].Text, list.Columns[1].Text, list.Columns[3].Text });
        }
    }
}
