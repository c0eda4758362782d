using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.Client;
using Takeoff.Reports;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>089's takeoff report data (what 027's takeoff report and earthwork balance read): the earthwork volumes between
    /// the takeoff's existing and design surfaces, by area of interest and the remaining area.</summary>
    public class ReportDataGeneratorTests
    {
        private readonly Project project = new Project("Site");
        private readonly WorldView world;

        public ReportDataGeneratorTests()
        {
            world = (WorldView)project.GetMemberContainer(MandatoryContainers.WorldView);
        }

        /// <summary>A surface over the square (0,0)-(10,10) whose height is slope * (x - 5).</summary>
        private Model3D Surface(double slope)
        {
            var surface = world.Add<Model3D>();
            surface.Vertices.Add(new Point3D(0, 0, -5 * slope));
            surface.Vertices.Add(new Point3D(10, 0, 5 * slope));
            surface.Vertices.Add(new Point3D(10, 10, 5 * slope));
            surface.Vertices.Add(new Point3D(0, 10, -5 * slope));
            surface.Triangles.Add(new[] { 0, 1, 2 });
            surface.Triangles.Add(new[] { 0, 2, 3 });
            return surface;
        }

        private StaticSelection AreaOfInterest(string name, double x0, double y0, double x1, double y1)
        {
            var boundary = world.Add<Linestring>();
            boundary.Append(new PolySeg(new[] { new Point3D(x0, y0, 0), new Point3D(x1, y0, 0), new Point3D(x1, y1, 0), new Point3D(x0, y1, 0), new Point3D(x0, y0, 0) }));
            var aoi = world.Add<StaticSelection>();
            aoi.Name = name;
            aoi.Add(boundary.SerialNumber);
            return aoi;
        }

        private IQuantitiesDataSet Volumes(List<UserSelection> areas)
            => new ReportDataGenerator(project).GenerateReportData(true, false, false, false, false, true, true, false, areas,
                TakeoffReportStyle.Concise, null, null, null, false, 0.0);

        // Flat ground (z = 0) against a design at x - 5: cut where x < 5, the integral of (5 - x) over 0..5 times 10 wide = 125;
        // fill the same east of x = 5. The area (6,2)-(8,4) lies in the fill, 1 to 3 above the ground: 8 of fill, no cut; the
        // remaining area (the rows of the unassigned-area flag) has the rest: 125 of cut, 117 of fill. (The areas are reported as
        // site regions: the combined report first checks the areas' names against the remaining area's text, a hidden string.)
        [Fact]
        public void TheVolumesOfAnAreaOfInterestAndOfTheRemainingAreaAreReported()
        {
            var settings = TakeoffSettings.ProvideObject(project);
            settings.ExistingSurface = Surface(0).SerialNumber;
            settings.DesignSurface = Surface(1).SerialNumber;

            var data = Volumes(new List<UserSelection> { AreaOfInterest("Pad", 6, 2, 8, 4) });

            var pad = data.VolumesPerAOI.Single(r => r.AOI == "Pad");
            Assert.Equal(0.0, pad.BankCut, 6);
            Assert.Equal(8.0, pad.BankFillRequired, 6);
            Assert.Equal(-8.0, pad.BankExcess, 6);
            var rest = data.VolumesPerAOI.Single(r => r.AOI == ReportDataGenerator.UnassignedAreaFlag);
            Assert.Equal(125.0, rest.BankCut, 6);
            Assert.Equal(117.0, rest.BankFillRequired, 6);
            Assert.Equal(8.0, rest.BankExcess, 6);
            Assert.Equal(2, data.Surfaces.Count);
            Assert.Equal(0.0, data.Statistics.Single().BankExcess, 6);
        }

        // A rock stratum 2 below the ground (z = -2): the site's cut, 125, splits at it. Above it the design cuts the soil where
        // x < 5, a depth of min(5 - x, 2): 2 * 3 * 10 + (2 * 2 / 2) * 10 = 80; below it the rock where x < 3: (3 * 3 / 2) * 10 = 45.
        [Fact]
        public void TheCutIsSplitByStrataMaterials()
        {
            var settings = TakeoffSettings.ProvideObject(project);
            settings.ExistingSurface = Surface(0).SerialNumber;
            settings.DesignSurface = Surface(1).SerialNumber;
            var materials = TakeoffSettings.ProvideConstructionMaterialCollection(project);
            var soil = materials.Add<EarthenMaterial>();
            soil.Name = "Soil";
            var rock = materials.Add<EarthenMaterial>();
            rock.Name = "Rock";
            var stratum = world.Add<DepthSurface>();
            foreach (var p in Surface(0).Vertices)
                stratum.Vertices.Add(new Point3D(p.X, p.Y, -2));
            stratum.Triangles.Add(new[] { 0, 1, 2 });
            stratum.Triangles.Add(new[] { 0, 2, 3 });
            settings.DefaultMaterialCut = soil.SerialNumber;
            settings.StrataSurfaces = new[] { new TakeoffSettings.StrataSurfaceInfo { Surface = stratum.SerialNumber, Material = rock.SerialNumber } };

            var data = Volumes(new List<UserSelection>());

            Assert.Equal(80.0, data.Volumes.Single(r => r.Material == "Soil").BankCut, 6);
            Assert.Equal(45.0, data.Volumes.Single(r => r.Material == "Rock").BankCut, 6);
            Assert.Equal(125.0, data.VolumesPerAOI[0].BankCut, 6);
        }

        // Topsoil 0.3 deep under the ground (its sub-plus-topsoil surface at z = -0.3), stripped over the site: 0.3 * 100 = 30.
        [Fact]
        public void TheStrippedTopsoilIsTheVolumeBetweenTheGroundAndItsSubPlusTopsoilSurface()
        {
            var settings = TakeoffSettings.ProvideObject(project);
            settings.ExistingSurface = Surface(0).SerialNumber;
            settings.DesignSurface = Surface(1).SerialNumber;
            var subgrade = Surface(0);
            for (int i = 0; i < subgrade.Vertices.Count; i++)
                subgrade.Vertices[i] = new Point3D(subgrade.Vertices[i].X, subgrade.Vertices[i].Y, -0.3);
            settings.ExistingSubPlusTopsoilSurface = subgrade.SerialNumber;
            settings.TopsoilRemovalObjects = AreaOfInterest("Strip", 0, 0, 10, 10);

            var data = new ReportDataGenerator(project).GenerateReportData(true, false, false, false, true, false, true, false,
                new List<UserSelection>(), TakeoffReportStyle.Concise, null, null, null, false, 0.0);

            Assert.Equal(30.0, data.TopsoilVolumeStripping.Single().BankAvailable, 6);
        }

        // An area of interest whose boundary is not closed bounds nothing: it gets no volumes and is named among the errors,
        // and the remaining area keeps the whole site.
        [Fact]
        public void AnAreaOfInterestWithoutAClosedBoundaryIsReportedAsAnError()
        {
            var settings = TakeoffSettings.ProvideObject(project);
            settings.ExistingSurface = Surface(0).SerialNumber;
            settings.DesignSurface = Surface(1).SerialNumber;
            var open = world.Add<Linestring>();
            open.Append(new PolySeg(new[] { new Point3D(1, 1, 0), new Point3D(4, 1, 0), new Point3D(4, 4, 0) }));
            var aoi = world.Add<StaticSelection>();
            aoi.Name = "Open";
            aoi.Add(open.SerialNumber);
            var generator = new ReportDataGenerator(project);

            var data = generator.GenerateReportData(true, false, false, false, false, true, true, false, new List<UserSelection> { aoi },
                TakeoffReportStyle.Concise, null, null, null, false, 0.0);

            Assert.Equal(new[] { "Open" }, generator.AOIError);
            Assert.DoesNotContain(data.VolumesPerAOI, r => r.AOI == "Open");
            Assert.Equal(125.0, data.VolumesPerAOI.Single(r => r.AOI == ReportDataGenerator.UnassignedAreaFlag).BankCut, 6);
        }

        // A site improvement line is counted in an area of interest by its midpoint: a line from (-5,5) to (15,5) through (5,5) lies
        // in the area (0,0)-(10,10) though it starts outside it.
        [Fact]
        public void ALineIsCountedInTheAreaItsMidpointLiesIn()
        {
            var line = world.Add<Linestring>();
            line.Append(new PolySeg(new[] { new Point3D(-5, 5, 0), new Point3D(5, 5, 0), new Point3D(15, 5, 0) }));
            var area = new PolySeg(new[] { new Point3D(0, 0, 0), new Point3D(10, 0, 0), new Point3D(10, 10, 0), new Point3D(0, 10, 0), new Point3D(0, 0, 0) });
            var type = typeof(ReportDataGenerator).Assembly.GetType("Takeoff.Reports.TakeoffEntity");
            var entity = Activator.CreateInstance(type, line);

            Assert.True((bool)type.GetMethod("ContainedByPolyseg").Invoke(entity, new object[] { area }));
        }

        [Fact]
        public void AReportWithoutADesignSurfaceIsRefused()
        {
            TakeoffSettings.ProvideObject(project).ExistingSurface = Surface(0).SerialNumber;

            var error = Assert.Throws<ArgumentException>(() => Volumes(new List<UserSelection>()));

            Assert.Equal("DesignSurfaceSerial", error.ParamName);
        }
    }
}
