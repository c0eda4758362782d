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
using GARTEBEX.Data.Converter.TrendPoint;
using Xunit;

namespace Gartebex.Tests
{
    /// <summary>102's exports (trend points, SIMA) on projects made here, written to files that are read back.</summary>
    public class DataConverterTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "gx102-" + Guid.NewGuid().ToString("N"));

        public DataConverterTests()
        {
            Directory.CreateDirectory(folder);
            if (!Server.TheServer.TryResolveService(out IScanningWorkflowsAdapter _))
                Server.TheServer.Services.AddService(typeof(IScanningWorkflowsAdapter), new ScanningWorkflowsAdapter());
        }

        public void Dispose()
        {
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        private class Selection : List<ISnapIn>, ICollectionOfEntities, IDisposable
        {
            public Selection(params ISnapIn[] members) => AddRange(members);
            public bool Empty => Count == 0;
            public bool Contains(uint serial) => this.Any(x => x.SerialNumber == serial);
            public void Dispose() { }
        }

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

            var exporter = new TrendPointDataExporter(project, zip, new Selection(), new Selection(), new Selection(region));
            Assert.True(exporter.ValidSelection());
            exporter.Export();

            using (var archive = ZipFile.OpenRead(zip))
            {
                var entry = Assert.Single(archive.Entries);
                Assert.Equal("icu001hh", entry.Name);
                using (var reader = new BinaryReader(entry.Open()))
                {
                    byte[] header = reader.ReadBytes(227);
                    Assert.Equal("LASF", Encoding.ASCII.GetString(header, 0, 4));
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
            Assert.Throws<ExporterFailureException>(() => exporter.Export());
        }
    }
}
