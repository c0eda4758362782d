using System.IO;
using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.Client;
using Takeoff.Reports;
using Takeoff.UI;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>027's build-takeoff-surfaces command on the host runner's project.</summary>
    [Collection("Host runner")]
    public class BuildTakeoffSurfacesTests
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());

        public BuildTakeoffSurfacesTests()
        {
            runner.Start(typeof(BuildTakeoffSurfaces).Assembly.Location);
        }

        [Fact]
        public void TheRunnerStopsBuildTakeoffSurfacesAtItsLicence()
        {
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("BuildTakeoffSurfaces", new object[0]));
        }

        // Behind the licence: a project without takeoff surfaces cannot be built until the command makes them.
        [Fact]
        public void ExecuteMakesTheExistingAndDesignSurfacesTheTakeoffNeeds()
        {
            Project project = runner.Project.VceCoreProject;
            // A fresh project has no takeoff surfaces yet, so it cannot be built. A null project
            // gives false as well.
            Assert.False(BuildTakeoffSurfaces.CanBuildTakeoffSurface(project));
            Assert.False(BuildTakeoffSurfaces.CanBuildTakeoffSurface(null));

            // Execute is called directly because the runner would stop at the licence.
            new BuildTakeoffSurfaces().Execute();

            var settings = TakeoffSettings.ProvideObject(project);
            var surfaces = project.GetMemberContainer(MandatoryContainers.WorldView).OfType<LayerSurface>().ToArray();
            // The settings hold surface serial numbers, and each must match a LayerSurface in the
            // world view.
            Assert.Contains(surfaces, s => s.SerialNumber == settings.ExistingSurface);
            Assert.Contains(surfaces, s => s.SerialNumber == settings.DesignSurface);
            Assert.True(BuildTakeoffSurfaces.CanBuildTakeoffSurface(project));
        }
    }
}
