using System;
using System.IO;
using System.Runtime.Serialization;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Import;
using Brimeto.Vce.Data.Interfaces;
using GARTEBEX.Data.Converter.Sxf;
using Xunit;
using DorsatraImport = GARTEBEX.Data.Converter.Dorsatra.ImportCmd;

namespace Gartebex.Tests
{
    /// <summary>102's SXF importer and the Dorsatra importer that hands its drawings on to it. Their constructors read the
    /// part's hidden string table, which is not here: the tests make them without it.</summary>
    public class SxfImportTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "gx102s-" + Guid.NewGuid().ToString("N"));

        public SxfImportTests() => Directory.CreateDirectory(folder);

        public void Dispose()
        {
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        private static T Uninitialized<T>() => (T)FormatterServices.GetUninitializedObject(typeof(T));

        [Fact]
        public void SxfDrawingImportReportsFailure()
        {
            string file = Path.Combine(folder, "plan.sfc");
            File.WriteAllText(file, "ISO-10303-21;");
            var importer = Uninitialized<SxfImporter>();
            importer.Settings = Uninitialized<SxfImporter.SxfImportSettings>();
            var information = new ImportInformation();

            // The access library's stand-in reads no drawing; the import stops (at its hidden progress text) with an import error.
            Assert.Throws<ImportException>(() => importer.Import(file, new Project("Sxf"), information, null, out bool recompute));
            Assert.Equal(new[] { file }, information.Files);
        }

        [Fact]
        public void DorsatraImportNeedsTheNativeConverter()
        {
            string file = Path.Combine(folder, "plan.ntf");
            File.WriteAllText(file, "ntf");
            var importer = Uninitialized<DorsatraImport>();

            // The NTF to drawing converter is a native library that is not here.
            Assert.Throws<DllNotFoundException>(() => importer.Import(file, new Project("Dorsatra"), null, null, out bool recompute));
        }
    }
}
