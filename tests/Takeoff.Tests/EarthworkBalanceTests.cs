using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Takeoff.Reports;
using Takeoff.UI;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>027's earthwork balance panel on the host runner's project: the report data of the takeoff's surfaces and the
    /// elevation change that balances them.</summary>
    [Collection("Host runner")]
    public class EarthworkBalanceTests
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());

        public EarthworkBalanceTests()
        {
            runner.Start(typeof(AnalyzeEarthworkBalanceUI).Assembly.Location);
        }

        /// <summary>A surface over the square (0,0)-(10,10) whose height is slope * x + offset.</summary>
        private Model3D Surface(WorldView world, double slope, double offset)
        {
            var surface = world.Add<Model3D>();
            foreach (var (x, y) in new[] { (0.0, 0.0), (10.0, 0.0), (10.0, 10.0), (0.0, 10.0) })
                surface.Vertices.Add(new Point3D(x, y, slope * x + offset));
            surface.Triangles.Add(new[] { 0, 1, 2 });
            surface.Triangles.Add(new[] { 0, 2, 3 });
            return surface;
        }

        // Flat ground against a design at x - 4: 80 of cut (x < 4) and 180 of fill over 100 of plan area, 100 short. Lowering
        // the design by 1 (to x - 5) balances it: the panel's adjustment to an elevation is -100 / 100 = -1.
        [Fact]
        public void TheBalanceLowersAShortDesignByTheShortfallOverTheArea()
        {
            var project = runner.Project.VceCoreProject;
            var world = (WorldView)project.GetMemberContainer(MandatoryContainers.WorldView);
            var settings = TakeoffSettings.ProvideObject(project);
            settings.ExistingSurface = Surface(world, 0, 0).SerialNumber;
            settings.DesignSurface = Surface(world, 1, -4).SerialNumber;

            using (var panel = new AnalyzeEarthworkBalanceUI(null))
            {
                ((RadioButton)Member(panel, "rdbToElevation")).Checked = true;
                var report = new TakeoffReportSettings { PrintVolumesSection = true, AreasOfInterest = new List<UserSelection>() };
                var failed = (bool)typeof(AnalyzeEarthworkBalanceUI).GetMethod("ComputeBalance", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(panel, new object[] { report });

                Assert.False(failed);
                var results = Member(panel, "results");
                Assert.Equal(80.0, (double)Member(results, "BankCut"), 6);
                Assert.Equal(180.0, (double)Member(results, "BankFillRequired"), 6);
                Assert.Equal(-100.0, (double)Member(results, "BankDifference"), 6);
                Assert.Equal(100.0, (double)Member(results, "TotalArea"), 6);
                Assert.Equal(-1.0, (double)Member(results, "ElevationAdjustment"), 6);
            }
        }

        // An area-of-interest collection renamed while the panel is open is listed under its new name.
        [Fact]
        public void ARenamedAreaOfInterestCollectionIsListedUnderItsNewName()
        {
            var project = runner.Project.VceCoreProject;
            var selections = project.GetMemberContainer(MandatoryContainers.SelectionSetContainer);
            var collections = (StaticSelection)selections.Add(typeof(StaticSelection).GUID);
            TakeoffSettings.ProvideObject(project).AOI_Collections = collections;
            var pad = (StaticSelection)selections.Add(typeof(StaticSelection).GUID);
            pad.Name = "Pad";
            collections.Add(pad.SerialNumber);

            using (var panel = new AnalyzeEarthworkBalanceUI(null))
            {
                panel.LoadAOIs(preserve: false);
                pad.Name = "Parking";
                Brimeto.Vce.Core.ModelEvents.RaiseEntityEdited(project, pad.SerialNumber);

                Assert.Equal(new[] { "Parking" }, ((ListView)Member(panel, "lstAOIs")).Items.Cast<ListViewItem>().Select(item => item.Text));
            }
        }

        private static object Member(object owner, string name)
            => owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
    }
}
