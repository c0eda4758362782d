using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.MobileMappingCommands;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>083's calibration export through the host runner.</summary>
    public class MobileMappingCalibrationExportTests
    {
        // The export needs the calibration check licence; the host stand-in grants none.
        [Fact]
        public void ExportingACalibrationStopsAtTheLicence()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(ExportCalibrationCmd).Assembly.Location);
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("ExportCalibrationCmd", new object[0]));
        }

        // Behind the licence: a mission whose data source folder holds no calibration asks for one; cancelled, the export
        // says it could not locate the default calibration.
        [Fact]
        public void WithoutADefaultCalibrationTheExportStops()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(ExportCalibrationCmd).Assembly.Location);
            var container = MobileMappingContainer.GetUniqueInstance(runner.Project.VceCoreProject);
            var mission = container.Add<MobileMappingMission>();
            mission.Name = "M1";
            container.OriginalDataSources["M1"] = Path.Combine(Path.GetTempPath(), "m1.mxdb");
            GlobalSelection.SelectedMembers(runner.Project.VceCoreProject).Add(mission);
            var cancel = new Timer { Interval = 300 };
            cancel.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    form.DialogResult = DialogResult.Cancel;
            };
            cancel.Start();
            try
            {
                new ExportCalibrationCmd().Execute();
            }
            finally
            {
                cancel.Dispose();
                GlobalSelection.SelectedMembers(runner.Project.VceCoreProject).Clear();
            }
            Assert.Equal(StrongTable.ExportCalibration_CouldNotLocateDefaultCalibration, VceMessageBox.LastMessage);
        }
    }
}
