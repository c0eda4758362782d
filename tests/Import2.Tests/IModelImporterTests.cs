using System;
using System.IO;
using System.Linq;
using Bentley.DesignSync;
using Bentley.ECObjects.Schema;
using Brimeto.Host.Runner;
using Brimeto.Vce.Data.IModel;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Xunit;

namespace Import2.Tests
{
    // 116: the iModel importer through the runner. The design-sync stand-in keeps an in-memory repository per file, so
    // the model's civil schema is put there. Every element kind the importer reads reports its progress with a hidden
    // string of the part (absent here), so the model imported holds the civil schema and no elements.
    public class IModelImporterTests
    {
        private static string Model(PartRun run, string name, int civilVersion)
        {
            var file = run.Write(name, "model");
            DesignSyncRepository.ForLocation(file).SchemaList.Add(new ECSchema("Civil", civilVersion, 0, "civ"));
            return file;
        }

        [Fact]
        public void AModelOfTheCivilSchemaIsImportedAsTheFilesRawDataBlock()
        {
            using (var run = new PartRun(typeof(IModelImporter)))
            {
                var file = Model(run, "road.bim", 1);

                Assert.Equal(HostRunner.Ok, run.Runner.Import(file));

                var block = RawDataContainer.ProvideRawDataContainer(run.Runner.Project).RawDataBlocks.Single();
                Assert.Equal(file, block.FileProperties.FullName);
                Assert.Contains("imported " + file + " with IModelImporter", run.Output.ToString());
            }
        }

        [Fact]
        public void ALaterCivilSchemaIsRefusedBeforeAnythingIsMade()
        {
            using (var run = new PartRun(typeof(IModelImporter)))
            {
                var file = Model(run, "newer.bim", 2);
                var importer = run.Runner.Importers.OfType<IModelImporter>().Single();

                // The refusal's text is a hidden string of the part: reading it fails.
                var error = Assert.Throws<TypeInitializationException>(() => importer.Import(file, run.Runner.Project, new ImportInformation(), null, out _));

                Assert.EndsWith("AssemblyContext", error.TypeName);
                Assert.Empty(RawDataContainer.ProvideRawDataContainer(run.Runner.Project).RawDataBlocks);
            }
        }
    }
}
