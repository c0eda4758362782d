// ReportDataGenerator: members its report flow (src/ReportDataGenerator.ReportGeneration.cs, GenerateReportData)
// calls, matching that call site and the tables the row writers of
// .VolumeAndTopsoilRows/.MaterialAndStatisticsRows/.Methods fill: the earthwork volumes of the site, of each area of interest
// and of the remaining area (cut and fill between the existing and design surfaces, the cut split by strata), the topsoil
// volumes (between each surface and its sub-plus-topsoil surface), the summaries, and the clean-up of the intermediate
// surfaces. The same members under the names the other files give them are here too.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.ViewModel.Construction.CommandViewModels;

namespace Takeoff.Reports
{
    public partial class ReportDataGenerator
    {
        /// <summary>How a topsoil volume is taken: between the existing surface and the existing sub-plus-topsoil surface, or
        /// between the design surface and the design sub-plus-topsoil surface.</summary>
        internal enum TopsoilExtractionType
        {
            RegionDifference,
            DesignRegionDifference,
        }

        /// <summary>A site volume surface the project holds already (the report's own surface must not take its name).</summary>
        private class SiteVolume
        {
            public SiteVolume(uint serialNumber, string name)
            {
                SerialNumber = serialNumber;
                Name = name ?? string.Empty;
            }

            public uint SerialNumber { get; }
            public string Name { get; }
        }

        /// <summary>The site-volume data of the report: how many areas it is gathered for and whether the site improvement
        /// details are wanted.</summary>
        private class SiteVolumeDataGenerator
        {
            public SiteVolumeDataGenerator(Project project, bool includeSiteImprovementDetails)
            {
                Project = project;
                IncludeSiteImprovementDetails = includeSiteImprovementDetails;
            }

            public Project Project { get; }
            public bool IncludeSiteImprovementDetails { get; }
            public int AreaCount { get; private set; }

            /// <summary>Starts the gathering for the given number of areas of interest (the whole site when none).</summary>
            public void Initialize(int areasOfInterest) => AreaCount = Math.Max(1, areasOfInterest);
        }

        /// <summary>The project, under the name the report flow gives it.</summary>
        private Project Project => project;

        /// <summary>The serial numbers of the intermediate surfaces the report made, and the world view that holds them.</summary>
        private List<uint> ComputedResourceValues => temporaryVolumeSerials;
        private WorldView ComputedContainer => worldView;

        private int _progressStep;
        private bool _transactChanges = true;
        private SiteRegionVolume _srVolume;
        private List<SiteVolume> _svList;
        private string _newSurfaceName = "Takeoff";
        private bool _useMaterialDisplayNames;
        private SiteVolumeDataGenerator _siteVolumeDataGenerator;

        /// <summary>The names the missing surfaces are reported under.</summary>
        private readonly string _designSurfaceName = nameof(DesignSurfaceSerial);
        private readonly string _existingSurfaceName = nameof(ExistingSurfaceSerial);

        /// <summary>The cut/fill maps (isopachs) of the whole site the report computed (kept when the isopachs are kept).</summary>
        private IComputeVolume siteVolumeReportSurface;
        private IComputeVolume siteVolumeReportSurface2;

        /// <summary>Starts a section of the report anew: its area numbering, surface areas and site improvement regions; the density
        /// factors are percents where the project's volumes are in feet or yards.</summary>
        private void Reset()
        {
            var volume = Project?.Units.Volume.DisplayType;
            densityFactorsArePercent = volume == Brimeto.Vce.Interfaces.Units.VolumeType.Foot || volume == Brimeto.Vce.Interfaces.Units.VolumeType.USFoot
                || volume == Brimeto.Vce.Interfaces.Units.VolumeType.Yard;
            areaQuantityNumber = 0;
            surfaceAreaCache = null;
            siteImprovementRegions = null;
            progress = 0;
        }

        /// <summary>Whether the surfaces the report adds and removes are recorded as transactions.</summary>
        private void TransactChanges(bool transactChanges) => _transactChanges = transactChanges;

        /// <summary>The report is given up (its progress bar was cancelled): its intermediate surfaces go, its data set too.</summary>
        private void CancelGeneration()
        {
            RemoveTemporaryVolumes();
            DisposeLayer(ref siteVolumeReportSurface, false);
            DisposeLayer(ref siteVolumeReportSurface2, false);
            quantitiesDataSet = null;
        }

        /// <summary>Lists the site volume (cut/fill map) surfaces of the world view.</summary>
        private void BuildSiteVolumeList()
        {
            _svList = new List<SiteVolume>();
            if (worldView == null)
                return;
            foreach (var member in worldView)
            {
                if (member is Model3D model && model.SurfaceLayerCategory == LayerSurfaceCategory.Earthwork)
                    _svList.Add(new SiteVolume(model.SerialNumber, model.Name));
            }
        }

        /// <summary>The area-of-interest row (as .VolumeAndTopsoilRows names it).</summary>
        private void AddAoiRow(UserSelection aoi) => AddAOIRow(aoi);

        /// <summary>The properties of a material as the materials tables write them (as .VolumeAndTopsoilRows names
        /// it).</summary>
        private void GetEarthenMaterialProperties(EarthenMaterial material, bool usePercent, out string materialName, out string shrinkText,
            out string swellText, out string haulingText)
            => GetDataFromEarthMaterial(material, usePercent, out materialName, out shrinkText, out swellText, out haulingText);

        /// <summary>The topsoil materials of an area, its stripping, replacement and summary rows (as .Methods names it).</summary>
        private List<EarthenMaterial> GetAOITopsoilAggregateTypeSummaryData(TopsoilData topsoilData, string title, UserSelection aoi, RegionAOI regionAoi)
            => GetTopSoilResults(topsoilData, title, aoi, regionAoi);

        /// <summary>The name a material is written under: its display name where the settings ask for it, else its name.</summary>
        private string GetMaterialDisplayName(EarthenMaterial material) => GetMaterialName(material);

        /// <summary>The statistics table holds the one statistics row of the report: it starts empty.</summary>
        private void CreateQtyStatisticsRow()
        {
            if (quantitiesDataSet != null)
                quantitiesDataSet.Statistics.Rows.Clear();
        }

        /// <summary>The topsoil statistics row of the report.</summary>
        private void CreateTopsoilStatisticsRow(string material, double bankExcess, double looseWaste)
            => AddTopsoilStatistics(material, bankExcess, looseWaste);

        /// <summary>The settings' existing (design) sub-plus-topsoil surface when the project holds it, else 0.</summary>
        private uint GetExistingSubPlusTopsoilSerial() => ExistingSurfaceOrZero(TakeoffSettings.ProvideObject(Project).ExistingSubPlusTopsoilSurface);
        private uint GetDesignSubPlusTopsoilSerial() => ExistingSurfaceOrZero(TakeoffSettings.ProvideObject(Project).DesignSubPlusTopsoilSurface);

        private uint ExistingSurfaceOrZero(uint serial) => serial != 0 && Project?.Concordance.Lookup(serial) is Model3D ? serial : 0;

        private Model3D Surface(uint serial) => serial == 0 ? null : Project?.Concordance.Lookup(serial) as Model3D;

        /// <summary>An intermediate surface of the report goes from the world view unless it is kept; the reference is let go.</summary>
        private void DisposeLayer(ref IComputeVolume layer, bool keep)
        {
            if (layer is Brimeto.Vce.Interfaces.SnapIn.ISnapIn snapIn && !keep && worldView != null && worldView.Contains(snapIn.SerialNumber))
            {
                (layer as Model3D)?.ResetSurfaceNoTransact();
                worldView.Remove(snapIn.SerialNumber);
                temporaryVolumeSerials.Remove(snapIn.SerialNumber);
            }
            layer = null;
        }

        /// <summary>
        /// Cut and fill between the existing and design surfaces inside an area's regions (null: everywhere both are), the cut
        /// split into the strata the takeoff settings define (the material above the first stratum surface is the default cut
        /// material; each stratum surface's material lies below it). The cut in a layer between surfaces T above and B below is
        /// cut(T) - cut(B), where cut(X) is the volume of X above the design.
        /// </summary>
        private VolumeData ComputeVolumeData(string name, Model3D existing, Model3D design, RegionBuilder regions, double verticalAdjustment, Model3D map)
        {
            var data = new VolumeData { Name = name };
            var results = Compute(existing, design, regions, verticalAdjustment, map);
            data.CutVolume = results.CutVolume;
            data.FillVolume = results.FillVolume;
            data.CutArea = results.CutArea;
            data.FillArea = results.FillArea;
            data.OnGradeArea = results.areaZero;

            TakeoffSettings settings = TakeoffSettings.ProvideObject(Project);
            var strata = (settings.StrataSurfaces ?? new TakeoffSettings.StrataSurfaceInfo[0]).Where(s => Surface(s.Surface) != null).ToList();
            if (strata.Count > 0)
            {
                double above = results.CutVolume;
                EarthenMaterial material = Project.Concordance.Lookup(settings.DefaultMaterialCut) as EarthenMaterial;
                foreach (var stratum in strata)
                {
                    double below = Compute(Surface(stratum.Surface), design, regions, verticalAdjustment, null).CutVolume;
                    data.Strata.Add(new Strata(Math.Max(0.0, above - below), material));
                    above = below;
                    material = Project.Concordance.Lookup(stratum.Material) as EarthenMaterial;
                }
                data.Strata.Add(new Strata(above, material));
            }
            return data;
        }

        /// <summary>The cut (second surface below the first) and fill between two surfaces: everywhere both are, or inside the
        /// regions, as the depths of first less second integrated over them (positive depths are cut).</summary>
        private DtmVolumes.Results Compute(Model3D first, Model3D second, RegionBuilder regions, double verticalAdjustment, Model3D map)
        {
            var results = new DtmVolumes.Results();
            if (regions == null)
            {
                var settings = new DtmVolumes.Settings { verticalAdjustment = verticalAdjustment };
                Model3D.ComputeVolumes(settings, first, second, map, ref results);
                return results;
            }
            var depths = new Model3D(0);
            Model3D.ComputeVolumes(null, second, first, depths, ref results);
            var cutCentre = new Brimeto.Vce.Geometry.Point3D();
            var fillCentre = new Brimeto.Vce.Geometry.Point3D();
            return depths.ComputeVolumesFromIsopachRegion(new DtmVolumes.Settings { verticalAdjustment = -verticalAdjustment }, depths, depths, regions, false,
                ref cutCentre, ref fillCentre);
        }

        /// <summary>The regions the closed outlines of an area of interest close (null when it has none).</summary>
        private RegionBuilder AoiRegions(UserSelection aoi)
        {
            if (aoi == null)
                return null;
            var regions = new RegionBuilder { LinearErrorTolerance = RegionBuilder.DefaultErrorTolerance, MinimumAllowableArea = RegionBuilder.DefaultMinimumAllowableArea };
            int outlines = 0;
            foreach (var member in aoi)
            {
                PolySeg outline = (member as Brimeto.Vce.Interfaces.SnapIn.IPolyseg)?.ComputePolySeg();
                if (outline == null || outline.NumberOfNodes < 4)
                    continue;
                regions.Add(outline);
                outlines++;
            }
            if (outlines == 0)
                return null;
            regions.Build();
            return regions;
        }

        /// <summary>A cut/fill map of the whole site, added to the world view as an intermediate surface of the report.</summary>
        private Model3D NewSiteVolumeSurface()
        {
            if (worldView == null)
                return null;
            var map = worldView.Add<Model3D>();
            map.Name = Model3D.GetUniqueName(_newSurfaceName, map, worldView);
            map.SurfaceLayerCategory = LayerSurfaceCategory.Earthwork;
            temporaryVolumeSerials.Add(map.SerialNumber);
            return map;
        }

        /// <summary>Writes the volumes of one area: its volume rows per material, its totals row and its earthwork statistics.</summary>
        private void ReportAreaVolumes(VolumeData data, VolumesPerMaterialData volumesPerMaterialData, EarthenMaterial nativeMaterial, bool useMaterials,
            double balanceElevationAdjustment, IComputeVolume map)
        {
            TakeoffSettings settings = TakeoffSettings.ProvideObject(Project);
            EarthenMaterial topsoil = settings.TopsoilRemovalMaterial == 0 ? null : Project.Concordance.Lookup(settings.TopsoilRemovalMaterial) as EarthenMaterial;
            GetVolumesForAoI(data, data.Name, volumesPerMaterialData, useMaterials ? nativeMaterial : null, useMaterials, topsoil, balanceElevationAdjustment);
            AddEarthworkStatisticsRow(data, map, data.Name, useMaterials, nativeMaterial);
            volumeCount++;
        }

        /// <summary>
        /// The site's volumes with one area of interest and the remaining area: the area's volumes inside its boundary, the
        /// remaining area's the site's less the area's. True when the report was cancelled.
        /// </summary>
        private bool GenerateVolumes(uint existingSurfaceSerial, uint designSurfaceSerial, VolumesPerMaterialData volumesPerMaterialData,
            EarthenMaterial nativeMaterial, bool useMaterials, EarthenMaterial borrowMaterial, List<UserSelection> areasOfInterest,
            bool printVolumesSection, bool individualSiteRegions, bool keepIsopachs, bool useBalance, double balanceElevationAdjustment)
            => GenerateVolumesNAoi(existingSurfaceSerial, designSurfaceSerial, volumesPerMaterialData, areasOfInterest, keepIsopachs,
                individualSiteRegions, true, printVolumesSection, useBalance, balanceElevationAdjustment, nativeMaterial, useMaterials, borrowMaterial);

        /// <summary>
        /// The site's volumes by areas of interest: each area's volumes inside its boundary, then (when asked) the remaining area's,
        /// the site's less the areas', under the unassigned-area flag. True when the report was cancelled.
        /// </summary>
        private bool GenerateVolumesNAoi(uint existingSurfaceSerial, uint designSurfaceSerial, VolumesPerMaterialData volumesPerMaterialData,
            List<UserSelection> areasOfInterest, bool keepIsopachs, bool individualSiteRegions, bool includeRemainingAOI, bool printVolumesSection,
            bool useBalance, double balanceElevationAdjustment, EarthenMaterial nativeMaterial, bool useMaterials, EarthenMaterial borrowMaterial)
        {
            Model3D existing = Surface(existingSurfaceSerial), design = Surface(designSurfaceSerial);
            double adjustment = useBalance ? balanceElevationAdjustment : 0.0;
            var map = NewSiteVolumeSurface();
            siteVolumeReportSurface = map;
            VolumeData site = ComputeVolumeData(UnassignedAreaFlag, existing, design, null, adjustment, map);
            var parts = new List<VolumeData>();
            foreach (UserSelection aoi in areasOfInterest)
            {
                UpdateProgress();
                if (CYRAREX_ProgressBar.Cancelled)
                {
                    CancelGeneration();
                    return true;
                }
                RegionBuilder regions = AoiRegions(aoi);
                if (regions == null)
                {
                    aoiErrorMessages.Add(aoi.Name);
                    continue;
                }
                var data = ComputeVolumeData(aoi.Name, existing, design, regions, adjustment, null);
                parts.Add(data);
                ReportAreaVolumes(data, volumesPerMaterialData, nativeMaterial, useMaterials, adjustment, map);
            }
            if (includeRemainingAOI)
            {
                var remaining = new VolumeData { Name = UnassignedAreaFlag };
                remaining.CutVolume = site.CutVolume - parts.Sum(p => p.CutVolume);
                remaining.FillVolume = site.FillVolume - parts.Sum(p => p.FillVolume);
                remaining.CutArea = site.CutArea - parts.Sum(p => p.CutArea);
                remaining.FillArea = site.FillArea - parts.Sum(p => p.FillArea);
                for (int i = 0; i < site.Strata.Count; i++)
                    remaining.Strata.Add(new Strata(site.Strata[i].CutVolume - parts.Sum(p => p.Strata.Count > i ? p.Strata[i].CutVolume : 0.0), site.Strata[i].Material));
                ReportAreaVolumes(remaining, volumesPerMaterialData, nativeMaterial, useMaterials, adjustment, map);
            }
            return false;
        }

        /// <summary>The site's volumes with no area of interest: one area, the whole site. True when the report was cancelled.</summary>
        private bool GenerateVolumes1AOI(uint existingSurfaceSerial, uint designSurfaceSerial, VolumesPerMaterialData volumesPerMaterialData,
            EarthenMaterial nativeMaterial, bool useMaterials, EarthenMaterial borrowMaterial, bool useBalance, double balanceElevationAdjustment,
            bool keepIsopachs, bool printVolumesSection, bool individualSiteRegions)
        {
            UpdateProgress();
            if (CYRAREX_ProgressBar.Cancelled)
            {
                CancelGeneration();
                return true;
            }
            double adjustment = useBalance ? balanceElevationAdjustment : 0.0;
            var map = NewSiteVolumeSurface();
            siteVolumeReportSurface = map;
            string name = AssemblyContext.GetResourceString("Topsoil_Design_Surface_Extents", true);
            var data = ComputeVolumeData(name, Surface(existingSurfaceSerial), Surface(designSurfaceSerial), null, adjustment, map);
            ReportAreaVolumes(data, volumesPerMaterialData, nativeMaterial, useMaterials, adjustment, map);
            AddEntireSiteAOIRow(designSurfaceSerial);
            return false;
        }

        /// <summary>The summary of the site regions reported one by one: one volumes-per-area row with their sums.</summary>
        private void GenerateSiteRegionSummary()
        {
            if (quantitiesDataSet == null || quantitiesDataSet.VolumesPerAOI.Count == 0)
                return;
            var rows = quantitiesDataSet.VolumesPerAOI.ToList();
            AddVolumesPerAOIRow(AssemblyContext.GetResourceString("LBL_SITE_NAME_FOR_REPORT_AGGREGATES", true), rows.Sum(r => r.BankCut), rows.Sum(r => r.LooseHaulage),
                rows.Sum(r => r.BankFillContribution), rows.Sum(r => r.BankFillRequired), rows.Sum(r => r.BankExcess), rows.Sum(r => r.LooseWaste),
                rows.Any(r => r.IsDash), rows.Sum(r => r.Area));
        }

        /// <summary>
        /// The topsoil volume surface of the whole site (several areas share it): the volume between the sub-plus-topsoil surface
        /// and the existing (or design) surface, kept in <paramref name="computeVolume"/>.
        /// </summary>
        private void AOITopsoilVolume(UserSelection aoi, RegionBuilder regions, uint subPlusTopsoilSerial, uint settingsSurface, double verticalAdjustment,
            TopsoilExtractionType type, bool wholeSite, RegionAOI regionAoi, ref IComputeVolume computeVolume)
        {
            UpdateProgress();
            TakeoffSettings settings = TakeoffSettings.ProvideObject(Project);
            uint top = type == TopsoilExtractionType.RegionDifference ? settings.ExistingSurface : settings.DesignSurface;
            Model3D first = Surface(subPlusTopsoilSerial != 0 ? subPlusTopsoilSerial : settingsSurface), second = Surface(top);
            if (first == null || second == null)
                return;
            var map = NewSiteVolumeSurface();
            Compute(first, second, wholeSite ? null : regions ?? AoiRegions(aoi), verticalAdjustment, map);
            computeVolume = map;
        }

        /// <summary>
        /// The topsoil of an area (null: the whole site): the stripped volume between the existing ground (the settings' existing
        /// surface) and its sub-plus-topsoil surface, the replaced volume between the design surface and its one, and their plan
        /// areas.
        /// </summary>
        private TopsoilData AOITopsoilData(UserSelection aoi, uint existingSubPlusTopsoilSerial, uint designSubPlusTopsoilSerial,
            IComputeVolume existingTopsoilVolume, IComputeVolume designTopsoilVolume, bool keepIsopachs)
        {
            UpdateProgress();
            var data = new TopsoilData();
            TakeoffSettings settings = TakeoffSettings.ProvideObject(Project);
            RegionBuilder regions = AoiRegions(aoi);
            if (aoi != null && regions == null)
                return data;
            if (existingSubPlusTopsoilSerial != 0)
            {
                var stripped = Compute(Surface(existingSubPlusTopsoilSerial), Surface(settings.ExistingSurface), regions, 0.0, null);
                data.TopsoilRemovalVolume = stripped.FillVolume;
                data.TopsoilRemovalArea = stripped.FillArea;
            }
            if (designSubPlusTopsoilSerial != 0)
            {
                var replaced = Compute(Surface(designSubPlusTopsoilSerial), Surface(settings.DesignSurface), regions, 0.0, null);
                data.TopsoilReplacementVolume = replaced.FillVolume;
                data.TopsoilReplacementArea = replaced.FillArea;
            }
            return data;
        }

        /// <summary>The topsoil areas of the report, stripped and replaced, with their totals (as
        /// src/ReportDataGenerator.TopsoilReport.cs's AddTopsoilReportData writes them, here in the layer categories the built
        /// TopsoilQuantity reads: topsoil for the stripping, topsoil_replace for the replacement; that version names them
        /// Subsoil and Topsoil).</summary>
        private void PrepareTopsoilData(List<UserSelection> areasOfInterest, ITakeoffReportCommandViewModel customTakeoffReportViewModel)
        {
            if (quantitiesDataSet == null)
                return;
            TakeoffSettings settings = TakeoffSettings.ProvideObject(Project);
            TopsoilQuantity.AddTopsoilAreasToReport(quantitiesDataSet, areasOfInterest, LayerSurfaceCategory.topsoil, settings, Project, customTakeoffReportViewModel);
            TopsoilQuantity.AddTopsoilAreasToReport(quantitiesDataSet, areasOfInterest, LayerSurfaceCategory.topsoil_replace, settings, Project, customTakeoffReportViewModel);
            TopsoilQuantity.AddTotalsToReport(quantitiesDataSet);
        }

        /// <summary>The combined report's summary: the topsoil stripped of the material, beside the earthwork statistics.</summary>
        private void PrepareCombinedSummary(EarthenMaterial topsoilMaterial)
        {
            if (quantitiesDataSet == null)
                return;
            double stripped = quantitiesDataSet.TopsoilVolumeStripping.Sum(r => r.BankAvailable);
            AddTopsoilVolumeSummaryRow(AssemblyContext.GetResourceString("LBL_SITE_NAME_FOR_REPORT_AGGREGATES", true), false,
                GetMaterialDisplayName(topsoilMaterial), string.Empty, stripped, 0.0, 0.0);
        }

        /// <summary>The site improvement quantities and demolition sections:
        /// src/ReportDataGenerator.SiteImprovementsAndWarnings.cs's GenerateSiteImprovementData (the demolition section is its
        /// incremental report, the site improvement quantities its line-of-sight one, and the volumes its basic surfaces), on
        /// the surface areas of the project computed once for the report.</summary>
        private void PrepareSiteImprovementQuantitiesAndDemolitionData(bool printDemolitionSection, bool printSiteImprovementQuantitiesSection,
            List<UserSelection> areasOfInterest, bool printVolumesSection)
        {
            if (quantitiesDataSet == null)
                return;
            if (surfaceAreaCache == null)
            {
                surfaceAreaCache = new SurfaceAreaCache(Project, densityFactorsArePercent);
                surfaceAreaCache.Initialize(Project.Units.Area.Decimals);
            }
            GenerateSiteImprovementData(printDemolitionSection, printSiteImprovementQuantitiesSection, areasOfInterest ?? new List<UserSelection>(), printVolumesSection);
        }

        /// <summary>The data set is complete: its warnings are written and kept on the takeoff settings
        /// (src/ReportDataGenerator.SiteImprovementsAndWarnings.cs's RenderWarnings).</summary>
        private void FinalizeQuantitiesDataSet(IQuantitiesDataSet dataSet, bool transactChanges) => RenderWarnings(dataSet, transactChanges);
    }
}
