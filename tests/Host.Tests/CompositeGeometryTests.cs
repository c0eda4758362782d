using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Sdk.CompositeEntities.CompositeGeometry;
using Brimeto.Sdk.CompositeEntities.Interfaces;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.GE.Base.Primitives;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Xunit;
using PolySeg = Brimeto.Vce.Geometry.PolySeg.PolySeg;
using Region = Brimeto.Vce.Geometry.Region.Region;

namespace Host.Tests
{
    // 019's composite geometry: line strings of a project joined into one composite polyline, and the shell drawn over a
    // polygon region.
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
        public void ChangingAPolygonsEntitiesLeavesTheAddedPolygonsFillAsAddingSetIt()
        {
            var worldView = runner.Project.GetMemberContainer(MandatoryContainers.WorldView);
            var kept = worldView.Add<Polygon>();
            var added = worldView.Add<Polygon>();
            var container = CompositeGeometryContainer.GetUniqueInstance(runner.Project);
            var composite = container.CreateCompositeGeometryType<CompositePolygon>(new ICompositeGeometryEntity[] { new CompositeGeometryEntity(kept, true) });

            composite.ChangeEntities(new ICompositeGeometryEntity[] { new CompositeGeometryEntity(kept, true), new CompositeGeometryEntity(added, true) });

            Assert.Equal(50, kept.FillTransparency);
            Assert.Equal(0, added.FillTransparency);
        }

        [Fact]
        public void NothingIsCreatedFromNoEntities()
        {
            var container = CompositeGeometryContainer.GetUniqueInstance(runner.Project);
            Assert.Null(container.CreateCompositeGeometryType<CompositePolyLine>(new ICompositeGeometryEntity[0]));
        }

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
