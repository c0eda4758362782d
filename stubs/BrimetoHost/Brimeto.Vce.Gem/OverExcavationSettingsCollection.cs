// Stand-in for Brimeto.Vce.Gem.OverExcavationSettingsCollection of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Linq;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Gem
{
    /// <summary>The over-excavation settings of a project, one for each over-excavation surface (a container under the root),
    /// and which surface is the active one.</summary>
    public class OverExcavationSettingsCollection : Brimeto.Vce.Core.Components.EntityContainerBase
    {
        public OverExcavationSettingsCollection(uint serialNumber) : base(serialNumber) { }

        /// <summary>The serial number of the active over-excavation surface (0: none).</summary>
        public uint ActiveOverExcavationSurfaceSerial { get; set; }

        public static bool OverExcavationSettingsCollectionExists(IProject project) =>
            project.GetMemberContainer(MandatoryContainers.Root).OfType<OverExcavationSettingsCollection>().Any();

        /// <summary>The project's collection; made when it has none and <paramref name="create"/> is set, else null then.</summary>
        public static OverExcavationSettingsCollection ProvideOverExcavationSettingsCollection(IProject project, bool create)
        {
            var root = project.GetMemberContainer(MandatoryContainers.Root);
            return root.OfType<OverExcavationSettingsCollection>().FirstOrDefault() ?? (create ? root.Add<OverExcavationSettingsCollection>() : null);
        }

        /// <summary>The settings of an over-excavation surface (null when it has none).</summary>
        public OverExcavationSettings FindSettings(uint surfaceSerial) =>
            this.OfType<OverExcavationSettings>().FirstOrDefault(s => s.OverExcavateSurfaceSerial == surfaceSerial);

        /// <summary>Adds the settings of an over-excavation surface.</summary>
        public OverExcavationSettings Create(bool useTakeoffReportSurfaces, uint surfaceSerial, uint referenceExisting, uint referenceFinish,
            uint strataLimitSurface, uint template, double depthExisting, double depthExistingMax, double depthFinish,
            Brimeto.Vce.Interfaces.SnapIn.ISelectionOfEntities boundaries)
        {
            var settings = Add<OverExcavationSettings>();
            settings.UseTakeoffReportSurfaces = useTakeoffReportSurfaces;
            settings.OverExcavateSurfaceSerial = surfaceSerial;
            settings.ReferenceExistingSurfaceSerialNumber = referenceExisting;
            settings.ReferenceFinishSurfaceSerialNumber = referenceFinish;
            settings.OverExcavateStrataLimitSurface = strataLimitSurface;
            settings.OverExcavationTemplate = template;
            settings.OverExcavationDefaultDepthExisting = depthExisting;
            settings.OverExcavationDepthExistingMax = depthExistingMax;
            settings.OverExcavationDefaultDepthFinish = depthFinish;
            settings.OverExcavationObjects = boundaries;
            return settings;
        }
    }
}
