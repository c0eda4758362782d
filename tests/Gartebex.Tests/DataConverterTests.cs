using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Brimeto.Sde;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.Client;
using GARTEBEX.Data.Converter.TrendPoint;
using SimaExport = GARTEBEX.Data.Converter.Sima.ExportCmd;
using Xunit;

namespace Gartebex.Tests
{
    /// <summary>102's exports (trend points, SIMA) on projects made here, written to files that are read back.</summary>
    public class DataConverterTests : IDisposable
    {
        /// <summary>
        /// Each test gets a fresh folder, since xUnit builds a new instance of the class for every
        /// test.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "gx102-" + Guid.NewGuid().ToString("N"));

        public DataConverterTests()
        {
            Directory.CreateDirectory(folder);
            // Server.TheServer is shared by the whole process, so the adapter is added only when
            // no earlier test has registered one.
            if (!Server.TheServer.TryResolveService(out IScanningWorkflowsAdapter _))
                Server.TheServer.Services.AddService(typeof(IScanningWorkflowsAdapter), new ScanningWorkflowsAdapter());
        }

        public void Dispose()
        {
            // A file still open in the folder makes the delete throw IOException, and a leftover
            // temp folder is not allowed to fail the test.
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        /// <summary>
        /// The selection the exporters take, a plain list of snap-ins. Empty and Contains look only
        /// at the members added here, and Dispose has nothing to release.
        /// </summary>
        private class Selection : List<ISnapIn>, ICollectionOfEntities, IDisposable
        {
            public Selection(params ISnapIn[] members) => AddRange(members);
            public bool Empty => Count == 0;
            public bool Contains(uint serial) => this.Any(x => x.SerialNumber == serial);
            public void Dispose() { }
        }

        /// <summary>
        /// Stores the points as a cloud in the project's scanning database and links a new region
        /// to it by id. The region holds only the id, not the points.
        /// </summary>
        private static IExposedPointCloudRegion Region(Project project, params SdeXYZ[] points)
        {
            var database = ((IExternalObjectProvider)ScanningWorkflows.Provide(project).Integration).Provide<Database>();
            var region = ExposedPointCloudRegionContainer.GetInstance(project).Add();
            region.ExternalObjectId = database.AddCloudId(new Cloud(points)).Id;
            return region;
        }

        private static SdeXYZ P(double x, double y, double z) => new SdeXYZ { X = x, Y = y, Z = z };

        [Fact]
        public void TrendPointExportZipsTheRegionsPointsAsLas()
        {
            var project = new Project("Trend");
            var region = Region(project, P(1000.5, 2000.25, 10), P(1002, 2003, 12.5), P(1001, 2001, 11));
            string zip = Path.Combine(folder, "out.zip");

            // The region goes in the third selection and the first two stay empty, yet the export
            // still has points to write.
            var exporter = new TrendPointDataExporter(project, zip, new Selection(), new Selection(), new Selection(region));
            Assert.True(exporter.ValidSelection());
            exporter.Export();

            using (var archive = ZipFile.OpenRead(zip))
            {
                var entry = Assert.Single(archive.Entries);
                Assert.Equal("icu001hh", entry.Name);
                using (var reader = new BinaryReader(entry.Open()))
                {
                    // The LAS 1.x public header is 227 bytes. Offset 107 holds the point record
                    // count, and from offset 179 the extents follow as doubles: max X, min X, max
                    // Y, min Y, max Z, min Z.
                    byte[] header = reader.ReadBytes(227);
                    Assert.Equal("LASF", Encoding.ASCII.GetString(header, 0, 4));
                    // Three points in, three records out.
                    Assert.Equal(3u, BitConverter.ToUInt32(header, 107));
                    Assert.Equal(1002.0, BitConverter.ToDouble(header, 179));   // max X
                    Assert.Equal(1000.5, BitConverter.ToDouble(header, 187));   // min X
                    Assert.Equal(12.5, BitConverter.ToDouble(header, 211));     // max Z
                }
            }
        }

        [Fact]
        public void TrendPointExportWithNothingToWriteFails()
        {
            var project = new Project("Trend");
            var exporter = new TrendPointDataExporter(project, Path.Combine(folder, "none.zip"), new Selection(), new Selection(), new Selection());
            Assert.False(exporter.ValidSelection());
            // With all three selections empty, ValidSelection is false and Export throws.
            Assert.Throws<ExporterFailureException>(() => exporter.Export());
        }
    
        // Two points, and an alignment running east 100 m from (0, 0) then north 50 m, on a plane rising 1 m in 10 eastwards.
        private static (Project project, PointCollection points, ProfileView view, Model3D ground) Road()
        {
            // The plane's height is (x + 10) / 10: the triangles rise from z 0 at x = -10 to z 21
            // at x = 200, which is 21 m over 210 m.
            var project = new Project("Road");
            Point.CreatePoint(project, "P1").Position = new Point3D(1000.0, 2000.0, 10.0);
            Point.CreatePoint(project, "P2").Position = new Point3D(1010.5, 2020.25, 11.5);
            var alignments = project.GetMemberContainer(MandatoryContainers.Alignments);
            var horizontal = alignments.Add<HorizontalAlignment>();
            horizontal.Name = "CL";
            // Stations run 0 at (0, 0), 100 at the bend (100, 0) and 150 at the end (100, 50).
            horizontal.PolySeg = new PolySeg(new[] { new Point3D(0, 0, 0), new Point3D(100, 0, 0), new Point3D(100, 50, 0) });
            var view = alignments.Add<ProfileView>();
            view.HorizontalAlignment = horizontal;
            var ground = project.GetMemberContainer(MandatoryContainers.WorldView).Add<Model3D>();
            ground.Vertices.AddRange(new[] { new Point3D(-10, -60, 0), new Point3D(200, -60, 21), new Point3D(200, 200, 21), new Point3D(-10, 200, 0) });
            ground.Triangles.Add(new[] { 0, 1, 2 });
            ground.Triangles.Add(new[] { 0, 2, 3 });
            return (project, PointCollection.ProvidePointCollection(project), view, ground);
        }

        [Fact]
        public void SimaExportWritesPointsAlignmentAndGroundProfile()
        {
            var (project, points, view, ground) = Road();
            var data = new SimaExport.SimaExportInputData(new Selection(points, view), true, false, ground, false, new double[0]);
            var exporter = new SimaExport();
            Assert.Equal(ValidationResult.Success, exporter.ValidateData(project, data, out IDictionary errors, out string confirm));
            string file = Path.Combine(folder, "road.sim");
            exporter.Export(project, data, file);
            var lines = File.ReadAllLines(file, Encoding.Default);

            Assert.Equal("#ART8", lines[0]);
            // Points as X (north), Y (east), height; then the alignment's nodes.
            Assert.Contains("     1:       P1    2000.0000000    1000.0000000      10.0000000", lines);
            Assert.Contains("     2:       P2    2020.2500000    1010.5000000      11.5000000", lines);
            // Node 5 is the alignment's end (100, 50), written north first like the points: 50,
            // then 100.
            Assert.Contains("     5:               50.0000000     100.0000000       0.0000000", lines);
            Assert.Contains(" \"1,1\",\"CL\",0", lines);
            // The ground profile: the plane's height at stations 0, 100 (the bend) and 150.
            int h = Array.IndexOf(lines, "#H1  CL");
            Assert.True(h > 0);
            // At station 0, x is 0, so the plane stands at (0 + 10) / 10 = 1 m. At stations 100
            // and 150, x is 100 both times, giving 11 m, because the northward leg stays level.
            Assert.Equal("                0.0000000       1.00000002", lines[h + 1]);
            Assert.Equal("              100.0000000      11.00000002", lines[h + 2]);
            Assert.Equal("              150.0000000      11.00000002", lines[h + 3]);
        }

        [Fact]
        public void SimaValidationRefusesPointsWithoutAlignmentAndAProfileWithoutSurface()
        {
            var (project, points, view, ground) = Road();
            var point = points.OfType<Point>().First();
            var exporter = new SimaExport();

            var pointsOnly = new SimaExport.SimaExportInputData(new Selection(point), false, false, null, false, new double[0]);
            // Points with no alignment in the selection are refused under the selection key.
            Assert.Equal(ValidationResult.HardError, exporter.ValidateData(project, pointsOnly, out IDictionary errors, out _));
            Assert.True(errors.Contains(SimaExport.SimaExportInputData.SelectionErrorKey));

            // The same point with a profile view but no surface fails on the surface key instead.
            var noSurface = new SimaExport.SimaExportInputData(new Selection(point, view), true, false, null, false, new double[0]);
            Assert.Equal(ValidationResult.HardError, exporter.ValidateData(project, noSurface, out errors, out _));
            Assert.True(errors.Contains(SimaExport.SimaExportInputData.SurfaceErrorKey));

            // A second, empty profile view: two views are refused under the selection key, even
            // with the ground given.
            var twoViews = new SimaExport.SimaExportInputData(new Selection(view, project.GetMemberContainer(MandatoryContainers.Alignments).Add<ProfileView>()), true, false, ground, false, new double[0]);
            Assert.Equal(ValidationResult.HardError, exporter.ValidateData(project, twoViews, out errors, out _));
            Assert.True(errors.Contains(SimaExport.SimaExportInputData.SelectionErrorKey));
        }
    
        [Fact]
        public void DorsatraExportTakesCadMembersOfItsLayersAndGathersExtents()
        {
            var (project, points, view, ground) = Road();
            var p1 = points.OfType<Point>().First(p => p.Name == "P1");
            var p2 = points.OfType<Point>().First(p => p.Name == "P2");
            // Only layer 5 is passed as a CAD layer below, so P1 goes to CAD and P2, on layer 6,
            // is left for SIMA.
            p1.Layer = 5;
            p2.Layer = 6;
            // A Model3D with no triangles, which is not taken as a surface.
            var empty = project.GetMemberContainer(MandatoryContainers.WorldView).Add<Model3D>();
            var exporter = new GARTEBEX.Data.Converter.Dorsatra.DorsatraDataExporter(project, folder, new Selection(p1, p2, view, ground), new uint[] { 5 });

            Assert.True(exporter.IsTargetCadEntity(p1));
            Assert.False(exporter.IsTargetCadEntity(p2));
            Assert.True(exporter.IsTargetSIMAEntity(p2));
            Assert.True(exporter.IsTargetRoadEntity(view));
            Assert.True(exporter.IsTargetSurfaceEntity(ground));
            Assert.False(exporter.IsTargetSurfaceEntity(empty));

            // P1 is added as a SIMA entity too, so both points count. Extents grow with each added
            // entity: the points give min (1000, 2000, 10) and max (1010.5, 2020.25, 11.5), the
            // alignment spans (0, 0) to (100, 50), and the ground's top corner is (200, 200, 21).
            exporter.AddSIMAEntity(p1);
            exporter.AddSIMAEntity(p2);
            exporter.AddRoadEntity(view);
            exporter.AddSurfacEntity(ground);
            Assert.Equal(new Point3D(1000.0, 2000.0, 10.0), exporter.PointExtents.ptMin);
            Assert.Equal(new Point3D(1010.5, 2020.25, 11.5), exporter.PointExtents.ptMax);
            Assert.Equal(0.0, exporter.RoadExtents.ptMin.X);
            Assert.Equal(50.0, exporter.RoadExtents.ptMax.Y);
            Assert.Equal(new Point3D(200, 200, 21), exporter.SurfaceExtents.ptMax);
        }
    }
}
