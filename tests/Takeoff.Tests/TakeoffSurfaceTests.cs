using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Takeoff.Reports;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>The takeoff's report surfaces (089's TakeoffSurface, which 027's takeoff commands start from): an existing and a
    /// design layer surface in the project's world view, recorded in the takeoff settings.</summary>
    public class TakeoffSurfaceTests
    {
        private static LayerSurface[] Surfaces(Project project) =>
            project.GetMemberContainer(MandatoryContainers.WorldView).OfType<LayerSurface>().ToArray();

        [Fact]
        public void CreateSurfacesAddsAnExistingAndADesignSurfaceOnceAndRecordsThem()
        {
            // This uses a bare project with no host runner, so the class needs no "Host runner"
            // collection.
            var project = new Project("site");

            new TakeoffSurface(project).CreateSurfaces();
            // The second call must find the recorded surfaces and add none, so the count stays 2.
            new TakeoffSurface(project).CreateSurfaces();

            var surfaces = Surfaces(project);
            var settings = TakeoffSettings.ProvideObject(project);
            Assert.Equal(2, surfaces.Length);
            Assert.Equal(LayerSurfaceCategory.Existing, surfaces.Single(s => s.SerialNumber == settings.ExistingSurface).SurfaceLayerCategory);
            Assert.Equal(LayerSurfaceCategory.Design, surfaces.Single(s => s.SerialNumber == settings.DesignSurface).SurfaceLayerCategory);
            // The two surfaces must not share a name.
            Assert.NotEqual(surfaces[0].Name, surfaces[1].Name);
        }

        [Fact]
        public void AnExistingSurfaceSettingThatNamesNoSurfaceGetsANewSurface()
        {
            var project = new Project("site");
            var layer = (Layer)((LayerCollection)project.GetMemberContainer(MandatoryContainers.Layer)).Add(typeof(Layer));
            var settings = TakeoffSettings.ProvideObject(project);
            // ExistingSurface is pointed at a layer's serial number, which is not a LayerSurface.
            settings.ExistingSurface = layer.SerialNumber;

            new TakeoffSurface(project).CreateSurfaces();

            // CreateSurfaces replaces the setting rather than keeping a serial number that names
            // no surface.
            Assert.NotEqual(layer.SerialNumber, settings.ExistingSurface);
            // Concordance resolves the new serial number to a LayerSurface object.
            Assert.IsType<LayerSurface>(project.Concordance.Lookup(settings.ExistingSurface));
        }
    }
}
