using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands;
using Brimeto.Vce.UI.UIManager;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>083's POSPac command (I_F3): with a mission selected it opens its panel in the main window.</summary>
    public class MobileMappingPosPacTests
    {
        [Fact]
        public void TheCommandOpensItsPanelForTheSelectedMission()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(PosPacComputationCmd).Assembly.Location);
            var mission = MobileMappingContainer.GetUniqueInstance(runner.Project.VceCoreProject).Add<MobileMappingMission>();
            // The panel works on the selected mission.
            GlobalSelection.SelectedMembers(runner.Project.VceCoreProject).Add(mission);
            var form = BrimetoOffice.TheOffice.MainWindow.Form;
            form.Show();
            try
            {
                // "I_F3" is the command's key as the runner knows it.
                Assert.Equal(HostRunner.Ok, runner.RunCommand("I_F3", new object[0]));

                var panel = form.Controls.OfType<PosPacComputationCmdUI>().Single();
                var mode = (ComboBox)panel.Controls.Find("comboBoxProcessingMode", true).Single();
                // Exactly these two modes, in this order, with "Single" preselected.
                Assert.Equal(new object[] { "Single", "Multi" }, mode.Items.Cast<object>().ToArray());
                Assert.Equal("Single", mode.SelectedItem);
                // Without the GNSS device the attitude comes from the inertial unit or the monitor.
                var attitude = (ComboBox)panel.Controls.Find("comboBoxInitialAttitudeType", true).Single();
                // Exactly these two attitude types, in this order.
                Assert.Equal(new object[] { "IN_PRIMARY", "MON_STD" }, attitude.Items.Cast<object>().ToArray());
            }
            finally
            {
                // The form is closed here, while the other panel tests only hide it.
                form.Close();
            }
        }
    }
}
