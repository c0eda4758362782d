using System;
using System.IO;
using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.UI.UIManager;
using GARTEBEX.UI.Commands;
using Xunit;

namespace GartebexUI.Tests
{
    /// <summary>084's Japanese earthwork report, Dorsatra export and transform point cloud report through the host runner (both stop at the licence the
    /// host stand-in never grants), and the natural order (NaturalSortText) the file lists sort by.</summary>
    public class JapaneseEarthworkTests
    {
        private static string PartPath => typeof(CommandBaseJapan).Assembly.Location;

        private static int Run(string key, StringWriter output)
        {
            var runner = new HostRunner(output);
            runner.Start(PartPath);
            Assert.Contains(key, BrimetoOffice.TheOffice.CommandProcessor.CommandList);
            return runner.RunCommand(key, new object[0]);
        }

        // The Japanese earthwork report command registers under the key "FinishedSurfaceReportCmd" (its own Key).
        [Fact]
        public void TheJapaneseEarthworkReportStopsAtTheLicence()
        {
            var output = new StringWriter();
            Assert.Equal(HostRunner.NotLicensed, Run("FinishedSurfaceReportCmd", output));
            Assert.Contains("not licensed: FinishedSurfaceReportCmd", output.ToString());
        }

        [Fact]
        public void TheDorsatraExportStopsAtTheLicence()
        {
            var output = new StringWriter();
            Assert.Equal(HostRunner.NotLicensed, Run("DorsatraExport", output));
        }

        // The transform point cloud report asks for the GARTEBEX feature (GARTEBEXLicensing).
        [Fact]
        public void TheTransformPointCloudReportStopsAtTheLicence()
        {
            var output = new StringWriter();
            Assert.Equal(HostRunner.NotLicensed, Run("TransformPointCloudReport", output));
        }

        private static IComparable Natural(string text)
            => (IComparable)Activator.CreateInstance(typeof(CommandBaseJapan).Assembly.GetType("GARTEBEX.UI.Commands.NaturalSortText"), text);

        [Fact]
        public void NaturalSortTextOrdersNumbersByValueAndLettersWithoutCase()
        {
            var names = new[] { "A10", "b1", "A2", "a1" };
            Assert.Equal(new[] { "a1", "A2", "A10", "b1" }, names.OrderBy(Natural).ToArray());
        }

        // Compared with something that is no NaturalSortText (here nothing), it falls back to the text's own comparison.
        [Fact]
        public void NaturalSortTextComparedWithNothingSortsAfterIt()
        {
            Assert.True(Natural("A2").CompareTo(null) > 0);
        }
    }
}
