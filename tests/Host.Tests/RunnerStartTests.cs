using System.IO;
using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.FeatureExtraction;
using Brimeto.Vce.Interfaces.Client;
using Xunit;

namespace Host.Tests
{
    // The runner's start: it loads a part, creates its snap-in initializer and opens a project.
    public class RunnerStartTests
    {
        private static string PartPath => typeof(FeatureExtractionContainer).Assembly.Location;

        [Fact]
        public void StartCreatesTheSnapInInitializerWhichAddsTheFeatureExtractionContainer()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(PartPath);
            try
            {
                // The part has exactly one snap-in initializer.
                Assert.Single(runner.Initializers);
                var container = FeatureExtractionContainer.GetUniqueInstance(runner.Project);
                Assert.Contains(container, runner.Project.GetMemberContainer(MandatoryContainers.Root));
            }
            finally
            {
                // Initializers are disposed in finally, so they are released even when an
                // assertion fails.
                foreach (var initializer in runner.Initializers.OfType<System.IDisposable>())
                    initializer.Dispose();
            }
        }

        [Fact]
        public void UnknownCommandKeyFails()
        {
            var output = new StringWriter();
            // An unknown command key fails the run, and the output names the key.
            int rc = new HostRunner(output).Run(new[] { PartPath, "--no-window", "--command", "NoSuchCommand" });
            Assert.Equal(HostRunner.Failed, rc);
            Assert.Contains("NoSuchCommand", output.ToString());
        }
    }
}
