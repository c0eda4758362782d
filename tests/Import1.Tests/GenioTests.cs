using System.IO;
using Brimeto.Host.Runner;
using Brimeto.Vce.Data.Genio;
using Xunit;

namespace Import1.Tests
{
    // 042: the Genio exporters read their settings' strings from a table whose name is a hidden string;
    // the hidden key is not decoded, so the host cannot create them and goes on without them.
    public class GenioTests
    {
        [Fact]
        public void TheRunnerSkipsTheGenioExportersWhoseStringTableIsHidden()
        {
            using (var run = new PartRun(typeof(ExportGenio)))
            {
                run.AddPoint("1", 10, 20, 30);

                Assert.Empty(run.Runner.Exporters);
                Assert.Contains("skipped Brimeto.Vce.Data.Genio.ExportGenio", run.Output.ToString());
                Assert.Contains("skipped Brimeto.Vce.Data.Genio.GenioRoadExporter", run.Output.ToString());
                Assert.Equal(HostRunner.Failed, run.Runner.Export(run.PathOf("road.xml")));
                Assert.False(File.Exists(run.PathOf("road.xml")));
            }
        }
    }
}
