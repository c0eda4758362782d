using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Takeoff.Reports;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>The region volume of 089 (what 027's compute-region-volume command shows): cut and fill of a cut/fill map
    /// inside a drawn boundary.</summary>
    public class ComputeUserVolumeTests
    {
        /// <summary>A cut/fill map over the square (0,0)-(10,10) whose depth is x - 5: fill west of x = 5, cut east of it.</summary>
        private static Model3D TiltedMap()
        {
            var map = new Model3D(1);
            map.Vertices.Add(new Point3D(0, 0, -5));
            map.Vertices.Add(new Point3D(10, 0, 5));
            map.Vertices.Add(new Point3D(10, 10, 5));
            map.Vertices.Add(new Point3D(0, 10, -5));
            map.Triangles.Add(new[] { 0, 1, 2 });
            map.Triangles.Add(new[] { 0, 2, 3 });
            return map;
        }

        private static Linestring Boundary(double x0, double y0, double x1, double y1)
        {
            var line = new Linestring(2);
            line.Append(new PolySeg(new[]
            {
                new Point3D(x0, y0, 0), new Point3D(x1, y0, 0), new Point3D(x1, y1, 0), new Point3D(x0, y1, 0), new Point3D(x0, y0, 0),
            }));
            return line;
        }

        [Fact]
        public void CutAndFillInsideTheBoundaryAreTheDepthsIntegratedOverIt()
        {
            var volume = new ComputeUserVolume(0.01, TiltedMap());

            var results = volume.ComputeVolume(Boundary(0, 0, 10, 10));

            // Cut: the integral of (x - 5) for x from 5 to 10, times 10 wide = 12.5 * 10; fill the same on the west half.
            Assert.Equal(125.0, results.CutVolume, 6);
            Assert.Equal(125.0, results.FillVolume, 6);
            Assert.Equal(50.0, results.CutArea, 6);
            Assert.Equal(50.0, results.FillArea, 6);
            // The cut's centre of mass: x = (integral of x(x - 5) over 5..10) / 12.5 = 25/3.
            Assert.Equal(25.0 / 3.0, volume.CutCoM.X, 6);
            Assert.Equal(5.0, volume.CutCoM.Y, 6);
            // The fill's: x = (integral of x(5 - x) over 0..5) / 12.5 = 5/3.
            Assert.Equal(5.0 / 3.0, volume.FillCoM.X, 6);
        }

        [Fact]
        public void ABoundaryOverTheCutHalfHasNoFill()
        {
            var volume = new ComputeUserVolume(0.01, TiltedMap());

            var results = volume.ComputeVolume(Boundary(6, 2, 8, 4));

            // Depth x - 5 between x = 6 and 8 averages 2, over a 2 x 2 square.
            Assert.Equal(8.0, results.CutVolume, 6);
            Assert.Equal(0.0, results.FillVolume, 6);
            Assert.Equal(4.0, results.CutArea, 6);
        }

        [Fact]
        public void NothingIsComputedWithoutACutFillMap()
        {
            var volume = new ComputeUserVolume(0.01);

            Assert.Null(volume.ComputeVolume(Boundary(0, 0, 10, 10)));
        }
    }
}
