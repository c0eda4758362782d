using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.DiskIO;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Controls;
using GARTEBEX.UI.Commands;
using GARTEBEX.UI.Reports;
using Xunit;

namespace GartebexUI.Tests
{
    /// <summary>084's finished-pavement command and panel. The panel's load, its messages and 037's report constructor read
    /// hidden string tables, so the panel is made for the runner's project and its settings are handed to a report made
    /// without its constructor (the hand-over stops where it reads the inspection kinds' texts). Its edits' limits are hidden
    /// numbers too (placeholders give 4 for each), so 4 is the one value they take.</summary>
    public class FinishedPavementPanelTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        [Fact]
        public void TheFinishedPavementCommandStopsAtTheLicence()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(CommandBaseJapan).Assembly.Location);
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("ZALBEBEX_FinishedPavementReportCommandKey", new object[0]));
        }

        private static FinishedPavementReportCmdUI Panel()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(CommandBaseJapan).Assembly.Location);
            var panel = new FinishedPavementReportCmdUI(new FinishedPavementReportCmd());
            typeof(FinishedPavementReportCmdUI).GetField("project", Private).SetValue(panel, runner.Project.VceCoreProject);
            return panel;
        }

        private static T Control<T>(FinishedPavementReportCmdUI panel, string name) where T : Control
            => (T)typeof(FinishedPavementReportCmdUI).GetField(name, Private).GetValue(panel);

        private static FinishedPavementReport Report()
        {
            var report = (FinishedPavementReport)FormatterServices.GetUninitializedObject(typeof(FinishedPavementReport));
            typeof(FinishedPavementReport).GetField("graphics_list", Private).SetValue(report, new List<IRepresentGraphically>());
            return report;
        }

        private static void Apply(FinishedPavementReportCmdUI panel, FinishedPavementReport report)
            => typeof(FinishedPavementReportCmdUI).GetMethod("ApplySettingsToReport", Private).Invoke(panel, new object[] { report });

        [Fact]
        public void ThePanelHandsItsToleranceSettingAndMethodToTheReport()
        {
            var panel = Panel();
            Control<NumericEdit>(panel, "numericEditGridSize").Value = 4;         // the grid size

            // No tolerance setting chosen: the report is left as it was.
            var untouched = Report();
            Apply(panel, untouched);
            Assert.Null(typeof(FinishedPavementReport).GetField("tolerance_setting", Private).GetValue(untouched));
            Assert.Equal(0.0, untouched.GridSize);

            // With one: the setting and the method (the made product, the default) are handed over; the inspection kind
            // that follows is told by its texts, which are in the hidden table.
            var setting = new FinishedPavementReport.PavementToleranceSetting { Name = "Surface course", MaximumTolerance = 10, MinimumTolerance = -7 };
            var tolerances = Control<ComboBox>(panel, "comboBoxToleranceSetting");
            tolerances.Items.Add(setting);
            tolerances.SelectedIndex = 0;
            var report = Report();
            var stop = Assert.Throws<TargetInvocationException>(() => Apply(panel, report));
            Assert.IsType<MissingManifestResourceException>(stop.InnerException);
            Assert.Same(setting, typeof(FinishedPavementReport).GetField("tolerance_setting", Private).GetValue(report));
            Assert.Equal(FinishedPavementReport.CalculationMethodType.EditProduct, report.CalculationMethod);
        }

        [Fact]
        public void AGridSizeOutsideTheEditsLimitsIsCaught()
        {
            var panel = Panel();
            var gridSize = Control<NumericEdit>(panel, "numericEditGridSize");
            gridSize.Value = 4;
            Assert.Equal(string.Empty, gridSize.StatusMessage);
            // A size outside the limits reads as no number: the check goes for its message, which is in the hidden table.
            var stop = Assert.Throws<TargetInvocationException>(() => gridSize.Value = 0);
            Assert.IsType<MissingManifestResourceException>(stop.InnerException);
        }

        [Fact]
        public void ToleranceSettingsAreKeptInTheirFileAndAFileOfAnotherKindGivesNone()
        {
            var path = Path.Combine(SearchPath.UserAppDataPath, "FinishedPavementReportSettings.fprsettings");
            var kept = File.Exists(path) ? File.ReadAllBytes(path) : null;
            var other = Path.GetTempFileName();
            try
            {
                var setting = new FinishedPavementReport.PavementToleranceSetting { Name = "Base course", ConstructionName = "Asphalt", MaximumTolerance = 20, MinimumTolerance = -15, MinRequiredDataCount = 3 };
                FinishedPavementReportSettings.SerializeSettings(new[] { setting });

                var back = Assert.Single(FinishedPavementReportSettings.DeserializeSettings());
                Assert.Equal("Base course", back.Name);
                Assert.Equal("Asphalt", back.ConstructionName);
                Assert.Equal(20, back.MaximumTolerance);
                Assert.Equal(-15, back.MinimumTolerance);
                Assert.Equal(3, back.MinRequiredDataCount);

                File.WriteAllText(other, "<Report><Setting Name=\"Base course\" /></Report>");
                Assert.Empty(FinishedPavementReportSettings.DeserializeSettings(other));
            }
            finally
            {
                File.Delete(other);
                if (kept != null) File.WriteAllBytes(path, kept); else File.Delete(path);
            }
        }
    }
}
