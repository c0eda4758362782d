using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Takeoff.Reports;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>The takeoff map library of 089 (what 027's map-layers command drives): layer maps written from one
    /// project and applied to another.</summary>
    public class MapLayersTests : IDisposable
    {
        /// <summary>A project member drawn on a layer (what the layer maps move).</summary>
        private class DrawnMember : Brimeto.Vce.Core.EntityBase, IViewMember
        {
            public DrawnMember(uint serialNumber) : base(serialNumber) { }
            public Color Color { get; set; }
            public uint Layer { get; set; }
            public bool Visible { get; set; } = true;
        }

        private readonly string libraryFile = Path.Combine(Path.GetTempPath(), "takeoff-map-" + Guid.NewGuid().ToString("N") + ".xml");

        public void Dispose()
        {
            if (File.Exists(libraryFile)) File.Delete(libraryFile);
        }

        private static Layer AddLayer(Project project, string name)
        {
            var layers = (LayerCollection)project.GetMemberContainer(MandatoryContainers.Layer);
            var layer = (Layer)layers.Add(typeof(Layer));
            layer.Name = name;
            return layer;
        }

        /// <summary>Writes a library from a project whose "Curb" layer is a subgrade layer with a site improvement and
        /// whose "Old curb" layer is mapped to it.</summary>
        private void WriteLibrary()
        {
            var source = new Project("source");
            Layer curb = AddLayer(source, "Curb");
            // A non-default colour shows that the layer's colour is carried into the target.
            curb.DefaultColor = Color.FromArgb(255, 200, 10, 20);
            curb.UserAttributes()[LayerSurface.LayerAttributeKey] = (uint)LayerSurfaceCategory.Subgrade;
            Layer oldCurb = AddLayer(source, "Old curb");
            var improvements = TakeoffSettings.ProvideSiteImprovementMaterialCollection(source);
            var kerb = (MiscLinear)improvements.Add(typeof(MiscLinear));
            kerb.Name = "Kerb 150";
            kerb.UserCategory = "Curbs";
            kerb.LinearType = Brimeto.Vce.Interfaces.Units.LinearType.Meter;
            kerb.Cost = 42.5;
            // With true, the layer material is created if the layer has none, so the site
            // improvement can be set.
            TakeoffLayerMaterials.GetLayerMaterial(source, curb.SerialNumber, true).SiteImprovement = kerb;

            var library = new MapLayers(source, libraryFile);
            library.CreateBlankMap();
            // Of the project's two layers, AddAllLayers counts 1.
            Assert.Equal(1, library.AddAllLayers());
            // False means the map was added. True comes back for a layer that is already mapped;
            // see ALayerAlreadyMappedIsNotMappedAgain.
            Assert.False(library.AddLayerMap("Curb", oldCurb));
            library.SaveProjectLibrary();
            ((Brimeto.Vce.Data.Construction.Takeoff.MSILibrary)library).Save();
        }

        [Fact]
        public void LayerMapsMoveMembersToTheLibraryLayerWithItsSiteImprovement()
        {
            WriteLibrary();

            var target = new Project("target");
            Layer oldCurb = AddLayer(target, "Old curb");
            var world = target.GetMemberContainer(MandatoryContainers.Viewable);
            var member = (DrawnMember)world.Add(typeof(DrawnMember));
            member.Layer = oldCurb.SerialNumber;

            var library = new MapLayers(target, libraryFile);
            // The library must load before LayerDefined or ProcessLayers can see its layers.
            Assert.True(library.LoadMapLibrary());
            Assert.True(library.LayerDefined("Curb"));
            Assert.True(library.ProcessLayers(false));

            var layers = (LayerCollection)target.GetMemberContainer(MandatoryContainers.Layer);
            Layer curb = layers.Cast<Layer>().Single(l => l.Name == "Curb");
            Assert.Equal(curb.SerialNumber, member.Layer);
            // One member moved and one layer created: "Curb" did not exist in the target.
            Assert.Equal(1, library.EntitiesModified);
            Assert.Equal(1, library.LayersAdded);
            // Layers made from the library come out protected.
            Assert.True(curb.Protected);
            // The colours are compared as ARGB values, because Color equality also compares names
            // and known-colour state.
            Assert.Equal(Color.FromArgb(255, 200, 10, 20).ToArgb(), curb.DefaultColor.ToArgb());
            Assert.Equal(LayerSurfaceCategory.Subgrade, MapLayers.GetSurfaceCategory(target, curb));

            // The layer's site improvement is made in the target from the library: same category, name, unit and cost.
            var kerb = TakeoffLayerMaterials.GetLayerMaterial(target, curb.SerialNumber, false)?.SiteImprovement as MiscLinear;
            Assert.NotNull(kerb);
            Assert.Equal("Curbs", kerb.UserCategory);
            Assert.Equal("Kerb 150", kerb.Name);
            Assert.Equal(Brimeto.Vce.Interfaces.Units.LinearType.Meter, kerb.LinearType);
            Assert.Equal(42.5, kerb.Cost);
        }

        [Fact]
        public void ALayerAlreadyMappedIsNotMappedAgain()
        {
            var project = new Project("p");
            Layer from = AddLayer(project, "Edge");
            var library = new MapLayers(project, libraryFile);
            library.CreateBlankMap();

            // The first map for "Edge" is added, so false comes back.
            Assert.False(library.AddLayerMap("Curb", from));
            // Once "Edge" is mapped, a map to any other name is refused with true, including an
            // empty name.
            Assert.True(library.AddLayerMap("Other", from));
            Assert.True(library.AddLayerMap("", from));
            // After the refused attempts, "Edge" is still listed once.
            Assert.Single(library.CurrentLayers, i => i.LayerName == "Edge");
        }
    }
}
