/*
 * Tests the use-excess-topsoil panel on a project built inside a host runner, calling the panel's
 * non-public members through reflection. The constructor starts the runner and registers the
 * toolbar commands the panel uses. It then adds a roadway-tagged layer with a closed square
 * outline and a topsoil landscape at its centre whose depth method starts as ConstantDepth.
 * Panel() loads the panel and builds its topsoil preview, and Pick() feeds a mouse-picked location
 * into the coordinate edit. Each test then presses OK or checks the status error, and compares the
 * landscape's depth method and depth.
 */
using System;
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
    /// <summary>027's use-excess-topsoil command on the host runner's project: a roadway layer closing the square (0,0)-(10,10)
    /// with a topsoil landscape placed inside it.</summary>
    [Collection("Host runner")]
    public class UseExcessTopsoilTests
    {
        /// <summary>
        /// Output is kept in memory; a new runner and project are made for each test because xUnit
        /// creates a new instance per test.
        /// </summary>
        private readonly HostRunner runner = new HostRunner(new StringWriter());
        private readonly Project project;
        private readonly TakeoffSiteImprovement landscape;

        /// <summary>A host command the panel puts on its toolbar (its caption and image).</summary>
        private class HostCommand : Brimeto.Vce.UI.BaseCommands.CommandBase
        {
            private readonly string key;
            public HostCommand(string key) { this.key = key; }
            public override string Key => key;
            /// <summary>
            /// Each read returns a new blank 16x16 bitmap, giving the toolbar an image.
            /// </summary>
            public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall => new Brimeto.Sdk.UserInterfaces.RasterBitmap(new System.Drawing.Bitmap(16, 16));
        }

        public UseExcessTopsoilTests()
        {
            runner.Start(typeof(UseExcessTopsoil).Assembly.Location);
            project = runner.Project.VceCoreProject;
            // Each lambda captures its own iteration's key, so each registered command reports the
            // key it was registered under.
            foreach (var key in new[] { "TakeoffProjectSettings", "TakeoffRubiesExplorerUI", "TakeoffHelpUI" })
                Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.Register(key, () => new HostCommand(key));
            var layer = (Layer)((LayerCollection)project.GetMemberContainer(MandatoryContainers.Layer)).Add(typeof(Layer));
            // The category is stored as a uint user attribute; it is what turns the outline into a
            // roadway region.
            layer.UserAttributes()[LayerSurface.LayerAttributeKey] = (uint)LayerSurfaceCategory.Roadway;
            var world = (WorldView)project.GetMemberContainer(MandatoryContainers.WorldView);
            var outline = world.Add<Linestring>();
            outline.Layer = layer.SerialNumber;
            // The last point repeats the first, closing the square (0,0)-(10,10).
            outline.Append(new PolySeg(new[] { new Point3D(0, 0, 0), new Point3D(10, 0, 0), new Point3D(10, 10, 0), new Point3D(0, 10, 0), new Point3D(0, 0, 0) }));
            var material = (TopsoilLandscape)TakeoffSettings.ProvideSiteImprovementMaterialCollection(project).Add(typeof(TopsoilLandscape));
            material.Name = "Lawn";
            landscape = world.Add<TakeoffSiteImprovement>();
            landscape.Name = string.Empty;
            landscape.SurfaceLayerCategory = LayerSurfaceCategory.Roadway;
            landscape.MaterialProperties = material.SerialNumber;
            landscape.Location = new Point3D(5, 5, 0);
            // Starting from ConstantDepth lets the tests tell whether OK changed the method
            // (AddedDepth) or left it alone.
            landscape.DepthAdjustmentMethod = TopsoilLandscapeDepthAdjustmentMethod.ConstantDepth;
        }

        private static object Call(Control panel, string name, params object[] args)
            => panel.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, args);

        private static T Field<T>(Control panel, string name)
            => (T)panel.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);

        /// <summary>The panel opened, its topsoil regions built and (as when it comes back on top) marked with the site improvements
        /// in them.</summary>
        private UseExcessTopsoilUI Panel()
        {
            var panel = new UseExcessTopsoilUI(new UseExcessTopsoil());
            // OnLoad is called by reflection because the panel is never shown, so the form would
            // not raise it.
            Call(panel, "OnLoad", EventArgs.Empty);
            // Builds the roadway regions the picks are tested against, matching the landscape's
            // SurfaceLayerCategory.
            Call(panel, "CreateTopsoilPreview", LayerSurfaceCategory.Roadway);
            return panel;
        }

        /// <summary>A location picked in the view: the edit takes it and tells the panel.</summary>
        private CoordinateEdit Pick(Control panel, Point3D location)
        {
            var edit = Field<CoordinateEdit>(panel, "m_coordinate");
            // A mouse input with the grid coordinate system, passing null for the remaining
            // argument.
            edit.SetCoordinate(location, project, Brimeto.Sdk.UI.InputMethod.Mouse, GridCoordinateSystem.Instance, null);
            // The change handler is invoked directly so the panel validates the pick just as it
            // would for an edit event.
            Call(panel, "OnCoordinateChanged", edit, new Brimeto.Sdk.UI.ValueChangedEventArgs(Brimeto.Sdk.UI.InputMethod.Mouse));
            return edit;
        }

        [Fact]
        public void TheRunnerStopsUseExcessTopsoilAtItsLicence()
        {
            // The command key comes from a new command instance; without a licence the runner
            // returns NotLicensed.
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand(new UseExcessTopsoil().Key, new object[0]));
        }

        // Behind the licence: the landscape picked in the view takes its excess topsoil as an added depth of 0.2.
        [Fact]
        public void TheLandscapePickedTakesTheExcessAsAnAddedDepth()
        {
            using (var panel = Panel())
            {
                Pick(panel, new Point3D(5, 5, 0));
                var converter = Field<object>(panel, "m_methodConverter");
                var method = Field<ComboBox>(panel, "m_comboMethod");
                // The combo holds strings made by the panel's converter, so the item for
                // AddedDepth is obtained from ConvertToString(object) and selected.
                method.SelectedItem = converter.GetType().GetMethod("ConvertToString", new[] { typeof(object) }).Invoke(converter, new object[] { TopsoilLandscapeDepthAdjustmentMethod.AddedDepth });
                Field<DistanceEdit>(panel, "m_distThickness").Text = "0.2";
                // OK is sent with the panel as sender; the depth of 0.2 is then checked to 9
                // decimal places.
                Call(panel, "OnOK", panel, EventArgs.Empty);
            }
            Assert.Equal(TopsoilLandscapeDepthAdjustmentMethod.AddedDepth, landscape.DepthAdjustmentMethod);
            Assert.Equal(0.2, landscape.DepthAdjustment, 9);
        }

        // A pick outside every roadway region is refused and the landscape keeps its constant depth.
        [Fact]
        public void APickOutsideEveryRegionIsRefused()
        {
            using (var panel = Panel())
            {
                // x = 20 lies outside the square's 0 to 10 range, so the pick falls in no roadway
                // region.
                var location = Pick(panel, new Point3D(20, 5, 0));
                Call(panel, "OnOK", panel, EventArgs.Empty);
                Assert.NotEqual(string.Empty, Field<StatusProvider>(panel, "m_statusProvider").GetError(location));
            }
            // The method stays at the ConstantDepth set in the constructor, showing that OK
            // applied nothing.
            Assert.Equal(TopsoilLandscapeDepthAdjustmentMethod.ConstantDepth, landscape.DepthAdjustmentMethod);
        }

        // A location typed in (no point name, no coordinate system) is a location: it is not called invalid.
        [Fact]
        public void ATypedLocationIsNotCalledInvalid()
        {
            using (var panel = Panel())
            {
                var edit = Field<CoordinateEdit>(panel, "m_coordinate");
                // This overload takes only the point and project, leaving out the input method,
                // coordinate system and point name.
                edit.SetCoordinate(new Point3D(5, 5, 0), project);
                Call(panel, "OnCoordinateChanged", edit, new Brimeto.Sdk.UI.ValueChangedEventArgs(Brimeto.Sdk.UI.InputMethod.Keyboard));
                Assert.Equal(string.Empty, Field<StatusProvider>(panel, "m_statusProvider").GetError(edit));
            }
        }
    }
}
