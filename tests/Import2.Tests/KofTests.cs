using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.KOF;
using Brimeto.Vce.Data.RawData;
using Xunit;

namespace Import2.Tests
{
    // 115: KOF files through the importer the runner registers (a .kof file goes to the KOF importer).
    public class KofTests
    {
        private const string Points =
            " 00 Oppdrag        Dato     Versjon\n" +
            " 05 P1          8001     6650010.000    600010.000   12.000\n" +
            " 05 P2          8001     6650020.000    600020.000   13.000\n";

        [Fact]
        public void TheRunnerImportsAKofFileIntoARawDataBlockNamingTheFile()
        {
            using (var run = new PartRun(typeof(KOFImporter)))
            {
                var file = run.Write("site.kof", Points);

                Assert.Equal(HostRunner.Ok, run.Runner.Import(file));

                Assert.Equal("imported " + file + " with KOFImporter", run.Output.ToString().Trim());
                var block = RawDataContainer.ProvideRawDataContainer(run.Runner.Project).OfType<RawDataBlock>().Single();
                Assert.Equal(file, block.FileProperties.FullName);
            }
        }

        [Fact]
        public void ALineTooShortForATagIsReportedAsAWarningAndTheImportGoesOn()
        {
            using (var run = new PartRun(typeof(KOFImporter)))
            {
                var file = run.Write("short.kof", "05\n" + Points);
                var information = new ImportInformation();

                run.Runner.Importers.OfType<KOFImporter>().Single().Import(file, run.Runner.Project, information, null, out bool recompute);

                var message = Assert.Single(information.Messages);
                Assert.Equal(LogReportMessageType.Warning, message.Key);
                Assert.Equal("Line 1 was not handled correctly.", message.Value);
                Assert.Equal(new[] { file }, information.Files);
                Assert.False(recompute);
            }
        }

        [Fact]
        public void TheKofExportStopsAtTheLicenceCheck()
        {
            using (var run = new PartRun(typeof(KOFImporter)))
            {
                Assert.Equal(HostRunner.NotLicensed, run.Runner.Export(System.IO.Path.Combine(run.Folder, "out.kof")));
                Assert.Contains("not licensed: KofExporter", run.Output.ToString());
            }
        }
    }
}
