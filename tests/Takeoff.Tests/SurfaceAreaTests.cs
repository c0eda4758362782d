using System;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Takeoff.Reports;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>The plan and sloped areas of a surface (089's surface area quantities).</summary>
    public class SurfaceAreaTests
    {
        /// <summary>A surface over the square (0,0)-(10,10) rising 1 in 2 eastwards, triangulated from its corners and middle,
        /// every triangle of the given material.</summary>
        private static Model3D Slope(uint material)
        {
            var surface = new Model3D(1);
            foreach (var p in new[] { new Point3D(0, 0, 0), new Point3D(10, 0, 5), new Point3D(10, 10, 5), new Point3D(0, 10, 0), new Point3D(5, 5, 2.5) })
                surface.Vertices.Add(p);
            surface.ConstructSurface();
            surface.Materials.Add(material);
            for (int i = 0; i < surface.Triangles.Count; i++)
                surface.TriangleMaterials.Add(0);
            return surface;
        }

        [Fact]
        public void ThePlanAndSlopedAreasOfASurface()
        {
            Assert.True(SurfaceArea.ComputeArea(Slope(7), out double planArea, out double surfaceArea));

            Assert.Equal(100.0, planArea, 9);
            // A 1 in 2 slope lengthens every east-west run by sqrt(1 + 0.25).
            Assert.Equal(100.0 * Math.Sqrt(1.25), surfaceArea, 9);
        }

        [Fact]
        public void ASurfaceWithoutMaterialsOrNoSurfaceHasNoArea()
        {
            var bare = Slope(7);
            bare.TriangleMaterials.Clear();

            Assert.False(SurfaceArea.ComputeArea(bare, out double planArea, out _));
            Assert.Equal(0.0, planArea);
            Assert.False(SurfaceArea.ComputeArea(null, out _, out _));
        }
    }
}
