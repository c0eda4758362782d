/*
 * Starts the host runner from the takeoff assembly, registers the toolbar commands the map layers
 * panel looks up, and builds a map library in a separate source project that maps an "Old curb"
 * layer onto a subgrade "Curb" layer. The library is saved to a per-instance temp file, and the
 * runner project's takeoff settings point at it. Tests then drive the panel through its private
 * members: OnLoad, a layer picked in m_layerSelect, then Ok_Click. Dispose removes the temp file.
 * The "Host runner" collection keeps these tests from running in parallel with the other classes
 * that share the runner.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Controls;
using Takeoff.Reports;
using Takeoff.UI;
using Layer = Brimeto.Vce.Core.Components.Layer;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>027's map layers command on the host runner's project, with a map library whose "Old curb" layer maps to a
    /// subgrade layer "Curb".</summary>
    [Collection("Host runner")]
    public class MapLayersCmdTests : IDisposable
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());
        private readonly Project project;
        /// <summary>
        /// A fresh GUID ("N" format, 32 hex digits without hyphens) gives each test instance its
        /// own library file, so tests never read or delete each other's file.
        /// </summary>
        private readonly string libraryFile = Path.Combine(Path.GetTempPath(), "takeoff-map-" + Guid.NewGuid().ToString("N") + ".xml");

        /// <summary>A host command the panel puts on its toolbar (its caption and image).</summary>
        private class HostCommand : Brimeto.Vce.UI.BaseCommands.CommandBase
        {
            private readonly string key;
            public HostCommand(string key) { this.key = key; }
            public override string Key => key;
            /// <summary>
            /// Returns a new 16 × 16 bitmap on each read, so the panel always gets an image for the
            /// toolbar button.
            /// </summary>
            public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall => new Brimeto.Sdk.UserInterfaces.RasterBitmap(new System.Drawing.Bitmap(16, 16));
        }

        /// <summary>A project member drawn on a layer (what the layer maps move).</summary>
        private class DrawnMember : Brimeto.Vce.Core.EntityBase, IViewMember
        {
            public DrawnMember(uint serialNumber) : base(serialNumber) { }
            public Color Color { get; set; }
            /// <summary>
            /// Holds the serial number of the member's layer; this is the value OK rewrites when it
            /// maps layers.
            /// </summary>
            public uint Layer { get; set; }
            public bool Visible { get; set; } = true;
        }

        public MapLayersCmdTests()
        {
            // Start must come first, because the project read on the next line comes from the
            // started runner.
            runner.Start(typeof(MapLayersCmd).Assembly.Location);
            project = runner.Project.VceCoreProject;
            // Each key's factory builds a new command on each request, keyed the same as the
            // lookup.
            foreach (var key in new[] { "MapSurfaceToLayerCmd", "LayerManagerCmd", "UseDataMapCmd" })
                Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.Register(key, () => new HostCommand(key));

            // The library is built in its own project, so the runner's project has no "Curb" layer
            // until OK maps one in.
            var source = new Project("source");
            // The surface category is stored as a uint user attribute under the layer-surface key;
            // GetSurfaceCategory reads it back in the OK test.
            AddLayer(source, "Curb").UserAttributes()[LayerSurface.LayerAttributeKey] = (uint)LayerSurfaceCategory.Subgrade;
            Layer oldCurb = AddLayer(source, "Old curb");
            var library = new MapLayers(source, libraryFile);
            library.CreateBlankMap();
            library.AddAllLayers();
            library.AddLayerMap("Curb", oldCurb);
            library.SaveProjectLibrary();
            ((Brimeto.Vce.Data.Construction.Takeoff.MSILibrary)library).Save();
            TakeoffSettings.ProvideObject(project).MaterialLibraryPath = libraryFile;
        }

        public void Dispose()
        {
            if (File.Exists(libraryFile)) File.Delete(libraryFile);
        }

        private static Layer AddLayer(Project project, string name)
        {
            var layer = (Layer)((LayerCollection)project.GetMemberContainer(MandatoryContainers.Layer)).Add(typeof(Layer));
            layer.Name = name;
            return layer;
        }

        /// <summary>The panel opened with a layer picked in its layer box.</summary>
        private MapLayersCmdUI Panel(Layer picked)
        {
            var panel = new MapLayersCmdUI(new MapLayersCmd());
            // The panel is never shown, so OnLoad is invoked directly to fill its controls before
            // a layer can be picked.
            Call(panel, "OnLoad", EventArgs.Empty);
            ((Brimeto.Vce.UI.Controls.Layer)typeof(MapLayersCmdUI).GetField("m_layerSelect", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel)).SelectBySerialNumber(picked.SerialNumber, project);
            return panel;
        }

        private static object Call(Control panel, string name, params object[] args)
            => panel.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, args);

        [Fact]
        public void TheRunnerStopsMapLayersAtItsLicence()
        {
            // Through the runner the command stops at its licence, which is why the other tests
            // call the panel's handlers directly.
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand(new MapLayersCmd().Key, new object[0]));
        }

        // Behind the licence: OK maps the project's "Old curb" member onto the library's subgrade layer "Curb".
        [Fact]
        public void OkMapsTheLayersByTheLibrary()
        {
            Layer oldCurb = AddLayer(project, "Old curb");
            var member = (DrawnMember)project.GetMemberContainer(MandatoryContainers.Viewable).Add(typeof(DrawnMember));
            member.Layer = oldCurb.SerialNumber;
            using (var panel = Panel(oldCurb))
                Call(panel, "Ok_Click", panel, EventArgs.Empty);
            // Single fails if OK made no "Curb" layer or more than one.
            Layer curb = ((LayerCollection)project.GetMemberContainer(MandatoryContainers.Layer)).Cast<Layer>().Single(l => l.Name == "Curb");
            Assert.Equal(curb.SerialNumber, member.Layer);
            Assert.Equal(LayerSurfaceCategory.Subgrade, MapLayers.GetSurfaceCategory(project, curb));
        }

        // A library file that can't be read stops OK with its error on the file box; no layer is made.
        [Fact]
        public void AnUnreadableLibraryIsRefused()
        {
            // Overwrites the saved library with text that cannot be read as one.
            File.WriteAllText(libraryFile, "not a library");
            using (var panel = Panel(AddLayer(project, "Old curb")))
            {
                Call(panel, "Ok_Click", panel, EventArgs.Empty);
                var file = (Control)typeof(MapLayersCmdUI).GetField("m_textMappingDialog", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
                var status = (StatusProvider)typeof(MapLayersCmdUI).GetField("m_statusProvider", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
                Assert.NotEqual(string.Empty, status.GetError(file));
            }
            Assert.DoesNotContain(((LayerCollection)project.GetMemberContainer(MandatoryContainers.Layer)).Cast<Layer>(), l => l.Name == "Curb");
        }

        // The layer name box is made with a horizontal scroll bar for its long names, and without the sorting and owner-draw
        // styles.
        [Fact]
        public void TheLayerNameBoxScrollsSideways()
        {
            using (var box = new MapLayerComboBox())
            {
                // CreateParams is protected on Control, so it is read by reflection; the style
                // bits are masked out of it.
                int style = ((CreateParams)typeof(Control).GetProperty("CreateParams", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box)).Style;
                Assert.Equal(0x00100000, style & 0x00100000);
                Assert.Equal(0, style & (0x0100 | 0x0020));
            }
        }
    }
}
