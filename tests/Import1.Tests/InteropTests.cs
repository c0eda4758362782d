using System;
using System.Diagnostics;
using System.IO;
using Brimeto.DiskIO;
using Brimeto.Host.Runner;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.Interop;
using Brimeto.Vce.Epm.Adapter;
using Brimeto.Vce.Interfaces.Client;
using Xunit;

namespace Import1.Tests
{
    // 020: the CAD exporters hand the project to an installed CAD program's console; they check a licence
    // (no feature is named, so the stand-in refuses), then the selection, the installation and the project's state.
    public class InteropTests
    {
        [Fact]
        public void ExportToADrawingStopsAtTheLicenceCheck()
        {
            using (var run = new PartRun(typeof(AcadODTExporter)))
            {
                run.AddPoint("1", 10, 20, 30);
                string file = run.PathOf("site.dwg");

                Assert.Equal(HostRunner.NotLicensed, run.Runner.Export(file));
                Assert.Contains("not licensed: AcadODTExporter", run.Output.ToString());
                Assert.False(File.Exists(file));
            }
        }

        [Fact]
        public void ValidationNeedsASelectionThatOtherCadProgramsCanTake()
        {
            using (var run = new PartRun(typeof(AcadODTExporter)))
            {
                // Calling ValidateData directly reaches the selection messages without going
                // through the licence refusal.
                var exporter = new AcadSDFExporter();
                Assert.Equal(ValidationResult.DataInvalid, exporter.ValidateData(run.Runner.Project, new ExportInputData(), out var errors, out _));
                Assert.Equal("Cannot export; nothing is selected.", errors["Selection"]);

                run.AddPoint("1", 10, 20, 30);
                var all = new ExportInputData(run.Runner.Project.GetMemberContainer(MandatoryContainers.Root));
                // Once there is a selection, the project's own setting is checked next.
                Assert.Equal(ValidationResult.DataInvalid, exporter.ValidateData(run.Runner.Project, all, out errors, out _));
                Assert.StartsWith("Project does not have Drawing Database Exporter enabled", (string)errors["Selection"]);
            }
        }

        [Fact]
        public void ExportRefusesWithoutTheCadConsoleOrItsPluginAndForAnUnsavedProject()
        {
            using (var run = new PartRun(typeof(AcadODTExporter)))
            {
                var project = run.Runner.Project;
                var input = new ExportInputData(project.GetMemberContainer(MandatoryContainers.Root));
                var exporter = new AcadODTExporter();
                // The folder starts empty. Each step below adds one file and moves the failure one
                // check on: console, then plugin, then the unsaved project.
                string cad = Directory.CreateDirectory(run.PathOf("cad")).FullName;
                ConfigurationHelper.AppSettings["accoreconsole_location"] = cad;
                try
                {
                    var e = Assert.Throws<ExporterFailureException>(() => exporter.Export(project, input, run.PathOf("a.dwg")));
                    Assert.StartsWith("Could not find Autocad installation", e.Message);

                    File.WriteAllText(Path.Combine(cad, "accoreconsole.exe"), "");
                    e = Assert.Throws<ExporterFailureException>(() => exporter.Export(project, input, run.PathOf("a.dwg")));
                    Assert.StartsWith("Could not find Interop Plugin", e.Message);

                    File.WriteAllText(Path.Combine(cad, "BrimetoInterop.dll"), "");
                    // A modified project counts as unsaved. This is a warning, not a failure.
                    project.Modified = true;
                    var w = Assert.Throws<ExporterWarningException>(() => exporter.Export(project, input, run.PathOf("a.dwg")));
                    Assert.Equal("Save project before operation", w.Message);
                }
                finally
                {
                    // AppSettings is shared, so the key is removed for later tests.
                    ConfigurationHelper.AppSettings.Remove("accoreconsole_location");
                }
            }
        }

        [Fact]
        public void PollingTheConversionJobReadsItsStateFromTheFilesInItsWorkingFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "import1-job-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            using (var job = new InteropAdapter { InteropStatus = JobStatus.IN_PROGRESS, WorkingFolder = folder, ProcessId = Process.GetCurrentProcess().Id })
            {
                JobStatus? reported = null;
                job.StatusChanged += (s, e) => reported = e.Status;

                ((IPassive)job).PollJob();
                // With no files in the folder, an in-progress job reports Running.
                Assert.Equal(JobStatus.Running, reported);

                // cancel.log alone moves the job to Cancelled.
                File.WriteAllText(Path.Combine(folder, "cancel.log"), "");
                ((IPassive)job).PollJob();
                Assert.Equal(JobStatus.Cancelled, job.Status);
            }
            // Dispose removed the working folder, so it is made again for the second job.
            Assert.False(Directory.Exists(folder));

            Directory.CreateDirectory(folder);
            using (var job = new InteropAdapter { InteropStatus = JobStatus.Running, WorkingFolder = folder, ProcessId = Process.GetCurrentProcess().Id })
            {
                // With both exception.log and output.zip present, the job ends Successful.
                File.WriteAllText(Path.Combine(folder, "exception.log"), "");
                File.WriteAllText(Path.Combine(folder, "output.zip"), "");
                ((IPassive)job).PollJob();
                Assert.Equal(JobStatus.Successful, job.Status);
                ((IPassive)job).PollJob();
                Assert.Equal(JobStatus.Successful, job.Status);
            }
        }
    }
}
