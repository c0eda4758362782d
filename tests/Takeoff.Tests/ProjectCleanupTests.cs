using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Takeoff.UI;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>027's project cleanup on the host runner's project, filled with CAD lines.</summary>
    [Collection("Host runner")]
    public class ProjectCleanupTests
    {
        /// <summary>
        /// xUnit builds the class anew for each test, so every test gets its own runner and
        /// project. The "Host runner" collection keeps these classes from running in parallel with
        /// each other.
        /// </summary>
        private readonly HostRunner runner = new HostRunner(new StringWriter());
        private readonly WorldView world;

        public ProjectCleanupTests()
        {
            runner.Start(typeof(ProjectCleanup).Assembly.Location);
            world = (WorldView)runner.Project.VceCoreProject.GetMemberContainer(MandatoryContainers.WorldView);
        }

        /// <summary>The command with an icon (the host's icon library is not here).</summary>
        private sealed class ProjectCleanupWithIcon : ProjectCleanup
        {
            /// <summary>
            /// The dialog takes the command's small image. Overriding it with a blank 16×16 bitmap
            /// keeps the dialog away from the host's icon library.
            /// </summary>
            public override IRasterBitmap ImageSmall => new RasterBitmap(new System.Drawing.Bitmap(16, 16));
        }

        private Line Line(double x0, double y0, double x1, double y1, double z = 0)
        {
            var line = world.Add<Line>();
            line.StartPoint = new Point3D(x0, y0, z);
            line.EndPoint = new Point3D(x1, y1, z);
            return line;
        }

        /// <summary>
        /// The handlers are private and are invoked as a WinForms event would invoke them, with the
        /// dialog as sender. A renamed handler makes GetMethod return null, so the test fails with
        /// a NullReferenceException.
        /// </summary>
        private static object Call(Form dialog, string method)
            => dialog.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { dialog, EventArgs.Empty });

        private static T Field<T>(Form dialog, string name)
            => (T)dialog.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);

        [Fact]
        public void TheRunnerStopsProjectCleanupAtItsLicence()
        {
            // Run through the runner, the command stops at its licence. The tests below build the
            // dialog directly, which gets past that check.
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("ProjectLifecycle.PrepareData.ProjectCleanup", new object[0]));
        }

        // Behind the licence: the dialog with its default options on the whole project.
        [Fact]
        public void CleanupRemovesZeroLengthAndDuplicateLinesAndJoinsTheLinesThatMeet()
        {
            Line(5, 5, 5, 5);                       // zero length
            Line(0, 0, 10, 0);
            Line(10, 0, 0, 0);                      // the same line drawn backwards
            Line(10, 0, 10, 10);                    // meets the first at (10,0)
            var alone = Line(50, 50, 60, 50, 30000); // above the default elevation range: flattened

            using (var dialog = new ProjectCleanupDlg(new ProjectCleanupWithIcon()))
            {
                // Load runs first, as showing the form would, so the options hold their defaults
                // before OK reads them.
                Call(dialog, "ProjectCleanupDlg_Load");
                Call(dialog, "btnOK_Click");
            }

            // The two copies of (0,0)-(10,0) become one line, which joins (10,0)-(10,10) into a
            // single polyline of three nodes. Node order is not asserted, so both sides are
            // sorted.
            var polyline = Assert.Single(world.OfType<PolyLine>());
            Assert.Equal(new[] { (0.0, 0.0), (10.0, 0.0), (10.0, 10.0) }.OrderBy(p => p),
                polyline.Nodes.Select(n => (n.X, n.Y)).OrderBy(p => p));
            // The flattened line touches no other line, so it stays the same Line object.
            Assert.Equal(new[] { alone }, world.OfType<Line>());
            Assert.Equal(0.0, alone.StartPoint.Z);
        }

        // Cleaning only the selected objects with nothing selected is refused: nothing changes.
        [Fact]
        public void CleaningTheSelectionWithNothingSelectedChangesNothing()
        {
            Line(5, 5, 5, 5);

            using (var dialog = new ProjectCleanupDlg(new ProjectCleanupWithIcon()))
            {
                Call(dialog, "ProjectCleanupDlg_Load");
                Field<RadioButton>(dialog, "rbCleanOnlySelectedObjects").Checked = true;
                Call(dialog, "btnOK_Click");
            }

            // The zero-length line, which the cleanup would remove, is still there.
            Assert.Single(world.OfType<Line>());
        }
    }
}
