using System;
using System.IO;
using System.Reflection;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping.Batch;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.MobileMappingCommands.BatchCommands;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>083's batch commands on the host runner's project, holding a mobile mapping batch file.</summary>
    public class MobileMappingBatchTests : IDisposable
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());
        private readonly string folder = Path.Combine(Path.GetTempPath(), "mm083-" + Guid.NewGuid().ToString("N"));
        private readonly MobileMappingBatchFile batch;

        public MobileMappingBatchTests()
        {
            runner.Start(typeof(BatchOpenSettingsFileCmd).Assembly.Location);
            Directory.CreateDirectory(folder);
            batch = (MobileMappingBatchFile)runner.Project.GetMemberContainer(MandatoryContainers.Root).Add(typeof(MobileMappingBatchFile));
        }

        public void Dispose()
        {
            GlobalSelection.SelectedMembers(runner.Project).Clear();
            Directory.Delete(folder, true);
        }

        private static void Call(object command, string name, params object[] args)
        {
            try
            {
                command.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(command, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        [Fact]
        public void TheRunnerStopsTheBatchCommandsAtTheirLicence()
        {
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("BatchExportParametersCommand", new object[0]));
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("BatchOpenSettingsFileCommand", new object[0]));
        }

        [Fact]
        public void OpeningASettingsFileSetsWhatTheBatchDoesAndAFileWithoutSettingsChangesNothing()
        {
            var notSettings = Path.Combine(folder, "notes.json");
            File.WriteAllText(notSettings, "[1, 2]");   // the mistake the reader checks for
            Call(new BatchOpenSettingsFileCmd(), "ApplyFileParameters", batch, notSettings);
            Assert.Contains("holds no batch settings", VceMessageBox.LastMessage);
            Assert.Null(batch.FilePath);
            Assert.Equal(string.Empty, batch.Export);

            var settings = Path.Combine(folder, "settings.json");
            File.WriteAllText(settings, @"{ ""Settings"": {
                ""CoordinatesSystem"": { ""CSIB"": ""UTM 33N"" },
                ""ScanGenerationOptions"": { ""MX50"": { ""ColorizationOptions"": { ""Colorize"": true } } },
                ""ExportToLASSplitSettings"": { },
                ""ExportToTopodotSettings"": { },
                ""ExportToTMXSettings"": { ""MX9Settings"": { } } } }");
            Call(new BatchOpenSettingsFileCmd(), "ApplyFileParameters", batch, settings);

            Assert.Equal(settings, batch.FilePath);
            Assert.Equal("UTM 33N", batch.CSIBString);
            Assert.True(batch.GenerateScans && batch.ColorizeScans);
            Assert.False(batch.Classify);
            Assert.Equal("LAS,TMX", batch.Export);   // Topodot without device settings is no export
            Assert.Contains("UTM 33N", batch.BatchContent);
        }

        // The export names its undo step by a hidden string of the part's that stays hidden (reading it fails): the test
        // follows it up to there.
        [Fact]
        public void ExportingTheParametersWritesTheBatchSettingsFileAndNoneForABatchWithoutSettings()
        {
            var empty = Path.Combine(folder, "empty.json");
            batch.BatchContent = "{}";   // the mistake the writer checks for
            Assert.Throws<System.Resources.MissingManifestResourceException>(() => Call(new BatchExportParametersCmd(), "ExportBatchToJSON", batch, empty));
            Assert.Equal("There are no batch settings to write.", VceMessageBox.LastMessage);
            Assert.False(File.Exists(empty));

            var written = Path.Combine(folder, "written.json");
            batch.BatchContent = @"{ ""Settings"": { ""CoordinatesSystem"": { ""CSIB"": ""UTM 33N"" }, ""ExportToLASSplitSettings"": { } } }";
            Assert.Throws<System.Resources.MissingManifestResourceException>(() => Call(new BatchExportParametersCmd(), "ExportBatchToJSON", batch, written));
            Assert.Contains("UTM 33N", File.ReadAllText(written));
        }
    }
}
