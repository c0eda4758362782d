using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Interfaces.Client;
using Takeoff.Reports;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>089's isopach volume versions of the report data generator
    /// (src/ReportDataGenerator.IsopachVolumeSurfaces/.SurfaceAndRegionVolumes): the cut and fill between two surfaces over an
    /// area, through the isopach (volume surface) they leave. Nothing in the built report flow calls them, so the tests call
    /// the generator's own methods by name.</summary>
    public class IsopachVolumesTests
    {
        private readonly Project project = new Project("Site");
        private readonly WorldView world;
        private readonly ReportDataGenerator generator;

        public IsopachVolumesTests()
        {
            world = (WorldView)project.GetMemberContainer(MandatoryContainers.WorldView);
            generator = new ReportDataGenerator(project);
        }

        /// <summary>A flat surface at height z over the square (0,0)-(20,20).</summary>
        private Model3D Flat(double z)
        {
            var surface = world.Add<Model3D>();
            foreach (var p in new[] { (0, 0), (20, 0), (20, 20), (0, 20) })
                surface.Vertices.Add(new Point3D(p.Item1, p.Item2, z));
            surface.Triangles.Add(new[] { 0, 1, 2 });
            surface.Triangles.Add(new[] { 0, 2, 3 });
            return surface;
        }

        private static PolySeg Square(double x0, double y0, double x1, double y1)
            => new PolySeg(new[] { new Point3D(x0, y0, 0), new Point3D(x1, y0, 0), new Point3D(x1, y1, 0), new Point3D(x0, y1, 0), new Point3D(x0, y0, 0) });

        private UserSelection Area(string name, double x0, double y0, double x1, double y1)
        {
            var boundary = world.Add<Linestring>();
            boundary.Append(Square(x0, y0, x1, y1));
            var aoi = world.Add<StaticSelection>();
            aoi.Name = name;
            aoi.Add(boundary.SerialNumber);
            return aoi;
        }

        private object Call(string name, int parameters, object[] args)
        {
            var method = typeof(ReportDataGenerator).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .Single(m => m.Name == name && m.GetParameters().Length == parameters);
            try
            {
                return method.Invoke(generator, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        // The existing ground 1 m above the design over a 10 × 10 area of interest: 100 m³ of cut, 100 m² of it, no fill; the
        // isopach is left in the world view as the given volume surface.
        private VolumeData AreaVolumes(out IComputeVolume isopach)
        {
            var ground = Flat(1);
            var design = Flat(0);
            var args = new object[] { Area("Pad", 5, 5, 15, 15), ground.SerialNumber, design.SerialNumber, null, null, null, false, 0.0, false };
            var data = (VolumeData)Call("ComputeVolumeData", 9, args);
            isopach = (IComputeVolume)args[5];
            return data;
        }

        [Fact]
        public void TheIsopachVolumeOfTwoFlatSurfacesOneMetreApartOverTenByTenIsOneHundred()
        {
            var data = AreaVolumes(out var isopach);

            Assert.Equal(100.0, data.CutVolume, 6);
            Assert.Equal(100.0, data.CutArea, 6);
            Assert.Equal(0.0, data.FillVolume, 6);
            Assert.True(world.Contains(isopach.SerialNumber));
        }

        // Computed on a grid of 1 m cells (a volume grid instead of a surface), the area's 100 cells give the same 100 m³.
        [Fact]
        public void OnAGridTheIsopachVolumeIsTheSame()
        {
            generator.ComputeUsingGrids = true;
            generator.GridResolution = 1.0;

            var data = AreaVolumes(out var isopach);

            Assert.IsType<Brimeto.Vce.Data.Construction.SurfaceVolumeGrid>(isopach);
            Assert.Equal(100.0, data.CutVolume, 6);
            Assert.Equal(100.0, data.CutArea, 6);
        }

        // Stray spaces round the isopach name the settings give are trimmed from the volume surface's name; the volume is the same.
        [Fact]
        public void StraySpacesInTheIsopachNameAreTrimmed()
        {
            Model3DCompSettings.ProvideSettingsObject(project).IsopachName = "  Cut Fill  ";

            var data = AreaVolumes(out var isopach);

            Assert.StartsWith("Cut Fill\\", ((Model3D)isopach).Name);
            Assert.Equal(100.0, data.CutVolume, 6);
        }

        // A region's volumes are taken from the isopach already computed: the quarter (5,5)-(10,10) of the area holds 25 m³.
        [Fact]
        public void ARegionsVolumeIsTakenFromTheIsopach()
        {
            AreaVolumes(out var isopach);
            var region = new RegionBuilder();
            region.Add(Square(5, 5, 10, 10));
            region.Build();
            var first = world.OfType<Model3D>().First();
            var second = world.OfType<Model3D>().Skip(1).First();

            var args = new object[] { region, first.SerialNumber, second.SerialNumber, isopach, null, null, false, 0.0, false };
            var data = (VolumeData)Call("ComputeRegionVolumeData", 9, args);

            Assert.Equal(25.0, data.CutVolume, 6);
        }

        // A site region's volumes come from the isopach, profiled along the region's outline first: (2,2)-(7,7) holds 25 m³.
        [Fact]
        public void ASiteRegionsVolumeComesFromTheProfiledIsopach()
        {
            AreaVolumes(out var isopach);
            var regions = new RegionBuilder();
            regions.Add(Square(2, 2, 7, 7));
            regions.Build();
            var siteRegion = Activator.CreateInstance(typeof(ReportDataGenerator).GetNestedType("SiteRegion", BindingFlags.NonPublic), project);
            siteRegion.GetType().GetMethod("BuildRegionBuilder").Invoke(siteRegion, new object[] { regions.Regions()[0] });
            var first = world.OfType<Model3D>().First();
            var second = world.OfType<Model3D>().Skip(1).First();
            int triangles = ((Model3D)isopach).Triangles.Count;

            var results = (DtmVolumes.Results[])Call("ComputeSurfaceVolumes", 9,
                new object[] { siteRegion, null, first.SerialNumber, second.SerialNumber, 0.0, 5, false, isopach, null });

            Assert.Equal(25.0, results[0].CutVolume, 6);
            Assert.True(((Model3D)isopach).Triangles.Count > triangles);
        }

        // The computation needs the second surface: without it, it stops.
        [Fact]
        public void WithoutTheSecondSurfaceTheComputationStops()
        {
            var args = new object[] { Area("Pad", 5, 5, 15, 15), Flat(1).SerialNumber, 0u, null, null, null, false, 0.0, false };

            Assert.Throws<ArgumentException>(() => Call("ComputeVolumeData", 9, args));
        }
    }
}
