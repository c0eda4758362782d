using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.UI.Commands.Calculators;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Xunit;
using PolySeg = Brimeto.Vce.Geometry.PolySeg.PolySeg;

namespace SdkCommands.Tests
{
    // 094's fillet and chamfer calculators on two line strings that meet square at the origin: one along +X, one along +Y, 100 long.
    public class FilletChamferTests
    {
        private readonly Project project = new Project();

        private Linestring Line(params Point3D[] points)
        {
            var line = project.GetMemberContainer(MandatoryContainers.WorldView).Add<Linestring>();
            line.Append(new PolySeg(points), null, false, true);
            return line;
        }

        private static void AssertAt(double x, double y, Point3D point)
        {
            Assert.Equal(x, point.X, 9);
            Assert.Equal(y, point.Y, 9);
        }

        [Fact]
        public void FilletOfTwoSquareLinesTouchesEachAtTheRadiusFromTheCorner()
        {
            var alongX = Line(new Point3D(0, 0, 0), new Point3D(100, 0, 0));
            var alongY = Line(new Point3D(0, 0, 0), new Point3D(0, 100, 0));

            var fillet = FilletCalculator.ComputeFilletingArc(
                new FilletCalculator.FilletingArcData(alongX, alongY, new Point3D(50, 0, 0), new Point3D(0, 50, 0), 10, false));

            AssertAt(10, 0, fillet.StartPoint);
            AssertAt(0, 10, fillet.EndPoint);
            AssertAt(10, 10, fillet.CenterPoint);
            AssertAt(0, 0, fillet.CrossPoint);
            Assert.Equal(Side.Right, fillet.Side);
            // The range asserted is (0, 100), and 100 is also each line's length here.
            Assert.Equal((0.0, 100.0), FilletCalculator.ComputeMinMaxRadius(alongX, alongY, new Point3D(50, 0, 0), new Point3D(0, 50, 0)));
        }

        [Fact]
        public void FilletOfALineAndAnArcTouchesTheArcOnTheLineFromItsCentreToTheFilletCentre()
        {
            // The circle of the arc: centre (50, 35), radius 20. A fillet of radius 10 has its centre 10 above the line and 30 from
            // that centre: x = 50 - sqrt(30^2 - 25^2) on the first pick's side.
            var alongX = Line(new Point3D(0, 0, 0), new Point3D(100, 0, 0));
            var arcLine = project.GetMemberContainer(MandatoryContainers.WorldView).Add<Linestring>();
            var arc = new PolySeg();
            arc.Add(new Brimeto.Vce.Geometry.PolySeg.Segment.Arc(new Point3D(30, 35, 0), new Point3D(50, 35, 0), new Point3D(70, 35, 0), Side.Left));
            arcLine.Append(arc, null, false, true);

            var fillet = FilletCalculator.ComputeFilletingArc(
                new FilletCalculator.FilletingArcData(alongX, arcLine, new Point3D(20, 0, 0), new Point3D(50, 15, 0), 10, false));

            // The fillet centre is 20 + 10 = 30 from the arc's centre and 35 - 10 = 25 below it.
            // That gives 30^2 - 25^2 = 275, so x = 50 - sqrt(275), about 33.42.
            double x = 50 - Math.Sqrt(275);
            AssertAt(x, 10, fillet.CenterPoint);
            AssertAt(x, 0, fillet.StartPoint);
            // The touch point on the arc lies 20/30 of the way from the arc's centre to the fillet
            // centre, about (38.94, 18.33).
            AssertAt(50 + (x - 50) * 20 / 30, 35 - 25.0 * 20 / 30, fillet.EndPoint);
        }

        [Fact]
        public void FilletWithTrimmingLeavesOneLineThatRunsRoundTheArc()
        {
            var alongX = Line(new Point3D(0, 0, 0), new Point3D(100, 0, 0));
            var alongY = Line(new Point3D(0, 0, 0), new Point3D(0, 100, 0));
            var container = project.GetMemberContainer(MandatoryContainers.WorldView);

            // true asks for trimming; serial is the number of the single line left.
            FilletCalculator.DoVerb(project, container,
                new FilletCalculator.FilletingArcData(alongX, alongY, new Point3D(50, 0, 0), new Point3D(0, 50, 0), 10, false), true, out uint serial);

            var joined = Assert.Single(container.OfType<Linestring>());
            Assert.Equal(serial, joined.SerialNumber);
            var line = joined.ComputePolySeg();
            // The joined line runs from alongX's far end (100,0) to (10,0), round the arc to
            // (0,10), then on to (0,100).
            Assert.Equal(new[] { new Point3D(100, 0, 0), new Point3D(10, 0, 0), new Point3D(0, 10, 0), new Point3D(0, 100, 0) }, line.ToPoint3DArray());
            // 90 + 90 plus a quarter circle of radius 10 (5 * pi, about 15.71) gives about 195.71.
            Assert.Equal(90 + 90 + Math.PI / 2 * 10, line.Length(), 9);
        }

        [Fact]
        public void AFilletRadiusThatIsNotANumberIsRefused()
        {
            var alongX = Line(new Point3D(0, 0, 0), new Point3D(100, 0, 0));
            var alongY = Line(new Point3D(0, 0, 0), new Point3D(0, 100, 0));
            var errors = new List<FilletChamferCommonCalculator.ValidationArgs>();

            bool valid = FilletCalculator.Validate(project, errors.Add,
                new FilletCalculator.FilletingArcData(alongX, alongY, new Point3D(50, 0, 0), new Point3D(0, 50, 0), double.NaN, false));

            Assert.False(valid);
            // A NaN radius gives exactly one error, of kind Error.
            Assert.Equal(FilletChamferCommonCalculator.ErrorType.Error, Assert.Single(errors).ErrorType);
        }

        [Fact]
        public void ChamferOfTwoSquareLinesCutsEachAtTheDistanceFromTheCorner()
        {
            var alongX = Line(new Point3D(0, 0, 0), new Point3D(100, 0, 0));
            var alongY = Line(new Point3D(0, 0, 0), new Point3D(0, 100, 0));

            var chamfer = ChamferCalculator.ComputeChamferingLine(new ChamferCalculator.ChamferLineData(alongX, alongY,
                new Point3D(50, 0, 0), new Point3D(0, 50, 0), ChamferCalculator.ChamferMode.OneDistance, 10, 0, 0, false));

            AssertAt(10, 0, chamfer.StartPoint);
            AssertAt(0, 10, chamfer.EndPoint);
            AssertAt(0, 0, chamfer.CrossPoint);
        }

        [Fact]
        public void FilletRadiusRangeIsTheSameWithTheArcPickedFirst()
        {
            var alongX = Line(new Point3D(0, 0, 0), new Point3D(100, 0, 0));
            var arcLine = project.GetMemberContainer(MandatoryContainers.WorldView).Add<Linestring>();
            var arc = new PolySeg();
            arc.Add(new Brimeto.Vce.Geometry.PolySeg.Segment.Arc(new Point3D(30, 35, 0), new Point3D(50, 35, 0), new Point3D(70, 35, 0), Side.Left));
            arcLine.Append(arc, null, false, true);

            var lineFirst = FilletCalculator.ComputeMinMaxRadius(alongX, arcLine, new Point3D(20, 0, 0), new Point3D(50, 15, 0));
            // The lines and their picks are swapped together. The range must not become NaN and
            // must match the line-first order.
            var arcFirst = FilletCalculator.ComputeMinMaxRadius(arcLine, alongX, new Point3D(50, 15, 0), new Point3D(20, 0, 0));

            Assert.False(double.IsNaN(arcFirst.maxRadius));
            Assert.Equal(lineFirst, arcFirst);
        }

        [Fact]
        public void AChamferDistanceThatIsNotANumberIsRefused()
        {
            var alongX = Line(new Point3D(0, 0, 0), new Point3D(100, 0, 0));
            var alongY = Line(new Point3D(0, 0, 0), new Point3D(0, 100, 0));
            var errors = new List<FilletChamferCommonCalculator.ValidationArgs>();

            // Chamfer's Validate returns true when it found an error, the opposite sense of the
            // fillet's Validate above.
            bool hasError = ChamferCalculator.Validate(project, errors.Add, new ChamferCalculator.ChamferLineData(alongX, alongY,
                new Point3D(50, 0, 0), new Point3D(0, 50, 0), ChamferCalculator.ChamferMode.OneDistance, double.NaN, 0, 0, false));

            Assert.True(hasError);
            // A NaN chamfer distance gives InvalidDistance, where the fillet's NaN radius gives
            // Error.
            Assert.Equal(FilletChamferCommonCalculator.ErrorType.InvalidDistance, Assert.Single(errors).ErrorType);
        }
    }
}
