using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.CompositeEntities.CompositeGeometry;
using Brimeto.Vce.GE.Base.Primitives;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Xunit;
using PolySeg = Brimeto.Vce.Geometry.PolySeg.PolySeg;
using Region = Brimeto.Vce.Geometry.Region.Region;

namespace Host.Tests
{
    public class MendsH1Tests
    {
        [Fact]
        public void VerticalExaggerationRaisesTheSnappedHeightsAndKeepsThePlanShape()
        {
            var outline = new PolySeg(new[] { new Point3D(0, 0, 0), new Point3D(4, 0, 0), new Point3D(4, 3, 0), new Point3D(0, 3, 0) });
            var heights = new List<Point3D> { new Point3D(0, 0, 10), new Point3D(4, 0, 11), new Point3D(4, 3, 12) };
            var bag = new RecordingBag();

            new PolygonPrimitivShellProvider(new[] { new Region(outline, 1) }, heights, 2.0, true).AddPrimitiveShellProviderToBag(bag, System.Drawing.Color.Green, 255);

            var shell = (PrimitiveShell)bag.Providers.Single().Provide().Single();
            Assert.Equal(new[] { (0.0, 0.0, 20.0), (4.0, 0.0, 22.0), (4.0, 3.0, 24.0), (0.0, 3.0, 20.0) },
                shell.Geometry.Vertices.Select(p => (p.X, p.Y, p.Z)));
        }
    }
}
