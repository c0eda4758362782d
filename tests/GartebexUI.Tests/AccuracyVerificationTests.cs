using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Brimeto.Host.Runner;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.UIManager;
using GARTEBEX.UI.Commands;
using GARTEBEX.UI.Reports.AccuracyVerificationTestReport;
using Xunit;

namespace GartebexUI.Tests
{
    /// <summary>084's accuracy verification test reports and the TLS location report: the commands through the host runner
    /// (the licence stops them), and the tolerances the verification is judged against, kept per report and kind in the user's settings file.</summary>
    public class AccuracyVerificationTests
    {
        [Fact]
        public void TheEarthworkAccuracyVerificationReportStopsAtTheLicence()
        {
            var output = new StringWriter();
            var runner = new HostRunner(output);
            runner.Start(typeof(CommandBaseJapan).Assembly.Location);
            const string key = "GARTEBEXAccuracyVerificationTestReportEarthworkCmd";
            Assert.Contains(key, BrimetoOffice.TheOffice.CommandProcessor.CommandList);

            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand(key, new object[0]));
            Assert.Contains("not licensed: " + key, output.ToString());
        }

        [Fact]
        public void TheTlsLocationReportStopsAtTheLicence()
        {
            var output = new StringWriter();
            var runner = new HostRunner(output);
            runner.Start(typeof(CommandBaseJapan).Assembly.Location);

            // The command names no key: it is registered under its class name.
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("TLSLocationReportCmd", new object[0]));
            Assert.Contains("not licensed: TLSLocationReportCmd", output.ToString());
        }

        [Fact]
        public void SavingAReportsTolerancesOfOneKindKeepsTheOthers()
        {
            var earthwork = Guid.NewGuid();
            var pavement = Guid.NewGuid();
            var path = Path.Combine(Brimeto.DiskIO.SearchPath.UserAppDataPath, "AccuracyVerificationTestTolerances.avttolerances");
            var before = File.Exists(path) ? File.ReadAllBytes(path) : null;
            try
            {
                AccuracyVerificationTestTolerances.SerializeSettings(earthwork, "Horizontal", new[] { new AccuracyVerificationTestTolerance(earthwork, "Rock line", 3.0, "Horizontal") });
                AccuracyVerificationTestTolerances.SerializeSettings(earthwork, "Vertical", new[] { new AccuracyVerificationTestTolerance(earthwork, "Rock line", 5.0, "Vertical") });
                AccuracyVerificationTestTolerances.SerializeSettings(pavement, "Horizontal", new[] { new AccuracyVerificationTestTolerance(pavement, "Surface", 8.0, "Horizontal") });

                // The earthwork's horizontal tolerances are replaced by two new ones; its vertical one and the pavement's stay.
                AccuracyVerificationTestTolerances.SerializeSettings(earthwork, "Horizontal", new[]
                {
                    new AccuracyVerificationTestTolerance(earthwork, "Default", 5.0, "Horizontal"),
                    new AccuracyVerificationTestTolerance(earthwork, "Begin construction", 3.0, "Horizontal"),
                });

                var read = AccuracyVerificationTestTolerances.DeserializeSettings().Tolerances;
                Assert.Equal(new[] { "Default 5", "Begin construction 3" },
                    read.Where(t => t.ReportGuid == earthwork && t.VerificationType == "Horizontal").Select(t => t.Caption + " " + t.Tolerance));
                Assert.Equal(5.0, read.Single(t => t.ReportGuid == earthwork && t.VerificationType == "Vertical").Tolerance);
                Assert.Equal("Surface", read.Single(t => t.ReportGuid == pavement).Caption);
            }
            finally
            {
                if (before == null) File.Delete(path); else File.WriteAllBytes(path, before);
            }
        }

        [Fact]
        public void AnEarthworkVerificationByTotalStationPointsWithNoTapeDistanceIsRendered()
        {
            // the report's constructor reads the hidden string table, so it is made without it; the verification panel
            // sets the points A and B and leaves the tape distance unset
            var report = (AccuracyVerificationTestReportEarthWork)FormatterServices.GetUninitializedObject(typeof(AccuracyVerificationTestReportEarthWork));
            report.TSPoint1 = new Point3D(100, 200, 10);
            report.TSPoint2 = new Point3D(110, 200, 10);
            report.MeasuredDistance = double.NaN;
            var args = new ReportRenderingBeginArgs();

            report.ReportRenderingBegin(args);

            Assert.False(args.Cancel);
        }

        [Fact]
        public void AFileOfAnotherKindGivesNoTolerances()
        {
            var path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "<FinishedSurfaceReportSettings><Settings /></FinishedSurfaceReportSettings>");
                Assert.Empty(AccuracyVerificationTestTolerances.DeserializeSettings(path).Tolerances);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
