using Brimeto.Host.Runner;
using Brimeto.Vce.Data.MIVATIX;
using Xunit;

namespace Import2.Tests
{
    // 009: the SOSI exporter (.sos) is licensed: through the runner it stops at the licence check.
    public class MivatixSosTests
    {
        [Fact]
        public void TheSosiExportStopsAtTheLicenceCheck()
        {
            using (var run = new PartRun(typeof(SosExporter)))
            {
                Assert.Equal(HostRunner.NotLicensed, run.Runner.Export(System.IO.Path.Combine(run.Folder, "out.sos")));
                Assert.Contains("not licensed: SosExporter", run.Output.ToString());
            }
        }
    }
}
