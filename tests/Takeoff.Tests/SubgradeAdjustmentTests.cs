/*
 * Tests the subgrade adjustment panel by building a small project inside a host runner and driving
 * the panel's non-public members through reflection. The constructor starts the runner and
 * registers the toolbar commands the panel uses. It then adds a layer tagged as subgrade with a
 * closed square outline, and a site improvement at the square's centre that refers to a
 * nonspecific subgrade material. Each test builds the panel, fills its location and thickness
 * edits, and calls its private selection and apply methods. It then checks the improvement's depth
 * fields or the status error shown on the location edit.
 */
using System.IO;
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
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Controls;
using Takeoff.Reports;
using Takeoff.UI;
using Xunit;
using Layer = Brimeto.Vce.Core.Components.Layer;

namespace Takeoff.Tests
{
    /// <summary>027's subgrade adjustment command on the host runner's project: a subgrade layer closing the square (0,0)-(10,10)
    /// with a nonspecific subgrade placed inside it.</summary>
    [Collection("Host runner")]
    public class SubgradeAdjustmentTests
    {
        /// <summary>
        /// Runner output goes to an in-memory writer; xUnit creates a new instance per test, so
        /// each test starts its own runner and project.
        /// </summary>
        private readonly HostRunner runner = new HostRunner(new StringWriter());
        private readonly Project project;
        private readonly TakeoffSiteImprovement subgrade;

        /// <summary>A host command the panel puts on its toolbar (its caption and image).</summary>
        private class HostCommand : Brimeto.Vce.UI.BaseCommands.CommandBase
        {
            private readonly string key;
            public HostCommand(string key) { this.key = key; }
            public override string Key => key;
            /// <summary>
            /// A fresh blank 16x16 bitmap is returned on each read, which is enough to give the
            /// toolbar an image.
            /// </summary>
            public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall => new Brimeto.Sdk.UserInterfaces.RasterBitmap(new System.Drawing.Bitmap(16, 16));
        }

        public SubgradeAdjustmentTests()
        {
            // The path of the assembly that defines the command is passed to the runner before the
            // project is read on the next line.
            runner.Start(typeof(ConfigureSubgradeAdjustments).Assembly.Location);
            project = runner.Project.VceCoreProject;
            // Each lambda captures its own loop variable, so every key yields a command reporting
            // that same key.
            foreach (var key in new[] { "Address Manager...", "AddressOptions", "Global_Close" })
                Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.Register(key, () => new HostCommand(key));
            // The layer is tagged through a user attribute holding the category as a uint; this
            // tag is what makes its outline a subgrade boundary.
            var layer = (Layer)((LayerCollection)project.GetMemberContainer(MandatoryContainers.Layer)).Add(typeof(Layer));
            layer.UserAttributes()[LayerSurface.LayerAttributeKey] = (uint)LayerSurfaceCategory.Subgrade;
            var world = (WorldView)project.GetMemberContainer(MandatoryContainers.WorldView);
            var outline = world.Add<Linestring>();
            outline.Layer = layer.SerialNumber;
            // Five points, the last repeating the first, so the outline closes the square
            // (0,0)-(10,10).
            outline.Append(new PolySeg(new[] { new Point3D(0, 0, 0), new Point3D(10, 0, 0), new Point3D(10, 10, 0), new Point3D(0, 10, 0), new Point3D(0, 0, 0) }));
            var material = (NonspecificSubgrade)TakeoffSettings.ProvideSiteImprovementMaterialCollection(project).Add(typeof(NonspecificSubgrade));
            material.Name = "Undercut";
            // The improvement's category matches the layer's, and its location (5,5) lies inside
            // the square, so the subgrade region contains it.
            subgrade = world.Add<TakeoffSiteImprovement>();
            subgrade.Name = string.Empty;
            subgrade.SurfaceLayerCategory = LayerSurfaceCategory.Subgrade;
            subgrade.MaterialProperties = material.SerialNumber;
            subgrade.Location = new Point3D(5, 5, 0);
        }

        /// <summary>
        /// Finds a non-public instance method by name alone; an overloaded name throws an ambiguity
        /// error, and an exception inside the method arrives wrapped in TargetInvocationException.
        /// </summary>
        private static object Call(Control panel, string name, params object[] args)
            => panel.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, args);

        /// <summary>
        /// Reads a non-public instance field by name and casts it; a wrong name or type fails the
        /// test with an exception rather than an assertion.
        /// </summary>
        private static T Field<T>(Control panel, string name)
            => (T)panel.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);

        /// <summary>The panel with the subgrade regions built and marked with the site improvements in them.</summary>
        private ConfigureSubgradeAdjustmentsUI Panel()
        {
            var panel = new ConfigureSubgradeAdjustmentsUI(new ConfigureSubgradeAdjustments());
            Call(panel, "BuildAndShowRegions", LayerSurfaceCategory.Subgrade);
            Call(panel, "BuildAndShowRegions", LayerSurfaceCategory.Subgrade);
            return panel;
        }

        [Fact]
        public void TheRunnerStopsSubgradeAdjustmentsAtTheirLicence()
        {
            // With no licence, the runner returns its NotLicensed result instead of running the
            // command.
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("Adjustments", new object[0]));
        }

        [Fact]
        public void TheSubgradePickedByItsLocationTakesTheDepthEntered()
        {
            using (var panel = Panel())
            {
                // (5,5) is the improvement's own location, inside the square, so selection is
                // expected to succeed.
                Field<CoordinateEdit>(panel, "locationEdit").SetCoordinate(new Point3D(5, 5, 0), project, GridCoordinateSystem.Instance);
                Assert.True((bool)Call(panel, "SelectSiteImprovement"));
                Field<DistanceEdit>(panel, "thicknessEdit").Text = "0.3";
                Call(panel, "Apply");
            }

            Assert.Equal(TopsoilLandscapeDepthAdjustmentMethod.UseSpecificValue, subgrade.DepthAdjustmentMethod);
            // The depth is compared to 9 decimal places, since the text "0.3" passes through
            // distance parsing.
            Assert.Equal(0.3, subgrade.DepthAdjustment, 9);
        }

        [Fact]
        public void ALocationOutsideEverySubgradeRegionSelectsNothing()
        {
            using (var panel = Panel())
            {
                var location = Field<CoordinateEdit>(panel, "locationEdit");
                // x = 20 lies beyond the square's 0 to 10 range, so no subgrade region contains
                // the point.
                location.SetCoordinate(new Point3D(20, 5, 0), project, GridCoordinateSystem.Instance);
                Assert.False((bool)Call(panel, "SelectSiteImprovement"));
                Assert.NotEqual(string.Empty, Field<StatusProvider>(panel, "statusProvider").GetError(location));
            }
            // DepthAdjustment is never set during setup, so 0.0 shows that nothing was applied.
            Assert.Equal(0.0, subgrade.DepthAdjustment);
        }

        // A location typed in (no point name, no coordinate system) is a location: it is not called invalid.
        [Fact]
        public void ATypedLocationIsNotCalledInvalid()
        {
            using (var panel = Panel())
            {
                var location = Field<CoordinateEdit>(panel, "locationEdit");
                location.SetCoordinate(new Point3D(5, 5, 0), project, Brimeto.Sdk.UI.InputMethod.Keyboard, null, null);
                // The handler is invoked directly with keyboard arguments so its validation runs
                // on the typed value.
                Call(panel, "LocationEdit_ValueChanged", location, new Brimeto.Sdk.UI.ValueChangedEventArgs(Brimeto.Sdk.UI.InputMethod.Keyboard));
                Assert.Equal(string.Empty, Field<StatusProvider>(panel, "statusProvider").GetError(location));
            }
        }

        [Fact]
        public void ARegionWhoseImprovementIsNoNonspecificSubgradeTakesNoDepth()
        {
            // Swapping the material for a MiscArea leaves the improvement in the region but no
            // longer a nonspecific subgrade, so selection fails and applying leaves the depth at
            // 0.0.
            subgrade.MaterialProperties = TakeoffSettings.ProvideSiteImprovementMaterialCollection(project).Add(typeof(MiscArea)).SerialNumber;
            using (var panel = Panel())
            {
                Field<CoordinateEdit>(panel, "locationEdit").SetCoordinate(new Point3D(5, 5, 0), project, GridCoordinateSystem.Instance);
                Assert.False((bool)Call(panel, "SelectSiteImprovement"));
                Field<DistanceEdit>(panel, "thicknessEdit").Text = "0.3";
                Call(panel, "ApplyDepthAdjustment");
            }

            Assert.Equal(0.0, subgrade.DepthAdjustment);
        }
    }
}
