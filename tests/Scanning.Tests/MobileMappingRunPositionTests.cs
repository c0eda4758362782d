using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands;
using Brimeto.Vce.UI.UIManager;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>083's go-to-run-position command through the host runner: a pick in a plan view finds the nearest trajectory position.</summary>
    public class MobileMappingRunPositionTests
    {
        private class Click : IMouseEventArgsAdapter
        {
            public Click(int x, int y) { X = x; Y = y; }
            public eMouseButtons Button => default(eMouseButtons);
            public int Clicks => 1;
            public int X { get; }
            public int Y { get; }
            public int Delta => 0;
            public System.Drawing.Point Location => new System.Drawing.Point(X, Y);
        }

        /// <summary>
        /// Builds one mission whose only trajectory runs along X with vertices at Z 5, 6 and 7,
        /// runs the command, then sends one pick to a plan view. Returns the command's panel.
        /// </summary>
        private static Control StartPicking(int x, int y)
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(GotoRunPositionCmd).Assembly.Location);
            var mission = MobileMappingContainer.GetUniqueInstance(runner.Project.VceCoreProject).Add<MobileMappingMission>();
            var run = mission.Add<MobileMappingRun2>();
            run.ActiveTrajectoryVersion = mission.Add<TrajectoryVersion>();
            run.ActiveTrajectoryVersion.LineGeometry = new Brimeto.Vce.Geometry.PolySeg.PolySeg(new[] { new Point3D(0, 0, 5), new Point3D(10, 0, 6), new Point3D(20, 0, 7) });
            Assert.Equal(HostRunner.Ok, runner.RunCommand("GotoRunPositionCmd", new object[0]));
            // Single fails if the command added no panel to the main form, or more than one.
            var panel = BrimetoOffice.TheOffice.MainWindow.Form.Controls.OfType<GotoRunPositionCmdUI>().Single();
            GestureDispatcher.OnMouseDown(new HoopsPlanView(), new Click(x, y));
            return panel;
        }

        [Fact]
        public void APickShowsTheNearestTrajectoryPosition()
        {
            // The pick (12, 3) is about 3.6 from vertex (10, 0) and about 8.5 from (20, 0). The
            // expected X 10 and Z 6 are that vertex, not the foot on the segment (X 12, Z 6.2).
            var panel = StartPicking(12, 3);
            Assert.Equal(10.0, double.Parse(panel.Controls["txtX"].Text));
            Assert.Equal(6.0, double.Parse(panel.Controls["txtZ"].Text));
        }

        // A pick farther than the tolerance from every trajectory position finds none.
        [Fact]
        public void APickFarFromTheTrajectoriesFindsNoPosition()
        {
            // (100, 100) lies about 120 or more from every vertex, so the fields stay empty.
            var panel = StartPicking(100, 100);
            Assert.Equal(string.Empty, panel.Controls["txtY"].Text);
        }
    }
}
