using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Brimeto.Vce.UI.Controls;
using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Takeoff.UI;
using Xunit;
using PolySeg = Brimeto.Vce.Geometry.PolySeg.PolySeg;

namespace Takeoff.Tests
{
    /// <summary>027's elevate lines: the command on the host runner, and its elevation setter (UI.Takeoff.Elevate).</summary>
    [Collection("Host runner")]
    public class ElevateLinesTests
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());

        public ElevateLinesTests()
        {
            runner.Start(typeof(ElevateLines).Assembly.Location);
        }

        /// <summary>The host's map info command the panel puts on its toolbar (it takes its caption and icon).</summary>
        private class MapInfoCommand : Brimeto.Vce.UI.BaseCommands.CommandBase
        {
            public override string Key => "CmdMapInfo";
            public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall => new Brimeto.Sdk.UserInterfaces.RasterBitmap(new System.Drawing.Bitmap(16, 16));
        }

        private static T Field<T>(Control panel, string name)
            => (T)panel.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);

        [Fact]
        public void TheRunnerStopsElevateLinesAtItsLicence()
        {
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("ELEVATE_LINES", new object[0]));
        }

        // Behind the licence: OK with no points chosen to elevate from marks the points selection and elevates nothing.
        [Fact]
        public void ElevatingByPointsWithNothingChosenAsksForAMember()
        {
            Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.Register("CmdMapInfo", () => new MapInfoCommand());
            using (var panel = new ElevateLinesUI(new ElevateLines()))
            {
                Field<RadioButton>(panel, "pointsRadioButton").Checked = true;
                Field<DistanceEdit>(panel, "searchDistanceEdit").SetDistance(5, runner.Project.VceCoreProject);
                panel.GetType().GetMethod("Ok_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { panel, EventArgs.Empty });

                var status = Field<StatusProvider>(panel, "statusProvider");
                Assert.Contains("SelectAtLeastOneMember", status.GetError(Field<MemberSelection>(panel, "proximitiesSelection")));
            }
        }

        // Behind the licence: a CAD polyline drawn in a plane seen from below becomes a line string in the world's plane.
        [Fact]
        public void APolylineSeenFromBelowBecomesAWorldLinestring()
        {
            var project = runner.Project.VceCoreProject;
            var polyline = project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.WorldView).Add<PolyLine>();
            polyline.Normal = new Vector3D(0, 0, -1);
            polyline.AddNode(new PolyLine.PolyLineNode { X = 2 });
            polyline.AddNode(new PolyLine.PolyLineNode { X = 8 });
            Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.Register("CmdMapInfo", () => new MapInfoCommand());
            using (var panel = new ElevateLinesUI(new ElevateLines()))
            {
                var line = (Linestring)panel.GetType().GetMethod("addLinestringFromPolyseg", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(panel, new object[] { polyline.SerialNumber, project });

                Assert.Equal(1, line.Normal.Z);
                Assert.Equal(new[] { -2.0, -8.0 }, line.ComputePolySeg().ToPoint3DArray().Select(p => p.X));
            }
        }

        // Behind the licence: a plan line string gets one vertical element, so each of its points takes the elevation.
        [Fact]
        public void APlanLinestringIsElevatedToTheValue()
        {
            var line = new Linestring(3);
            line.Append(new PolySeg(new[] { new Point3D(0, 0), new Point3D(10, 0), new Point3D(10, 10) }));

            Assert.True(global::UI.Takeoff.Elevate.CanElevate(line));
            Assert.True(global::UI.Takeoff.Elevate.SetElevation(line, 12.25));

            Assert.All(line.ComputePolySeg().ToPoint3DArray(), p => Assert.Equal(12.25, p.Z, 9));
        }

        // A 3-D polyline may be elevated only where each vertex is within 1.0 of the one before it.
        [Fact]
        public void A3DPolylineThatStepsMoreThanOneIsNotElevatable()
        {
            var gentle = new Poly3D(4);
            gentle.Vertices.AddRange(new[] { new Point3D(0, 0, 10), new Point3D(1, 0, 10.8), new Point3D(2, 0, 11.6) });
            var steep = new Poly3D(5);
            steep.Vertices.AddRange(new[] { new Point3D(0, 0, 10), new Point3D(1, 0, 11.5) });

            Assert.True(global::UI.Takeoff.Elevate.CanElevate(gentle));
            Assert.False(global::UI.Takeoff.Elevate.CanElevate(steep));
            Assert.True(global::UI.Takeoff.Elevate.SetElevation(steep, 3));
            Assert.All(steep.Vertices, p => Assert.Equal(3, p.Z));
        }
    }
}
