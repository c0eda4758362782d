using System;
using System.IO;
using Brimeto.Host.Runner;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>083's mission jobs through the host runner.</summary>
    public class MobileMappingJobTests : IDisposable
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());

        public MobileMappingJobTests()
        {
            runner.Start(typeof(ProjectCleanupCmd).Assembly.Location);
        }

        public void Dispose() => MobileMappingJobAdapter.RunningJob = null;

        // The cleanup asks before it starts; unattended, nobody answers yes, so nothing is cleaned.
        [Fact]
        public void CleanupAsksBeforeStartingAndRefusesWhileAnotherJobRuns()
        {
            MobileMappingJobAdapter.RunningJob = "Scan generation";   // the mistake the command checks for
            Assert.Equal(HostRunner.Ok, runner.RunCommand("I_H1", new object[0]));
            Assert.Equal("The job Scan generation is running.", VceMessageBox.LastMessage);

            MobileMappingJobAdapter.RunningJob = null;
            Assert.Equal(HostRunner.Ok, runner.RunCommand("I_H1", new object[0]));
            Assert.Contains("Cleanup Warning Msg", VceMessageBox.LastMessage);
            Assert.Null(MobileMappingJobAdapter.RunningJob);
        }
    }
}
