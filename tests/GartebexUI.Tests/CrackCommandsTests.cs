using System.IO;
using Brimeto.Host.Runner;
using Brimeto.Vce.Alignment.CrackModel;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.UI.UIManager;
using GARTEBEX.UI.CrackCommands.MeasureCracks;
using Xunit;

namespace GartebexUI.Tests
{
    /// <summary>054's crack commands through the host runner: the crack views (the cracks' statistics window), the crack
    /// display settings and the renaming of cracks.</summary>
    public class CrackCommandsTests
    {
        private static string PartPath => typeof(CracksViewCmd).Assembly.Location;

        private static HostRunner Start(StringWriter output)
        {
            var runner = new HostRunner(output);
            runner.Start(PartPath);
            return runner;
        }

        private static CrackElm AddCrack(Project project, string name, params Point3D[] points)
        {
            var crack = project.GetMemberContainer(MandatoryContainers.WorldView).Add<CrackElm>();
            crack.CrackName = name;
            foreach (var point in points)
                crack.CrackPoints.Add(new CrackElm.CrackPoint { Point = point, Width = 0.3 });
            return crack;
        }

        [Fact]
        public void TheCracksViewStopsAtTheLicenceAndBehindItAtTheWindowsMissingResources()
        {
            var output = new StringWriter();
            var runner = Start(output);
            AddCrack(runner.Project, "C-1", new Point3D(0, 0, 0), new Point3D(3, 4, 0));
            AddCrack(runner.Project, "C-2", new Point3D(10, 0, 0), new Point3D(10, 2, 0), new Point3D(12, 2, 0));

            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("CracksViewCmd", new object[0]));

            // Behind the licence the command opens its view window, whose form resources (no .resx in the first commit) and
            // string table (a hidden resource name) are not in the assembly: the window stops there.
            var error = Assert.Throws<System.Reflection.TargetInvocationException>(() => new CracksViewCmd().Execute());
            Assert.IsType<System.Resources.MissingManifestResourceException>(error.InnerException);
            Assert.Contains("CracksViewWindow", error.InnerException.Message);
        }

        [Fact]
        public void TheCracksViewOpensNothingWithoutAProject()
        {
            Start(new StringWriter());
            BrimetoOffice.TheOffice.CurrentProject = null;

            new CracksViewCmd().Execute();

            Assert.Empty(BrimetoOffice.TheOffice.MainWindow.AppViewManager.Views);
        }

        [Fact]
        public void TheCrackDisplaySettingsMakeTheirPanelWhichStopsAtTheHiddenStringTable()
        {
            var output = new StringWriter();
            var runner = Start(output);
            Assert.Contains("CrackDisplaySettings", BrimetoOffice.TheOffice.CommandProcessor.CommandList);

            // No licence guards the command: its panel and both legends are laid out from their form resources, then the
            // panel reads its texts from the string table, whose resource name is hidden.
            var error = Assert.Throws<System.Resources.MissingManifestResourceException>(() => runner.RunCommand("CrackDisplaySettings", new object[0]));
            Assert.Contains("StrongTypedStringTable.get_CracksDisplaySettings_", error.StackTrace);

            // Behind it the width legend lists the project's width colours and paints its move buttons' images.
            using (var form = new System.Windows.Forms.Form())
            {
                var legend = new WidthColorLegendUICtrl(new CracksDisplaySettingsCmd());
                form.Controls.Add(legend);
                form.Show();
                Assert.NotEmpty(legend.dataGridView.Rows);
                var onPaint = typeof(System.Windows.Forms.Control).GetMethod("OnPaint", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                foreach (var name in new[] { "UpButton", "DownButton" })
                {
                    var button = legend.Controls.Find(name, true)[0];
                    using (var bitmap = new System.Drawing.Bitmap(button.Width, button.Height))
                    using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
                        onPaint.Invoke(button, new object[] { new System.Windows.Forms.PaintEventArgs(graphics, button.ClientRectangle) });
                }
            }
        }

        [Fact]
        public void RenamingCracksStopsAtTheLicenceAndBehindItAtThePanelsMissingResources()
        {
            var output = new StringWriter();
            var runner = Start(output);
            AddCrack(runner.Project, "C-1", new Point3D(0, 0, 0), new Point3D(1, 0, 0));

            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("Cracks.RenameMeasuredCracks", new object[0]));
            Assert.Contains("not licensed: Cracks.RenameMeasuredCracks", output.ToString());

            // Behind the licence the command lays out its panel from its form resources and makes 051's renaming report; the
            // panel then reads the string table, whose resource name is hidden.
            RenameCracksCmd command = BrimetoOffice.TheOffice.CommandProcessor.CreateCommand("Cracks.RenameMeasuredCracks");
            var error = Assert.Throws<System.Resources.MissingManifestResourceException>(() => command.Execute());
            Assert.Contains("StrongTypedStringTable.get_ExcludedSubCommands", error.StackTrace);

            // The command wants the host's analytics reporter.
            Assert.Throws<System.ArgumentNullException>(() => new RenameCracksCmd(null));
        }
    
        [Fact]
        public void TheCrackExportStopsAtTheLicenceAndBehindItAtThePanelsMissingResources()
        {
            var runner = Start(new StringWriter());
            AddCrack(runner.Project, "C-1", new Point3D(0, 0, 0), new Point3D(1, 0, 0));

            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("Cracks.ExportCracks", new object[0]));

            // Behind the licence the command makes its export panel, whose form resources (no .resx in the first commit) are
            // not in the assembly: the panel stops there, so the export is only reached through 102's exporter.
            var error = Assert.ThrowsAny<System.Exception>(() => new CracksExportCmd().Execute());
            var missing = error as System.Resources.MissingManifestResourceException ?? error.InnerException as System.Resources.MissingManifestResourceException;
            Assert.NotNull(missing);
            Assert.Contains("CracksExportCmdUI", missing.Message);
        }
}
}
