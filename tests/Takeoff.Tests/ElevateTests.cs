using System.Linq;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Geometry;
using Takeoff.Reports;
using Xunit;
using PolySeg = Brimeto.Vce.Geometry.PolySeg.PolySeg;

namespace Takeoff.Tests
{
    /// <summary>Moving a line to one elevation through its graphic transform (089's Elevate.SetElevation, as contour labelling
    /// calls it).</summary>
    public class ElevateTests
    {
        [Fact]
        public void EveryPointOfTheLineTakesTheElevation()
        {
            var line = new Linestring(3);
            line.Append(new PolySeg(new[] { new Point3D(0, 0, 4), new Point3D(10, 0, 7.5), new Point3D(10, 10, -2) }));

            Assert.True(Elevate.SetElevation(line, 12.25));

            Assert.All(line.ComputePolySeg().ToPoint3DArray(), p => Assert.Equal(12.25, p.Z, 9));
            Assert.Equal(new[] { 0.0, 10.0, 10.0 }, line.ComputePolySeg().ToPoint3DArray().Select(p => p.X));
        }

        [Fact]
        public void NothingOrAnEntityWithoutGraphicsIsNotElevated()
        {
            Assert.False(Elevate.SetElevation(null, 5));
            Assert.False(Elevate.SetElevation(new Brimeto.Vce.Core.Components.Layer(4), 5));
        }
    }
}
