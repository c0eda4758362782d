using System.Linq;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.Region;
using Takeoff.UI;
using Xunit;
using PolySeg = Brimeto.Vce.Geometry.PolySeg.PolySeg;

namespace Takeoff.Tests
{
    /// <summary>Finding the site region a picked point lies in (the innermost region around it, SISupport.FindSurroundingRegion).</summary>
    public class SiteRegionSeedTests
    {
        private static PolySeg Square(double min, double max) => new PolySeg(new[]
        {
            new Point3D(min, min, 0), new Point3D(max, min, 0), new Point3D(max, max, 0), new Point3D(min, max, 0), new Point3D(min, min, 0)
        });

        [Fact]
        public void ThePointFindsTheInnermostRegionAroundIt()
        {
            // The squares are nested, 0–100 and 40–60. Their areas are 100×100 = 10000 and 20×20 =
            // 400.
            var builder = new RegionBuilder();
            builder.Add(Square(0, 100));
            builder.Add(Square(40, 60));
            builder.Build();
            var regions = builder.Regions();

            // (50,50) lies inside both squares, and the innermost one is returned.
            var inner = SISupport.FindSurroundingRegion(regions, new Point3D(50, 50, 0));
            var outer = SISupport.FindSurroundingRegion(regions, new Point3D(10, 10, 0));

            Assert.Equal(400.0, inner.Area(), 6);
            // The outer region's area is 10000, not 10000 − 400, so the area does not subtract the
            // inner square.
            Assert.Equal(10000.0, outer.Area(), 6);
            // A point outside every region gives null rather than an exception.
            Assert.Null(SISupport.FindSurroundingRegion(regions, new Point3D(200, 10, 0)));
        }
    }
}
