using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Brimeto.Host.Runner;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Controls;
using Takeoff.UI;
using Xunit;
using PolySeg = Brimeto.Vce.Geometry.PolySeg.PolySeg;

namespace Takeoff.Tests
{
    /// <summary>027's clip-lines command: the line (0,0)-(10,0) and the square (5,-5)-(15,5) in the runner's project.</summary>
    [Collection("Host runner")]
    public class ClipLinesTests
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

        public ClipLinesTests()
        {
            runner.Start(typeof(ClipLines).Assembly.Location);
            project = runner.Project.VceCoreProject;
            foreach (var key in new[] { "WIPEDOWN", "HIGHLIGHT_HYDRAULICS", "HIGHLIGHT_BOTH", "REVERSE_ADDITION" })
                Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.Register(key, () => new HostCommand(key));
        }

        private Linestring Line(params double[] xy)
        {
            var line = project.GetMemberContainer(MandatoryContainers.WorldView).Add<Linestring>();
            // Takes x,y pairs at z = 0. For example, Line(0, 0, 10, 0) gives (0,0,0)-(10,0,0). A
            // trailing odd value is dropped because xy.Length / 2 rounds down.
            line.Append(new PolySeg(Enumerable.Range(0, xy.Length / 2).Select(i => new Point3D(xy[2 * i], xy[2 * i + 1], 0))), null, false, true);
            return line;
        }

        /// <summary>
        /// The square is closed by repeating its first point: five points, with corners (5,-5) and
        /// (15,5).
        /// </summary>
        private Linestring Square() => Line(5, -5, 15, -5, 15, 5, 5, 5, 5, -5);

        /// <summary>
        /// Every other linestring in the world view, as x,y pairs rounded to 9 places so tiny
        /// clipping noise can't break equality. They are ordered by first x so the result is
        /// deterministic.
        /// </summary>
        private IEnumerable<(double, double)[]> LinesBut(Linestring boundary)
            => project.GetMemberContainer(MandatoryContainers.WorldView).OfType<Linestring>().Where(l => l != boundary)
                .Select(l => l.Points.Select(p => (Math.Round(p.X, 9), Math.Round(p.Y, 9))).ToArray()).OrderBy(p => p[0].Item1);

        [Fact]
        public void TheRunnerStopsClipLinesAtItsLicence()
        {
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("ClipLines", new object[0]));
        }

        // Behind the licence: cut outside keeps the line's part inside the square and reports the count.
        [Fact]
        public void CutOutsideKeepsThePartInsideTheBoundary()
        {
            var square = Square();
            var line = Line(0, 0, 10, 0);
            string result = null;
            // Clip reports its outcome through the callback; the final text carries the count.
            Assert.True(ClipLines.Clip(project, new List<ISnapIn> { square }, new List<ISnapIn> { line }, ClipLines.ClipMethod.CutOutside, m => result = m));
            // The line crosses the square's edge at x = 5, so only (5,0)-(10,0) is left. There is
            // a single line, so the uncut original doesn't remain alongside it.
            Assert.Equal(new[] { (5.0, 0.0), (10.0, 0.0) }, Assert.Single(LinesBut(square)));
            Assert.EndsWith(": 1 / 1", result);
        }

        // The panel refuses to cut with clipping lines none of which is closed: the line stays whole.
        [Fact]
        public void ThePanelRefusesToCutWithoutAClosedClippingLine()
        {
            // This cutter crosses the line at x = 5 but is open.
            var cutter = Line(5, -5, 5, 5);
            var line = Line(0, 0, 10, 0);
            using (var panel = new ClipLinesUI(new ClipLines()))
            {
                T Field<T>(string name) => (T)typeof(ClipLinesUI).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
                Field<System.Windows.Forms.RadioButton>("m_OptCutInside").Checked = true;
                var clipping = Field<MemberSelection>("m_ClippingPolysegs");
                // Both picks hold only open lines, so no clipping line is closed.
                clipping.SetSelection(project, new[] { cutter.SerialNumber, line.SerialNumber });
                Field<MemberSelection>("m_ClipTo").SetSelection(project, new[] { cutter.SerialNumber, line.SerialNumber });
                typeof(ClipLinesUI).GetMethod("Ok_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { panel, EventArgs.Empty });
                // The refusal is reported on the clipping selection.
                Assert.NotEqual(string.Empty, Field<StatusProvider>("m_MainWindowErrorProvider").GetError(clipping));
            }
            // The line is still whole and no piece was added.
            Assert.Equal(new[] { new[] { (0.0, 0.0), (10.0, 0.0) } }, LinesBut(cutter));
        }
    }
}
