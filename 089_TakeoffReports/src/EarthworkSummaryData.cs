/*
 * Assembles earthwork takeoff report tables for one project from a quantities data set, and
 * formats numbers for those tables. Populate must run first: it runs InitializeFormat and
 * FinalizeFormat, rebuilds the shared table header and records the AOI names. Each public Get
 * method builds its table object on the first call and caches it on the instance. The private
 * Write helpers instead build fresh objects and pass them to addDataTable, mostly under a root
 * node created on the report stream. The header, format strings, multipliers and site area totals
 * are static, so every instance shares them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;

using Brimeto.Sdk.UI;
using Brimeto.Vce;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.Coordinates;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.Report.Earthwork;
using Brimeto.Vce.Interfaces.Types.Earthwork;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Interfaces.ViewModel;
using Brimeto.Vce.ViewModel.ViewModels.ConstructionProperties;
using Brimeto.Vce.ViewModel.ViewModels.ConstructionProperties.SoilLayerCell;
using Brimeto.Vce.Gem.Earthwork;

using Brimeto.Vce.UI.ConstructionReports;

using DataSetNames = Brimeto.Vce.Interfaces.Report.Earthwork.DataSetNames;

namespace Takeoff.Reports
{
    public partial class EarthworkSummaryData
    {
        #region Private Fields

        /// <summary>
        /// Passed by ref to the IndividualSiteRegionEarthworkVolumesAndAreas constructor, so that
        /// constructor can assign it. WriteVolumesPerMaterialHelper creates it only while it is
        /// still null.
        /// </summary>
        private VolumesPerMaterialShowingAdjustedVolumes mVolumesPerMaterialShowingAdjustedVolumes;
        private readonly IQuantitiesDataSet m_quantitiesDataSet;
        private static bool sReportQuestionableValuesInAssertion;
        private readonly Project m_project;
        /// <summary>
        /// Static, so one header object is shared by all instances. Populate replaces it, and the
        /// Write helpers overwrite its Title, SummaryTitle and empty state before each use.
        /// </summary>
        private static TableHeader m_DataSetTableHeader;
        private SummaryOfAreasAndVolumes m_AreasAndVolumes;
        private TopsoilStrippingAreasAndVolumes m_StrippingVolumes;
        private TopsoilReplacementsSummary m_TopsoilReplacementSummary;
        private OverExcavations m_Overexcavations;
        private IndividualSiteRegionEarthworkVolumesAndAreas m_IndividualSiteRegionEarthworkVolumesAndAreas;
        /// <summary>
        /// Cache for EntireSiteSurfaceArea: any value that is not NaN is returned as is, without
        /// recomputing. The volume beside it is filled by the same ComputeArea call.
        /// </summary>
        private static double sEntireSiteSurfaceArea;
        private static double sEntireSiteSurfaceVolume;
        private DemolitionSummary m_DemolitionSummary;
        private SiteImprovementDetails m_siteImprovementDetails;
        private bool m_displaySiteImprovementName;
        /// <summary>
        /// These format strings and the multipliers below are read by the static formatting helpers
        /// at the end of the class. Being static, they apply to every instance at once.
        /// </summary>
        private static string sColUnitAreaFormat;
        private static string sColUnitLandAreaFormat;
        private static string sColUnitLinearFormat;
        private static string sColUnitVolumeFormat;
        private static string sColUnitPercentFormat;
        private static double sColUnitAreaMultiplierForAcres;
        private static double sColUnitAreaMultiplier;
        private static double sColUnitVolumeMultiplier;
        private static double sColUnitMassMultiplier;
        private static double sColUnitLinearMultiplier;
        private static double sColUnitLayerMultiplier;
        private AllIndividualSiteRegionEarthworkVolumesAndAreas m_AllIndividualSiteRegionEarthworkVolumesAndAreas;

        /// <summary>
        /// Keyed and valued by AOI name and filled by Populate with Dictionary.Add, which throws on
        /// a repeated key. Populate therefore runs once per instance, and AOI names must be
        /// distinct.
        /// </summary>
        public Dictionary<string, string> ValidAoiNames = new Dictionary<string, string>();

        /// <summary>
        /// Passed by ref to InitializeFormat in Populate, which may replace it. The table builders
        /// receive whatever value it holds at that point.
        /// </summary>
        private LinearType m_linearType = (LinearType)5;

        #endregion Private Fields

        #region Public Methods
        /// <summary>
        /// Only stores its arguments; no report data is read until Populate or a Get method runs.
        /// </summary>
        public EarthworkSummaryData(
            Project project,
            IQuantitiesDataSet qds,
            TakeoffReportSettings takeoffReportSettings)
        {
            m_project = project;
            TakeoffReportSettings = takeoffReportSettings;
            m_quantitiesDataSet = qds;
        }

        /// <summary>
        /// Returns without doing anything when no data set was given. Format setup runs before the
        /// header is rebuilt with update set to true, so the shared header is recreated from this
        /// project even if another instance built one earlier.
        /// </summary>
        public void Populate()
        {
            if (m_quantitiesDataSet == null)
                return;

            InitializeFormat(m_project, ref m_linearType);

            FinalizeFormat(TakeoffReportSettings);
            m_DataSetTableHeader = CreateDataSetTableHeader(true);

            foreach (QuantitiesDataSet.AOIsRow aoi in QuantitiesDataSet.AOIs)
                ValidAoiNames.Add(aoi.Name, aoi.Name);
        }

        /// <summary>
        /// Builds the header from the project's design file name and description, site description,
        /// contractor and site area in square feet. With update false, an existing static header is
        /// returned unchanged.
        /// </summary>
        private TableHeader CreateDataSetTableHeader(bool update = false)
        {
            if (m_DataSetTableHeader == null | update)
            {
                string DesignFileName, DesignDescription;
                GetHeaderData(m_project, out DesignFileName, out DesignDescription);

                m_DataSetTableHeader = new TableHeader(
                    DesignFileName,
                    DesignDescription,
                    GetSiteDescription(m_project),
                    GetContractor(m_project),
                    SiteAreaSqFt(m_project));
            }
            return m_DataSetTableHeader;
        }

        /// <summary>
        /// The first call creates one AoiSummary per VolumesPerAOI row, then lets each AOIs row
        /// update the summary, and only after that finalizes it. The table is marked non-empty when
        /// at least one entry results. Later calls return the cached object.
        /// </summary>
        public SummaryOfAreasAndVolumes GetSummaryOfAreasAndVolumes()
        {
            if (m_AreasAndVolumes == null)
            {
                m_AreasAndVolumes = new SummaryOfAreasAndVolumes();
                foreach (QuantitiesDataSet.VolumesPerAOIRow volumesPerAOIRow in QuantitiesDataSet.VolumesPerAOI)
                    m_AreasAndVolumes.Add(new AoiSummary(QuantitiesDataSet, volumesPerAOIRow, m_linearType));

                // Add area/volume data from AOIsRow
                foreach (QuantitiesDataSet.AOIsRow aoi in QuantitiesDataSet.AOIs)
                    m_AreasAndVolumes.Update(QuantitiesDataSet, aoi);

                m_AreasAndVolumes.FinalizeContents(m_linearType, TakeoffReportSettings);
                m_AreasAndVolumes.TableHeaderData.SetTableEmptyState(m_AreasAndVolumes.AreaAndVolumes.Count > 0);
            }
            return m_AreasAndVolumes;
        }

        /// <summary>
        /// Sorts the topsoil material headers by their own comparison, then sets the shared
        /// header's empty state and title. It writes the header table first and then one table per
        /// material, all under a new root node.
        /// </summary>
        private void WriteTopsoilMaterialPropertiesHelper(IReportStream vws)
        {
            IReportNode vNodeRoot = vws.CreateRootNode(Strings.WriteTopsoilMaterialPropertiesMethodName);

            var TopsoilMaterials = new System.Collections.Generic.List<MaterialColumnHeader>();

            foreach (QuantitiesDataSet.TopsoilMaterialsRow tt in QuantitiesDataSet.TopsoilMaterials)
                TopsoilMaterials.Add(new MaterialColumnHeader(tt));

            TopsoilMaterials.Sort();

            m_DataSetTableHeader.SetTableEmptyState(TopsoilMaterials.Count > 0);

            m_DataSetTableHeader.Title = Strings.TopsoilMaterialProperties;
            m_DataSetTableHeader.SummaryTitle = string.Empty;

            addDataTable(vNodeRoot, m_DataSetTableHeader, null, true);
            foreach (MaterialColumnHeader material in TopsoilMaterials)
                addDataTable(vNodeRoot, material, null, true);
        }

        /// <summary>
        /// Built on the first call and cached for later calls.
        /// </summary>
        public TopsoilStrippingAreasAndVolumes GetTopsoilStrippingAndVolumes()
        {
            if (m_StrippingVolumes == null)
                m_StrippingVolumes = TopsoilStrippingAreasAndVolumes.Create(m_project, QuantitiesDataSet, TakeoffReportSettings);
            return m_StrippingVolumes;
        }

        public TopsoilReplacementsSummary GetTopsoilReplacementSummary()
        {
            if (m_TopsoilReplacementSummary == null)
            {
                m_TopsoilReplacementSummary = TopsoilReplacementsSummary.Create( QuantitiesDataSet,
                                                                                     TakeoffReportSettings,
                                                                                     m_project);
            }
            return m_TopsoilReplacementSummary;
        }

        /// <summary>
        /// Builds a new summary instead of using the one cached by GetTopsoilReplacementSummary,
        /// and writes nothing when Create returns null.
        /// </summary>
        private void WriteTopsoilReplacementSummaryHelper(IReportStream vws)
        {
            TopsoilReplacementsSummary TopsoilReplacementSummary = TopsoilReplacementsSummary.Create( QuantitiesDataSet, TakeoffReportSettings, m_project);
            if (TopsoilReplacementSummary != null)
            {
                IReportNode vNodeRoot = vws.CreateRootNode(Strings.WriteTopsoilReplacementSummaryMethodName);
                addDataTable(vNodeRoot, TopsoilReplacementSummary, null, true);
            }
        }

        /// <summary>
        /// A fresh replacements table is created on each call; no root node is created and nothing
        /// is written when Create returns null.
        /// </summary>
        private void WriteTopsoilReplacementsHelper(IReportStream vws)
        {
            TopsoilReplacements TopsoilReplacements = TopsoilReplacements.Create( QuantitiesDataSet,
                                                                                    TakeoffReportSettings,
                                                                                    m_project);
            if (TopsoilReplacements != null)
            {
                IReportNode vNodeRoot = vws.CreateRootNode(Strings.WriteTopsoilReplacementMethodName);
                addDataTable(vNodeRoot, TopsoilReplacements, null, true);
            }
        }

        /// <summary>
        /// Unlike the other topsoil writers, this adds the table directly to the stream without
        /// creating a root node.
        /// </summary>
        private void WriteTopsoilStrippingHelper(IReportStream vws)
        {
            addDataTable(vws, TopsoilStrippingAreasAndVolumes.Create( m_project,
                     QuantitiesDataSet,
                                                    TakeoffReportSettings), null);
        }

        /// <summary>
        /// The constructor receives the site area in square feet. Complete runs only when at least
        /// one row was added; otherwise the table is just marked empty.
        /// </summary>
        public OverExcavations GetOverExcavations()
        {
            if (m_Overexcavations == null)
            {
                m_Overexcavations = new OverExcavations(SiteAreaSqFt(m_project));

                foreach (QuantitiesDataSet.OverexcavateRow overexcavateRow in QuantitiesDataSet.Overexcavate)
                    m_Overexcavations.Add(overexcavateRow);

                if (m_Overexcavations.Overexcavations.Count > 0)
                    m_Overexcavations.Complete(TakeoffReportSettings);
                else
                    m_Overexcavations.TableHeaderData.SetTableEmptyState(false);
            }
            return m_Overexcavations;
        }

        /// <summary>
        /// Calls GetSummaryOfAreasAndVolumes first, so building this object also builds and caches
        /// the summary. mVolumesPerMaterialShowingAdjustedVolumes is passed by ref so the
        /// constructor can supply it for later reuse.
        /// </summary>
        public IndividualSiteRegionEarthworkVolumesAndAreas GetIndividualSiteRegionEarthworkVolumesAndAreas()
        {
            if (m_IndividualSiteRegionEarthworkVolumesAndAreas == null)
                m_IndividualSiteRegionEarthworkVolumesAndAreas = new IndividualSiteRegionEarthworkVolumesAndAreas(m_AllIndividualSiteRegionEarthworkVolumesAndAreas,
                                                                                                                     m_linearType,
                                                                                                                     TakeoffReportSettings,
                                                                                                                     GetSummaryOfAreasAndVolumes(),
                                                                                                                     QuantitiesDataSet,
                                                                                                                     ref mVolumesPerMaterialShowingAdjustedVolumes);
            return m_IndividualSiteRegionEarthworkVolumesAndAreas;
        }

        private void WriteIndividualSiteRegionEarthworkVolumesAndAreasHelper(IReportStream vws)
        {
            // The first two rows of Surfaces supply the captions. With one surface the second
            // caption stays null, and with none both stay null.
            string SiteARegionMassEarthworksString = null;
            if (QuantitiesDataSet.Surfaces.Rows.Count > 0)
                SiteARegionMassEarthworksString = ((QuantitiesDataSet.SurfacesRow)QuantitiesDataSet.Surfaces.Rows[0]).Name.CleanCaption();

            string SiteBRegionMassEarthworksString = null;
            if (QuantitiesDataSet.Surfaces.Rows.Count > 1)
                SiteBRegionMassEarthworksString = ((QuantitiesDataSet.SurfacesRow)QuantitiesDataSet.Surfaces.Rows[1]).Name.CleanCaption();

            AllIndividualSiteRegionEarthworkVolumesAndAreas siteRegions = new AllIndividualSiteRegionEarthworkVolumesAndAreas(SiteARegionMassEarthworksString, SiteBRegionMassEarthworksString);
            // Unassigned material is excluded whenever materials are not in use in the settings.
            bool ExcludeUnassigned = TakeoffReportSettings.UseMaterials == false;
            EarthworkVolumeAndAreaAoi thisSiteData = null;

            // Groups rows by AOI: the first row for an AOI creates its entry, and later rows with
            // the same AOI are added to that entry. Every row also goes into siteRegions, which
            // therefore collects all AOIs together.
            Dictionary<string, EarthworkVolumeAndAreaAoi> siteData = new Dictionary<string, EarthworkVolumeAndAreaAoi>();
            foreach (QuantitiesDataSet.IndividualRegionMassEarthworksRow v in QuantitiesDataSet.IndividualRegionMassEarthworks)
            {
                if(siteData.ContainsKey(v.AOI))
                    thisSiteData = siteData[v.AOI];
                else
                {
                    thisSiteData = new EarthworkVolumeAndAreaAoi(v.AOI);
                    siteData.Add(v.AOI, thisSiteData);
                }

                if (thisSiteData != null)
                    thisSiteData.Add(v, ExcludeUnassigned, m_linearType);

                siteRegions.Add(v,ExcludeUnassigned, m_linearType);
            }

            if (siteData.Count > 0)
            {
                // Each AOI entry is completed, and the list is sorted by the type's own ordering
                // before being fed into a second totals object. The totals therefore receive the
                // regions in sorted order.
                List<EarthworkVolumeAndAreaAoi> siteRegion = new List<EarthworkVolumeAndAreaAoi>();
                foreach (EarthworkVolumeAndAreaAoi site in siteData.Values)
                    siteRegion.Add(site != null ? site.Complete(m_linearType, TakeoffReportSettings) : null);

                siteRegion.Sort();

                AllIndividualSiteRegionEarthworkVolumesAndAreas TotalRegions = new AllIndividualSiteRegionEarthworkVolumesAndAreas(SiteARegionMassEarthworksString, SiteBRegionMassEarthworksString);
                foreach (EarthworkVolumeAndAreaAoi region in siteRegion)
                    TotalRegions.Add(region);

                TotalRegions.Complete(m_linearType, TakeoffReportSettings);
            }
        }

        private void WriteMaterialPropertiesHelper(IReportStream vws)
        {
            // Writes nothing when there are no earthen materials. Otherwise the shared header is
            // retitled and written before the sorted material tables.
            if (QuantitiesDataSet.EarthenMaterials.Count > 0)
            {
                IReportNode vNodeRoot = vws.CreateRootNode(Strings.WriteMaterialPropertiesMethodName);

                m_DataSetTableHeader.Title = Strings.MaterialProperties;
                m_DataSetTableHeader.SummaryTitle = string.Empty;
                addDataTable(vNodeRoot, m_DataSetTableHeader, null, true);

                var materials = new List<MaterialProperties>();
                foreach (QuantitiesDataSet.EarthenMaterialsRow mm in QuantitiesDataSet.EarthenMaterials)
                    materials.Add(new MaterialProperties(mm));

                materials.Sort();

                m_DataSetTableHeader.SetTableEmptyState(materials.Count > 0);

                foreach (MaterialProperties material in materials)
                    addDataTable(vNodeRoot, material, null, true);
            }
        }

        /// <summary>
        /// Chooses the surface by fallback: the subgrade-plus-topsoil surface, else the subgrade
        /// surface, else the design surface, taking the first whose ID is above zero. With no such
        /// surface, or when the concordance lookup yields null, the cached field is returned
        /// unchanged. The cache is static and not keyed by project, so once it holds a number, that
        /// number is returned for any project.
        /// </summary>
        public static double EntireSiteSurfaceArea(Project project)
        {
            // calculate whole-site surface area if not already done
            if (!double.IsNaN(sEntireSiteSurfaceArea)) 
                return sEntireSiteSurfaceArea;

            TakeoffSettings Settings = TakeoffSettings.ProvideObject(project);
            uint SurfaceID = Settings.DesignSubPlusTopsoilSurface;

            if (!(SurfaceID > 0))
            {
                SurfaceID = Settings.DesignSubgradeSurface;
                if (!(SurfaceID > 0))
                    SurfaceID = Settings.DesignSurface;
            }

            if (SurfaceID > 0)
            {
                IModel3D TheModel = (IModel3D)project.Concordance.Lookup(SurfaceID);
                if (TheModel != null)
                    SurfaceArea.ComputeArea(TheModel, out sEntireSiteSurfaceArea, out sEntireSiteSurfaceVolume);
            }
            return sEntireSiteSurfaceArea;
        }

        /// <summary>
        /// Reuses the object left by GetIndividualSiteRegionEarthworkVolumesAndAreas when there is
        /// one and creates it only otherwise. Nothing is added if Create returns null.
        /// </summary>
        private void WriteVolumesPerMaterialHelper(IReportStream vws)
        {
            if (mVolumesPerMaterialShowingAdjustedVolumes == null)
                mVolumesPerMaterialShowingAdjustedVolumes = VolumesPerMaterialShowingAdjustedVolumes.Create(QuantitiesDataSet, TakeoffReportSettings);

            if (mVolumesPerMaterialShowingAdjustedVolumes != null)
                addDataTable(vws, mVolumesPerMaterialShowingAdjustedVolumes, null);
        }

        /// <summary>
        /// Built on the first call and cached for later calls.
        /// </summary>
        public DemolitionSummary GetDemolitionSummary()
        {
            if (m_DemolitionSummary == null)
            {
                m_DemolitionSummary = DemolitionSummary.Create(m_project,
                                                               QuantitiesDataSet,
                                                               TakeoffReportSettings);
            }
            return m_DemolitionSummary;
        }

        /// <summary>
        /// Follows the same steps as GetOverExcavations, but with a fresh object that is not
        /// cached, so the cached one is left untouched.
        /// </summary>
        private void WriteOverExcavationsHelper(IReportStream vws)
        {
            var overexcavations = new OverExcavations(SiteAreaSqFt(m_project));
            foreach (QuantitiesDataSet.OverexcavateRow row in QuantitiesDataSet.Overexcavate)
                overexcavations.Add(row);

            if (overexcavations.Overexcavations.Count > 0)
                overexcavations.Complete(TakeoffReportSettings);
            else
                overexcavations.TableHeaderData.SetTableEmptyState(false);

            addDataTable(vws, overexcavations, null);
        }

        /// <summary>
        /// Creates a new demolition summary on each call rather than using the one cached by
        /// GetDemolitionSummary, and skips writing when Create returns null.
        /// </summary>
        private void WriteDemolitionsHelper(IReportStream vws)
        {
            DemolitionSummary demolitions = DemolitionSummary.Create(m_project,
                                                         QuantitiesDataSet,
                                                         TakeoffReportSettings);
            if (demolitions != null)
                addDataTable(vws, demolitions, null);
        }

        /// <summary>
        /// Adds every VolumesPerMaterial row, then completes and writes the table. With no rows,
        /// nothing is written.
        /// </summary>
        private void WriteBlankClassificationHelper(IReportStream vws)
        {
            if (QuantitiesDataSet.VolumesPerMaterial.Count > 0)
            {
                var blankMaterials = new VolumesByMaterial();

                foreach (QuantitiesDataSet.VolumesPerMaterialRow volumesRow in QuantitiesDataSet.VolumesPerMaterial)
                    blankMaterials.Add(volumesRow);

                blankMaterials.Complete(TakeoffReportSettings);
                addDataTable(vws, blankMaterials, null);
            }
        }

        /// <summary>
        /// The cached details depend on the name flag. Asking with a different flag drops the cache
        /// and rebuilds with the new flag, while repeated calls with the same flag reuse it.
        /// </summary>
        public SiteImprovementDetails GetSiteImprovementDetails(bool reportSiteImprovementName)
        {
            if (m_displaySiteImprovementName != reportSiteImprovementName)
            {
                m_siteImprovementDetails = null;
                m_displaySiteImprovementName = reportSiteImprovementName;
            }

            if (m_siteImprovementDetails == null)
                m_siteImprovementDetails = new SiteImprovementDetails(m_project,
                                               QuantitiesDataSet,
                                               m_linearType,
                                               TakeoffReportSettings,
                                               reportSiteImprovementName);
            return m_siteImprovementDetails;
        }

        #endregion Public Methods

        #region Public & Private Properties

        public static bool ReportQuestionableValuesInAssertion
        {
            get => sReportQuestionableValuesInAssertion;
            set => sReportQuestionableValuesInAssertion = value;
        }

        /// <summary>
        /// Cast with as, so it is null when the data set passed in is some other IQuantitiesDataSet
        /// implementation. Populate's null check looks at the field, not at this cast.
        /// </summary>
        public QuantitiesDataSet QuantitiesDataSet => m_quantitiesDataSet as QuantitiesDataSet;

        public TakeoffReportSettings TakeoffReportSettings { get; private set; }

        #endregion Public & Private Properties

        #region Private Methods

        /// <summary>
        /// Scales by the area multiplier and formats with the area format in the current culture;
        /// NaN gives an empty string. For example, a multiplier of 0.5 and format N1 turn 10 into
        /// 5.0 in an English culture.
        /// </summary>
        internal static string Area(double argument)
        {
            if (Double.IsNaN(argument))
                return "";

            return (argument * sColUnitAreaMultiplier).ToString(sColUnitAreaFormat, System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The Fmt variants format a value that is already in display units, so they apply no
        /// multiplier.
        /// </summary>
        internal static string AreaFmt(double argument)
        {
            if (Double.IsNaN(argument))
                return "";

            return argument.ToString(sColUnitAreaFormat, System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Applies two factors, the acres multiplier and then the area multiplier, and uses the
        /// land area format. For instance, 100 with factors 0.01 and 1 gives 1 before formatting. A
        /// NaN produced by the first product also returns an empty string.
        /// </summary>
        internal static string LandArea(double argument)
        {
            if (Double.IsNaN(argument))
                return "";

            var b = argument * sColUnitAreaMultiplierForAcres;
            if (Double.IsNaN(b))
                return "";

            return (b * sColUnitAreaMultiplier).ToString(sColUnitLandAreaFormat, System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Formats with the plain area format through AreaFmt, so neither the land area format nor
        /// any multiplier is used.
        /// </summary>
        internal static string LandAreaFmt(double argument)
        {
            if (Double.IsNaN(argument))
                return "";

            return AreaFmt(argument);
        }

        /// <summary>
        /// Reverses Distance's scaling by dividing by the linear multiplier; for example, 10 with a
        /// multiplier of 2 gives 5. NaN is passed through as NaN rather than turned into text.
        /// </summary>
        internal static double InverseDistance(double argument)
        {
            if (Double.IsNaN(argument))
                return argument;

            return argument / sColUnitLinearMultiplier;
        }


        /// <summary>
        /// Scales by the linear multiplier and uses the linear format; NaN gives an empty string.
        /// </summary>
        internal static string Distance(double argument)
        {
            if (Double.IsNaN(argument))
                return "";

            return (argument * sColUnitLinearMultiplier).ToString(sColUnitLinearFormat, System.Globalization.CultureInfo.CurrentCulture);
        }

        internal static string DistanceFmt(double argument)
        {
            if (Double.IsNaN(argument))
                return "";

            return argument.ToString(sColUnitLinearFormat, System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Uses the layer multiplier but the linear format, so thickness and distance share number
        /// formatting while being scaled separately.
        /// </summary>
        internal static string Thickness(double argument)
        {
            if (Double.IsNaN(argument))
                return "";

            return (argument * sColUnitLayerMultiplier).ToString(sColUnitLinearFormat, System.Globalization.CultureInfo.CurrentCulture);
        }

        internal static string ThicknessFmt(double argument)
        {
            if (Double.IsNaN(argument))
                return "";

            return argument.ToString(sColUnitLinearFormat, System.Globalization.CultureInfo.CurrentCulture);
        }

        #endregion Private Methods
    }
}
