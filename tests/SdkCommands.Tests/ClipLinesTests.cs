using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.UI.Commands.CommandLine;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Xunit;
using PolySeg = Brimeto.Vce.Geometry.PolySeg.PolySeg;

namespace SdkCommands.Tests
{
    // 094's clipper: (0,0)-(10,0) clipped by the square (5,-5)-(15,5), its inside removed, leaves (0,0)-(5,0).
    public class ClipLinesTests
    {
        private readonly Project project = new Project();

        private Linestring Line(params Point3D[] points)
        {
            var line = project.GetMemberContainer(MandatoryContainers.WorldView).Add<Linestring>();
            line.Append(new PolySeg(points), null, false, true);
            return line;
        }

        [Fact]
        public void Clip()
        {
            // This is a closed square, with the first point repeated at the end.
            var square = Line(new Point3D(5, -5, 0), new Point3D(15, -5, 0), new Point3D(15, 5, 0), new Point3D(5, 5, 0), new Point3D(5, -5, 0));
            var line = Line(new Point3D(0, 0, 0), new Point3D(10, 0, 0));
            // The count message fails to format on the stand-in (the string table holds no texts), after the clipping.
            Assert.Throws<ArgumentNullException>(() => ClipLines.Clip(project, new List<ISnapIn> { square }, new List<ISnapIn> { line }, ClipLines.ClipMethod.Inside, m => { }));
            // The state is read after the throw, because the clipping is already done by then.
            var lines = project.GetMemberContainer(MandatoryContainers.WorldView).OfType<Linestring>().Where(l => l != square).ToList();
            Assert.Single(lines);
            // The cut falls on the square's edge at x = 5. Rounding to 9 places keeps
            // floating-point noise out of the comparison.
            Assert.Equal(new[] { (0.0, 0.0), (5.0, 0.0) }, lines[0].Points.Select(p => (Math.Round(p.X, 9), Math.Round(p.Y, 9))));
        }
    
        [Fact]
        public void OpenBoundaryClipsNothing()
        {
            // Two points make an open boundary, so the line stays whole at (0,0)-(10,0).
            var open = Line(new Point3D(5, -5, 0), new Point3D(5, 5, 0));
            var line = Line(new Point3D(0, 0, 0), new Point3D(10, 0, 0));
            // The same exception is still thrown when nothing is clipped.
            Assert.Throws<ArgumentNullException>(() => ClipLines.Clip(project, new List<ISnapIn> { open }, new List<ISnapIn> { line }, ClipLines.ClipMethod.Inside, m => { }));
            var lines = project.GetMemberContainer(MandatoryContainers.WorldView).OfType<Linestring>().Where(l => l != open).ToList();
            Assert.Equal(new[] { (0.0, 0.0), (10.0, 0.0) }, Assert.Single(lines).Points.Select(p => (p.X, p.Y)));
        }
    }
}
