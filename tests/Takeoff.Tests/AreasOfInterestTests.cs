using System.IO;
using System.Linq;
using System.Reflection;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Takeoff.UI;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>027's areas-of-interest command on the host runner's project.</summary>
    [Collection("Host runner")]
    public class AreasOfInterestTests
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());

        public AreasOfInterestTests()
        {
            runner.Start(typeof(AreasOfInterestCmd).Assembly.Location);
        }

        [Fact]
        public void TheRunnerStopsAreasOfInterestAtItsLicence()
        {
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand(new AreasOfInterestCmd().Key, new object[0]));
        }

        // Behind the licence: a new area of interest is a named selection in the takeoff's collection; a blank name makes none.
        [Fact]
        public void ANewAreaOfInterestJoinsTheTakeoffsCollection()
        {
            using (var panel = new AreasOfInterestUI(new AreasOfInterestCmd()))
            {
                var project = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
                var selections = project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.SelectionSetContainer);
                // CreateAoiCollection adds into the takeoff's AOI_Collections, so that selection
                // must exist before the method is called.
                TakeoffSettings.ProvideObject(project).AOI_Collections = (StaticSelection)selections.Add(typeof(StaticSelection).GUID);
                MethodInfo create = panel.GetType().GetMethod("CreateAoiCollection", BindingFlags.Instance | BindingFlags.NonPublic);
                // A blank name returns null.
                Assert.Null(create.Invoke(panel, new object[] { "" }));
                // The method is private, so it is reached through reflection with the name as its
                // one argument.
                var aoi = (UserSelection)create.Invoke(panel, new object[] { "Pad" });
                Assert.Equal("Pad", aoi.Name);
                // The collection is searched by element, hence the Cast to object.
                Assert.Contains(aoi, TakeoffSettings.ProvideObject(project).AOI_Collections.Cast<object>());
            }
        }
    }
}
