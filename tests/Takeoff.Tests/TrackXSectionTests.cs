using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Brimeto.Host.Runner;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.UI.Controls;
using Takeoff.UI;
using Xunit;
using PolySeg = Brimeto.Vce.Geometry.PolySeg.PolySeg;

namespace Takeoff.Tests
{
    /// <summary>027's track cross-section command on the host runner's project.</summary>
    [Collection("Host runner")]
    public class TrackXSectionTests
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());
        private readonly Project project;

        /// <summary>A host command the panel puts on its toolbar (its caption and image).</summary>
        private class HostCommand : Brimeto.Vce.UI.BaseCommands.CommandBase
        {
            private readonly string key;
            public HostCommand(string key) { this.key = key; }
            public override string Key => key;
            public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall => new Brimeto.Sdk.UserInterfaces.RasterBitmap(new System.Drawing.Bitmap(16, 16));
        }

        public TrackXSectionTests()
        {
            runner.Start(typeof(TrackXSection).Assembly.Location);
            project = runner.Project.VceCoreProject;
            // The panel's toolbar looks up "Help", so it is registered before any panel is built.
            Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.Register("Help", () => new HostCommand("Help"));
        }

        private Linestring Line(params double[] xy)
        {
            var line = project.GetMemberContainer(MandatoryContainers.WorldView).Add<Linestring>();
            // xy holds x,y pairs, giving xy.Length / 2 points at z = 0. For example, (0,0,5,1)
            // gives two points. An odd trailing value is dropped.
            line.Append(new PolySeg(Enumerable.Range(0, xy.Length / 2).Select(i => new Point3D(xy[2 * i], xy[2 * i + 1], 0))), null, false, true);
            return line;
        }

        private static T Field<T>(TrackXSectionUI panel, string name)
            => (T)typeof(TrackXSectionUI).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);

        private static void Call(TrackXSectionUI panel, string method, params object[] args)
            => typeof(TrackXSectionUI).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, args);

        [Fact]
        public void TheRunnerStopsTrackXSectionAtItsLicence()
        {
            // The key comes from the command itself, so renaming the key cannot break this test.
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand(new TrackXSection().Key, new object[0]));
        }

        // Behind the licence: two lines that meet end to end in x become one cross-section line.
        [Fact]
        public void LinesEndToEndBecomeOneCrossSection()
        {
            var left = Line(0, 0, 5, 1);
            var right = Line(5, 1, 10, 0);
            using (var panel = new TrackXSectionUI(new TrackXSection()))
            {
                // Settings are loaded before OK, as the panel does when it opens.
                Call(panel, "LoadSettings");
                // The lines are chosen by serial number, in the order given.
                Field<MemberSelection>(panel, "featureSelectionControl1").SetSelection(project, new[] { left.SerialNumber, right.SerialNumber });
                Call(panel, "okButton_Click", panel, EventArgs.Empty);
            }
            // The cross-section is the one linestring in the world view that is neither input.
            var section = Assert.Single(project.GetMemberContainer(MandatoryContainers.WorldView).OfType<Linestring>(), l => l != left && l != right);
            // (5,1) ends one line and starts the next, so points are deduplicated and sorted
            // before the compare.
            Assert.Equal(new[] { (0.0, 0.0), (5.0, 1.0), (10.0, 0.0) }, section.Points.Select(p => (p.X, p.Y)).Distinct().OrderBy(p => p));
        }

        // With no lines picked the panel marks the selection and makes nothing.
        [Fact]
        public void NoLinesPickedIsRefused()
        {
            using (var panel = new TrackXSectionUI(new TrackXSection()))
            {
                Call(panel, "LoadSettings");
                Call(panel, "okButton_Click", panel, EventArgs.Empty);
                // The error sits on the selection control.
                Assert.NotEqual(string.Empty, Field<StatusProvider>(panel, "sProvider").GetError(Field<MemberSelection>(panel, "featureSelectionControl1")));
            }
            // The world view holds no linestring at all, so nothing was made.
            Assert.Empty(project.GetMemberContainer(MandatoryContainers.WorldView).OfType<Linestring>());
        }
    }
}
