// Stand-in for Brimeto.Vce.Gem.TakeoffSettings of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Gem
{
    /// <summary>The project's takeoff settings.</summary>
    public class TakeoffSettings
    {
        /// <summary>A warning the takeoff found at a place (an area it could not compute, for example).</summary>
        public class TakeoffFlags
        {
            public TakeoffFlags()
            {
            }

            /// <summary>A warning at a point, about an area of the given size.</summary>
            public TakeoffFlags(Brimeto.Vce.Geometry.Point3D point, double area)
            {
                Point = point;
                Area = area;
            }

            public Brimeto.Vce.Geometry.Point3D Point { get; set; }
            public double Area { get; set; }
        }

        /// <summary>One strata surface of the takeoff and its material.</summary>
        public class StrataSurfaceInfo
        {
            /// <summary>The serial numbers of the strata surface and of its material.</summary>
            public uint Surface { get; set; }
            public uint Material { get; set; }
        }

        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<IProject, TakeoffSettings> projectSettings = new System.Runtime.CompilerServices.ConditionalWeakTable<IProject, TakeoffSettings>();

        /// <summary>The project's takeoff settings (made on first use).</summary>
        public static TakeoffSettings ProvideObject(IProject project) => projectSettings.GetValue(project, p => new TakeoffSettings());

        /// <summary>The serial numbers of the surfaces the takeoff computes between (0 when not set).</summary>
        public uint ExistingSurface { get; set; }
        public uint DesignSurface { get; set; }
        public uint ExistingSubgradeSurface { get; set; }
        public uint DesignSubgradeSurface { get; set; }
        public uint ExistingSubPlusTopsoilSurface { get; set; }
        public uint DesignSubPlusTopsoilSurface { get; set; }
        public uint OverExcavateSurface { get; set; }
        public uint OverExcavateStrataLimitSurface { get; set; }
        /// <summary>The serial number of the material cut is taken as when a region names none.</summary>
        public uint DefaultMaterialCut { get; set; }
        public double TopsoilRemovalDepth { get; set; }
        public double TopsoilReplacementDepth { get; set; }
        public double RegionBuilderGapTolerance { get; set; }
        public bool AlwaysOutputPlanarAndSurfaceArea { get; set; }
        public StrataSurfaceInfo[] StrataSurfaces { get; set; } = new StrataSurfaceInfo[0];

        /// <summary>The project's construction materials, a container added under the root the first time.</summary>
        public static ConstructionMaterialCollection ProvideConstructionMaterialCollection(IProject project)
        {
            var root = project.GetMemberContainer(MandatoryContainers.Root);
            return root.OfType<ConstructionMaterialCollection>().FirstOrDefault() ?? root.Add<ConstructionMaterialCollection>();
        }

        /// <summary>The selections the takeoff strips topsoil in, replaces it in and over-excavates in (null: none);
        /// the serial numbers are theirs (0: none).</summary>
        public Brimeto.Vce.Core.Components.UserSelection TopsoilRemovalObjects { get; set; }
        public Brimeto.Vce.Interfaces.SnapIn.ISelectionOfEntities TopsoilReplacementObjects { get; set; }
        public Brimeto.Vce.Interfaces.SnapIn.ISelectionOfEntities OverExcavationObjects { get; set; }
        public uint TopsoilRemovalObjectsSerial => (TopsoilRemovalObjects as Brimeto.Vce.Interfaces.SnapIn.ISnapIn)?.SerialNumber ?? 0;
        public uint TopsoilReplacementObjectsSerial => (TopsoilReplacementObjects as Brimeto.Vce.Interfaces.SnapIn.ISnapIn)?.SerialNumber ?? 0;

        /// <summary>The project's site improvement materials, a container added under the root the first time.</summary>
        public static SiteImprovementMaterialCollection ProvideSiteImprovementMaterialCollection(IProject project)
        {
            var root = project.GetMemberContainer(MandatoryContainers.Root);
            return root.OfType<SiteImprovementMaterialCollection>().FirstOrDefault() ?? root.Add<SiteImprovementMaterialCollection>();
        }

        /// <summary>The surface the settings name for a category (existing or design; 0 for the others).</summary>
        public static uint GetSurface(TakeoffSettings settings, LayerSurfaceCategory category)
        {
            switch (category)
            {
                case LayerSurfaceCategory.Existing: return settings.ExistingSurface;
                case LayerSurfaceCategory.Design: return settings.DesignSurface;
                default: return 0;
            }
        }

        /// <summary>The selection of the takeoff's areas of interest (null: none).</summary>
        public Brimeto.Vce.Core.Components.UserSelection AOI_Collections { get; set; }

        /// <summary>The serial number of the earthen material stripped topsoil is taken as (0: none).</summary>
        public uint TopsoilRemovalMaterial { get; set; }

        /// <summary>The material library file the takeoff's materials and layer maps are kept in ("" when none is set).</summary>
        public string MaterialLibraryPath { get; set; } = string.Empty;

        /// <summary>The serial number of the default fill material (beside DefaultMaterialCut); 0 when none is set.</summary>
        public uint DefaultMaterialFill { get; set; }

        /// <summary>The over-excavation depths below existing ground and finish grade, and the deepest below existing ground.</summary>
        public double OverExcavationDefaultDepthExisting { get; set; }
        public double OverExcavationDefaultDepthFinish { get; set; }
        public double OverExcavationDepthExistingMax { get; set; }

        /// <summary>The settings' serial number: the stand-in's settings are no member of the project, so 0, which no member has.</summary>
        public uint SerialNumber => 0;

        /// <summary>The warnings the last takeoff report met (areas it could not compute), kept for the takeoff's views.</summary>
        public System.Collections.Generic.List<TakeoffFlags> WarningFlags { get; } = new System.Collections.Generic.List<TakeoffFlags>();

        /// <summary>Keeps the warnings a report met in place of the ones before.</summary>
        public void AddWarningFlags(TakeoffFlags[] flags)
        {
            WarningFlags.Clear();
            if (flags != null)
                WarningFlags.AddRange(flags);
        }

        /// <summary>Whether the topsoil is removed by strata (else by a stripping depth).</summary>
        public bool TopsoilRemovalByStrata { get; set; }

        /// <summary>The serial number of the areas-of-interest collection (0 where there is none).</summary>
        public uint AOI_CollectionSerial => (AOI_Collections as Brimeto.Vce.Interfaces.SnapIn.ISnapIn)?.SerialNumber ?? 0;
}
}
