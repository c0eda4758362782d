/*
 * Drives the site-regions identifying panel against a project the constructor prepares: a layer in
 * the landscape category, a closed square line string on that layer, and one site improvement
 * material. Identify fills the panel's private controls through reflection and presses OK through
 * PressOk. The tests then read the site improvements in the world view, the panel's region builder
 * and its status provider to see what OK did. Each test gets a new runner and project, so the
 * improvements counted are only those made by its own OK presses.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Controls;
using Takeoff.Reports;
using Takeoff.UI;
using Xunit;
using Layer = Brimeto.Vce.Core.Components.Layer;

namespace Takeoff.Tests
{
    /// <summary>027's site-regions identifying command on the host runner's project: a landscape layer whose line closes the
    /// square (0,0)-(10,10).</summary>
    [Collection("Host runner")]
    public class IdentifySiteRegionsTests
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());
        /// <summary>
        /// Both fields are set once in the constructor and read by the helpers and the assertions.
        /// </summary>
        private readonly Project project;
        private readonly MiscArea pavement;

        /// <summary>A host command the panel puts on its toolbar (its caption and image).</summary>
        private class HostCommand : Brimeto.Vce.UI.BaseCommands.CommandBase
        {
            private readonly string key;
            public HostCommand(string key) { this.key = key; }
            public override string Key => key;
            public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall => new Brimeto.Sdk.UserInterfaces.RasterBitmap(new System.Drawing.Bitmap(16, 16));
        }

        public IdentifySiteRegionsTests()
        {
            runner.Start(typeof(IdentifySiteRegions).Assembly.Location);
            project = runner.Project.VceCoreProject;
            // The panel looks up these six host commands by key for its toolbar, so each is
            // registered with a HostCommand answering that key before any panel is built.
            foreach (var key in new[] { "CmdIdentifySiteRegionsUI", "ConstructionCommandsHighlightEntitiesUI", "CmdReportCalculations",
                "CmdCoordinateGeometryUI", "ConstructionCommandsSelectEntityUI", "CmdEsc" })
                Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.Register(key, () => new HostCommand(key));
            var layer = (Layer)((LayerCollection)project.GetMemberContainer(MandatoryContainers.Layer)).Add(typeof(Layer));
            // The layer's user attribute under LayerSurface.LayerAttributeKey is set to the
            // landscape category cast to uint, and the identified improvement is expected to carry
            // that same category.
            layer.UserAttributes()[LayerSurface.LayerAttributeKey] = (uint)LayerSurfaceCategory.TopSoilLandscape;
            var outline = ((WorldView)project.GetMemberContainer(MandatoryContainers.WorldView)).Add<Linestring>();
            outline.Layer = layer.SerialNumber;
            // The line string ends on its start point (0,0), so it closes the 10 by 10 square:
            // (5,5) lies inside it and (20,5) lies outside.
            outline.Append(new PolySeg(new[] { new Point3D(0, 0, 0), new Point3D(10, 0, 0), new Point3D(10, 10, 0), new Point3D(0, 10, 0), new Point3D(0, 0, 0) }));
            // The material goes into the takeoff's site improvement material collection; as the
            // only entry it is the first one listed, which Identify relies on.
            pavement = (MiscArea)TakeoffSettings.ProvideSiteImprovementMaterialCollection(project).Add(typeof(MiscArea));
            pavement.Name = "Pavement";
            pavement.UserCategory = "Paving";
        }

        private static T Field<T>(Control panel, string name)
            => (T)panel.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);

        /// <summary>
        /// Every TakeoffSiteImprovement in the world view is returned, so a later call also sees
        /// the ones made by earlier OK presses.
        /// </summary>
        private TakeoffSiteImprovement[] SiteImprovements()
            => project.GetMemberContainer(MandatoryContainers.WorldView).OfType<TakeoffSiteImprovement>().ToArray();

        /// <summary>The landscape regions chosen for placing site improvements of the first material listed (the new-site group
        /// collapsed), and OK pressed with the location given.</summary>
        private IdentifySiteRegionsUI Identify(Point3D location)
        {
            var panel = new IdentifySiteRegionsUI(new IdentifySiteRegions());
            Field<RadioButton>(panel, "other").Checked = true;
            Field<RadioButton>(panel, "showCreated").Checked = true;
            // The explorer bar group is picked by its position, 3, so reordering the bar's groups
            // would collapse a different one.
            Field<Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar>(panel, "explorerBar").Groups[3].Expanded = false;
            // The location is given here with GridCoordinateSystem.Instance;
            // ATypedLocationIsIdentifiedToo passes no coordinate system, to cover the other case.
            Field<CoordinateEdit>(panel, "ptOriginal").SetCoordinate(location, project, GridCoordinateSystem.Instance);
            PressOk(panel);
            return panel;
        }

        /// <summary>
        /// Ok_Click is private and is invoked with the panel as sender and EventArgs.Empty, in the
        /// same way a button click would call it.
        /// </summary>
        private static void PressOk(Control panel)
            => panel.GetType().GetMethod("Ok_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { panel, EventArgs.Empty });

        [Fact]
        public void TheRunnerStopsSiteRegionIdentifyingAtItsLicence()
        {
            // The runner's command key is the command class's own name, taken with nameof.
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand(nameof(IdentifySiteRegions), new object[0]));
        }

        // Behind the licence: the region the location lies in becomes a site improvement of the landscape category with the
        // material chosen, and the region is marked with it.
        [Fact]
        public void TheRegionAtTheLocationIsIdentifiedAsASiteImprovement()
        {
            using (var panel = Identify(new Point3D(5, 5, 0)))
            {
                // A single OK at (5,5) must leave exactly one improvement.
                var improvement = Assert.Single(SiteImprovements());
                Assert.Equal(LayerSurfaceCategory.TopSoilLandscape, improvement.SurfaceLayerCategory);
                // MaterialProperties holds the chosen material's serial number, here the Pavement
                // material made in the constructor.
                Assert.Equal(pavement.SerialNumber, improvement.MaterialProperties);
                Assert.Equal(new Point3D(5, 5, 0), improvement.Location);
                // The builder's single region is linked back to the improvement: RegionAOI.GetID
                // on it returns the improvement's serial number.
                var region = Assert.Single(Field<RegionBuilder>(panel, "builder").Regions());
                Assert.Equal(improvement.SerialNumber, RegionAOI.GetID(region));
            }
        }

        // A location typed in as plain coordinates, without a coordinate system, is taken as well.
        [Fact]
        public void ATypedLocationIsIdentifiedToo()
        {
            using (var panel = new IdentifySiteRegionsUI(new IdentifySiteRegions()))
            {
                Field<RadioButton>(panel, "other").Checked = true;
                Field<RadioButton>(panel, "showCreated").Checked = true;
                Field<Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar>(panel, "explorerBar").Groups[3].Expanded = false;
                Field<CoordinateEdit>(panel, "ptOriginal").SetCoordinate(new Point3D(5, 5, 0), project);
                PressOk(panel);
            }
            // This check runs after the panel is disposed, and the improvement made by OK is still
            // in the world view.
            Assert.Equal(new Point3D(5, 5, 0), Assert.Single(SiteImprovements()).Location);
        }

        // A location outside every region, and a region identified already, are refused on the location box.
        [Fact]
        public void ALocationOutsideEveryRegionOrInAnIdentifiedOneIsRefused()
        {
            // (20,5) lies 10 beyond the square's right edge at x = 10, so no region contains it
            // and nothing is made.
            using (var panel = Identify(new Point3D(20, 5, 0)))
            {
                Assert.Empty(SiteImprovements());
                // A refusal is any non-empty error on the location edit.
                Assert.NotEqual(string.Empty, Field<StatusProvider>(panel, "statusProvider").GetError(Field<CoordinateEdit>(panel, "ptOriginal")));
            }
            using (var panel = Identify(new Point3D(5, 5, 0)))
            {
                // The second Identify has already made the region's improvement, so this extra OK
                // at the same location must leave the count at one and put an error on the
                // location edit.
                PressOk(panel);
                Assert.Single(SiteImprovements());
                Assert.NotEqual(string.Empty, Field<StatusProvider>(panel, "statusProvider").GetError(Field<CoordinateEdit>(panel, "ptOriginal")));
            }
        }
    }
}
