using System;
using System.IO;
using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Sdk.CompositeEntities.CompositeGeometry;
using Brimeto.Sdk.CompositeEntities.Interfaces;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Xunit;
using PolySeg = Brimeto.Vce.Geometry.PolySeg.PolySeg;

namespace Host.Tests
{
    // 019's composite geometry: line strings of a project joined into one composite polyline.
    public class CompositeGeometryTests : IDisposable
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());

        public CompositeGeometryTests()
        {
            runner.Start(typeof(CompositeGeometryContainer).Assembly.Location);
        }

        public void Dispose()
        {
            foreach (var initializer in runner.Initializers.OfType<IDisposable>())
                initializer.Dispose();
        }

        private Linestring Line(params Point3D[] points)
        {
            var line = runner.Project.GetMemberContainer(MandatoryContainers.WorldView).Add<Linestring>();
            line.Append(new PolySeg(points), null, false, true);
            return line;
        }

        [Fact]
        public void CompositePolyLineMeasuresTheLinesItIsMadeOf()
        {
            var first = Line(new Point3D(0, 0, 10), new Point3D(30, 0, 12));
            var second = Line(new Point3D(30, 0, 12), new Point3D(30, 40, 14));
            var container = CompositeGeometryContainer.GetUniqueInstance(runner.Project);

            var composite = container.CreateCompositeGeometryType<CompositePolyLine>(new ICompositeGeometryEntity[]
            {
                new CompositeGeometryEntity(first, true),
                new CompositeGeometryEntity(second, true)
            });

            Assert.Equal(2, composite.Count());
            Assert.Equal(70, composite.Length, 9);
            Assert.Equal(10, composite.MinElevation, 9);
            Assert.Equal(14, composite.MaxElevation, 9);
            var box = composite.BoundingBox;
            Assert.Equal(new Point3D(0, 0, 10), box.ptMin);
            Assert.Equal(new Point3D(30, 40, 14), box.ptMax);
        }

        [Fact]
        public void NothingIsCreatedFromNoEntities()
        {
            var container = CompositeGeometryContainer.GetUniqueInstance(runner.Project);
            Assert.Null(container.CreateCompositeGeometryType<CompositePolyLine>(new ICompositeGeometryEntity[0]));
        }
    }
}
