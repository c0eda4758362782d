/*
 * Copies the settings of a takeoff report into nested plain objects made of strings, numbers,
 * flags and lists, so report code reads simple properties instead of the settings object itself.
 * ReportSettings is built from a TakeoffReportSettings in a fixed order: it turns each
 * area-of-interest selection into an AOI, then builds a CustomTakeoffReportSettings from the same
 * source, then copies the section flags, balance values and material names. Each AOI in turn wraps
 * the snap-in members of its selection as SnapinReference entries that hold a runtime type name
 * and a serial number. TableHeader exposes header text and unit abbreviations as read-write
 * properties.
 */
using System.Collections.Generic;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.ConstructionReports.Takeoff;

namespace Takeoff.Reports
{
    public partial class CustomTakeoffReport : TakeoffReport
    {

        #region properties

        /// <summary>
        /// Values are read from the source once, in the constructor; every property is a plain
        /// getter and setter with no checks, so nothing here validates ranges or keeps the flags
        /// consistent with each other or with CustomReportSettings.
        /// </summary>
        private class ReportSettings
        {
            /// <summary>
            /// Filled by the constructor with one AOI per selection, in the order the source
            /// enumerates AreasOfInterest; a selection that appears twice in the source becomes two
            /// separate entries.
            /// </summary>
            private List<AOI> _referencedAOI;
            /// <summary>
            /// Stays null when the constructor receives null settings; otherwise it is built from
            /// the same source right after the AOIs.
            /// </summary>
            private CustomTakeoffReportSettings _customReportSettings;
            private string _Style;
            private bool _PrintVolumesSection;
            private bool _PrintTopsoilSection;
            private bool _PrintDemolitionSection;
            private bool _printSiteImprovementQuantitiesSection;
            private bool _useBalance;
            /// <summary>
            /// These three doubles are stored even when UseBalance is false, and they keep 0 when
            /// the settings passed in are null.
            /// </summary>
            private double _balanceElevationAdjustment;
            private double _balanceImportVolume;
            private double _balanceExportVolume;
            private bool _useMaterials;
            /// <summary>
            /// Only material names are kept here; null means the source had no such material or the
            /// settings passed in were null.
            /// </summary>
            private string _nativeMaterial;
            private string _borrowMaterial;
            private bool _reportTitle;
            private bool _aoiApplicability;
            private bool _surfaceNames;
            private bool _materialProperties;
            private bool _earthworkStatistics;
            private bool _densityFactorsArePercent;
            private bool _earthworkDensityStateLegend;
            private bool _topsoilMaterialProperties;
            private bool _contributingAreas;
            private bool _individualSiteRegions;
            private bool _topsoilDensityStateLegend;
            private bool _keepIsopachs;
            private bool _includeRemainingAOI;
            private bool _individualSiteDetail;

            #region ReportSettings
            /// <summary>
            /// This gets a list of AOI references
            /// </summary>
            public List<AOI> ReferencedAOI { get { return _referencedAOI; } set { _referencedAOI = value; } }
            /// <summary>
            /// It also gets a reference to the Custom Takeoff Report Settings
            /// </summary>
            public CustomTakeoffReportSettings CustomReportSettings { get { return _customReportSettings; } set { _customReportSettings = value; } }
            /// <summary>
            /// This is the report style
            /// </summary>
            public string Style { get { return _Style; } set { _Style = value; } }

            /// <summary>
            /// If true, Include the volume summaries
            /// </summary>
            public bool PrintVolumesSection { get { return _PrintVolumesSection; } set { _PrintVolumesSection = value; } }

            /// <summary>
            /// If true, include the topsoil section
            /// </summary>
            public bool PrintTopsoilSection { get { return _PrintTopsoilSection; } set { _PrintTopsoilSection = value; } }

            /// <summary>
            /// If true, include the demolition section
            /// </summary>
            public bool PrintDemolitionSection { get { return _PrintDemolitionSection; } set { _PrintDemolitionSection = value; } }

            /// <summary>
            /// If true, include the site improvement section
            /// </summary>
            public bool PrintSiteImprovementQuantitiesSection { get { return _printSiteImprovementQuantitiesSection; } set { _printSiteImprovementQuantitiesSection = value; } }

            /// <summary>
            /// If true, include the balance quantity
            /// </summary>
            public bool UseBalance { get { return _useBalance; } set { _useBalance = value; } }
            /// <summary>
            /// if included, this is the offset from the design
            /// </summary>
            public double BalanceElevationAdjustment { get { return _balanceElevationAdjustment; } set { _balanceElevationAdjustment = value; } }
            /// <summary>
            /// if included, This is the expected import volume
            /// </summary>
            public double BalanceImportVolume { get { return _balanceImportVolume; } set { _balanceImportVolume = value; } }
            /// <summary>
            /// if included, this is the expected export volume
            /// </summary>
            public double BalanceExportVolume { get { return _balanceExportVolume; } set { _balanceExportVolume = value; } }

            ///<summary>
            ///if true, Include the material list
            /// </summary>
            public bool UseMaterials { get { return _useMaterials; } set { _useMaterials = value; } }
            /// <summary>
            /// in there are materials, this is the native material
            /// </summary>
            public string NativeMaterial { get { return _nativeMaterial; } set { _nativeMaterial = value; } }
            /// <summary>
            /// in there are materials, this is the borrow material
            /// </summary>
            public string BorrowMaterial { get { return _borrowMaterial; } set { _borrowMaterial = value; } }
            /// <summary>
            /// if true, include the report title
            /// </summary>
            public bool ReportTitle { get { return _reportTitle; } set { _reportTitle = value; } }
            /// <summary>
            /// If true, include the things the areas of interest apply to calulations to
            /// </summary>
            public bool AOIApplicability { get { return _aoiApplicability; } set { _aoiApplicability = value; } }
            /// <summary>
            /// if true, include the pretty surface names
            /// </summary>
            public bool SurfaceNames { get { return _surfaceNames; } set { _surfaceNames = value; } }
            /// <summary>
            /// if true, include material properties
            /// </summary>
            public bool MaterialProperties { get { return _materialProperties; } set { _materialProperties = value; } }
            /// <summary>
            /// if true, include earthwork stats
            /// </summary>
            public bool EarthworkStatistics { get { return _earthworkStatistics; } set { _earthworkStatistics = value; } }
            /// <summary>
            /// if true, include earthwork density state references.
            /// </summary>
            public bool EarthworkDensityStateLegend { get { return _earthworkDensityStateLegend; } set { _earthworkDensityStateLegend = value; } }
            /// <summary>
            /// if true, include topsoil material properties.
            /// </summary>
            public bool TopsoilMaterialProperties { get { return _topsoilMaterialProperties; } set { _topsoilMaterialProperties = value; } }
            /// <summary>
            /// if true, inlcude otpsoil contributing areas
            /// </summary>
            public bool ContributingAreas { get { return _contributingAreas; } set { _contributingAreas = value; } }
            /// <summary>
            /// if true, include topsoil density state references.
            /// </summary>
            public bool TopsoilDensityStateLegend { get { return _topsoilDensityStateLegend; } set { _topsoilDensityStateLegend = value; } }
            /// <summary>
            /// if true, include individual site areas
            /// </summary>
            public bool IndividualSiteDetail { get { return _individualSiteDetail; } set { _individualSiteDetail = value; } }
            /// <summary>
            /// in not true, boundaries are optimized
            /// </summary>
            public bool KeepIsopachs { get { return _keepIsopachs; } set { _keepIsopachs = value; } }
            /// <summary>
            /// If true, include a blank area showing areas outside the defined AOIs
            /// </summary>
            public bool IncludeRemainingAOI { get { return _includeRemainingAOI; } set { _includeRemainingAOI = value; } }
            /// <summary>
            /// if true, include density factors are percent.
            /// </summary>
            public bool DensityFactorsArePercent { get { return _densityFactorsArePercent; } set { _densityFactorsArePercent = value; } }
            /// <summary>
            /// if true, include individual site areas
            /// </summary>
            public bool IndividualSiteRegions { get { return _individualSiteRegions; } set { _individualSiteRegions = value; } }


            /// <summary>
            /// Initialize the Report Settings
            /// </summary>
            /// <param name="aTakeoffReportSettings">the settings used for simulating this class</param>
            public ReportSettings(TakeoffReportSettings aTakeoffReportSettings)
            {
                // The list is created before the null check, so ReferencedAOI is an empty,
                // non-null list even when construction stops early.
                _referencedAOI = new List<AOI>();
                // A null source ends construction here: ReferencedAOI is empty,
                // CustomReportSettings and the three strings are null, every flag is false and the
                // balance numbers are 0.
                if (aTakeoffReportSettings == null)
                {
                    return;
                }
                // Each UserSelection becomes a separate AOI that holds its own copies of the name,
                // serial and count and its own list of references.
                foreach (UserSelection atoSelection in aTakeoffReportSettings.AreasOfInterest)
                {
                    ReferencedAOI.Add(new AOI(atoSelection));
                }
                // The custom settings receive the whole source object and read its view model
                // themselves; this must stay after the null check above, because that constructor
                // reads a member of its argument without first testing the argument for null.
                CustomReportSettings = new CustomTakeoffReportSettings(aTakeoffReportSettings);
                // The style is kept as the text produced by ToString, so code that reads Style
                // compares strings rather than the source's style value.
                Style = aTakeoffReportSettings.Style.ToString();
                // The four Print flags are copied as they are; nothing here makes them agree with
                // the include flags of CustomReportSettings, which come separately from the view
                // model.
                PrintVolumesSection = aTakeoffReportSettings.PrintVolumesSection;
                PrintTopsoilSection = aTakeoffReportSettings.PrintTopsoilSection;
                PrintDemolitionSection = aTakeoffReportSettings.PrintDemolitionSection;
                PrintSiteImprovementQuantitiesSection = aTakeoffReportSettings.PrintSiteImprovementQuantitiesSection;

                // The balance values are copied whatever UseBalance holds, e.g. UseBalance false
                // with a BalanceImportVolume of 500 still stores 500 here.
                UseBalance = aTakeoffReportSettings.UseBalance;
                BalanceElevationAdjustment = aTakeoffReportSettings.BalanceElevationAdjustment;
                BalanceImportVolume = aTakeoffReportSettings.BalanceImportVolume;
                BalanceExportVolume = aTakeoffReportSettings.BalanceExportVolume;

                UseMaterials = aTakeoffReportSettings.UseMaterials;
                // Only the Name of each material is kept, and a null material gives a null name
                // instead of a null dereference.
                NativeMaterial = aTakeoffReportSettings.NativeMaterial == null ? null : aTakeoffReportSettings.NativeMaterial.Name;
                BorrowMaterial = aTakeoffReportSettings.BorrowMaterial == null ? null : aTakeoffReportSettings.BorrowMaterial.Name;

                // The remaining flags are copied one to one; the order of these assignments does
                // not matter because none of the setters in this class has side effects.
                ReportTitle = aTakeoffReportSettings.ReportTitle;
                AOIApplicability = aTakeoffReportSettings.AOIApplicability;
                SurfaceNames = aTakeoffReportSettings.SurfaceNames;
                MaterialProperties = aTakeoffReportSettings.MaterialProperties;
                EarthworkStatistics = aTakeoffReportSettings.EarthworkStatistics;
                KeepIsopachs = aTakeoffReportSettings.KeepIsopachs;
                TopsoilMaterialProperties = aTakeoffReportSettings.TopsoilMaterialProperties;
                IndividualSiteRegions = aTakeoffReportSettings.IndividualSiteRegions;
                DensityFactorsArePercent = aTakeoffReportSettings.DensityFactorsArePercent;
                IncludeRemainingAOI = aTakeoffReportSettings.IncludeRemainingAOI;
                TopsoilDensityStateLegend = aTakeoffReportSettings.TopsoilDensityStateLegend;
                IndividualSiteDetail = aTakeoffReportSettings.IndividualSiteDetail;
                EarthworkDensityStateLegend = aTakeoffReportSettings.EarthworkDensityStateLegend;
                ContributingAreas = aTakeoffReportSettings.ContributingAreas;
            }
            #endregion
        }
        #endregion

        #region CustomTakeoffReport Properties

        private partial class CustomTakeoffReportSettings
        {
            /// <summary>
            /// Initialized at its declaration, so the list exists and is empty even when the
            /// constructor returns early because there is no view model.
            /// </summary>
            private List<string> _materialFilterTypes = new List<string>();

            /// <summary>
            /// Initialize the custom report settings
            /// </summary>
            /// <param name="aTakeoffReportSettings"></param>
            public CustomTakeoffReportSettings(TakeoffReportSettings aTakeoffReportSettings)
            {
                // Without a view model the constructor returns before any assignment, and none of
                // the properties below receive values from the source.
                if (aTakeoffReportSettings.CustomTakeoffReportViewModel == null)
                {
                    return;
                }
                // Each setting is read from the view model once, here; a value-typed setting
                // changed later in the view model is not seen by this object.
                ConsiderAOIbasedControls = aTakeoffReportSettings.CustomTakeoffReportViewModel.ConsiderAOIbasedControls;

                ReportMaterialProperties = aTakeoffReportSettings.CustomTakeoffReportViewModel.ReportMaterialProperties;
                ReportEarthworkStatistics = aTakeoffReportSettings.CustomTakeoffReportViewModel.ReportEarthworkStatistics;
                ReportDemolitionSummary = aTakeoffReportSettings.CustomTakeoffReportViewModel.ReportDemolitionSummary;
                ReportVolumesPerMaterialShowingAdjustedVolumes = aTakeoffReportSettings.CustomTakeoffReportViewModel.ReportVolumesPerMaterialShowingAdjustedVolumes;
                ContainsOverlappingAOI = aTakeoffReportSettings.CustomTakeoffReportViewModel.ContainsOverlappingAOI;
                ReportSummaryOfAreasAndVolumes = aTakeoffReportSettings.CustomTakeoffReportViewModel.ReportSummaryOfAreasAndVolumes;
                ReportIndividualSiteRegionEarthworkSummary = aTakeoffReportSettings.CustomTakeoffReportViewModel.ReportIndividualSiteRegionEarthworkSummary;
                ReportIndividualSiteRegionEarthworkVolumesAndAreas = aTakeoffReportSettings.CustomTakeoffReportViewModel.ReportIndividualSiteRegionEarthworkVolumesAndAreas;


                ReportTopsoilMaterialProperties = aTakeoffReportSettings.CustomTakeoffReportViewModel.ReportTopsoilMaterialProperties;
                UseEarthenMaterialsGroup = aTakeoffReportSettings.CustomTakeoffReportViewModel.UseEarthenMaterialsGroup;
                IncludeSiteImprovementQuantitiesSection = aTakeoffReportSettings.CustomTakeoffReportViewModel.IncludeSiteImprovementQuantitiesSection;

                // Only the Name of each filter type is stored, appended in array order; an array
                // of three types adds three names in the same order, duplicates included.
                var materialFilterTypes = aTakeoffReportSettings.CustomTakeoffReportViewModel.MaterialFilterTypes;
                for (var i = 0; i < materialFilterTypes.Length; i++)
                {
                    var type = materialFilterTypes[i];
                    MaterialFilterTypes.Add(type.Name);
                }

                // This one value goes straight into its backing field instead of through a
                // property setter.
                _materialCollectionSerial = aTakeoffReportSettings.CustomTakeoffReportViewModel.MaterialCollectionSerial;

                ReportImageData = aTakeoffReportSettings.CustomTakeoffReportViewModel.ReportImageData;
                ReportOverexcavationSummary = aTakeoffReportSettings.CustomTakeoffReportViewModel.ReportOverexcavationSummary;



                IncludeStrataMaterials = aTakeoffReportSettings.CustomTakeoffReportViewModel.IncludeStrataMaterials;
                ReportOverexcavate = aTakeoffReportSettings.CustomTakeoffReportViewModel.ReportOverexcavate;
                SummaryOfVolumesByMaterial = aTakeoffReportSettings.CustomTakeoffReportViewModel.SummaryOfVolumesByMaterial;
                ReportSummaryTopsoilStrippingAndVolumes = aTakeoffReportSettings.CustomTakeoffReportViewModel.ReportSummaryTopsoilStrippingAndVolumes;


                BorrowLabelEnabled = aTakeoffReportSettings.CustomTakeoffReportViewModel.BorrowLabelEnabled;
                IncludeRemainingCheck = aTakeoffReportSettings.CustomTakeoffReportViewModel.IncludeRemainingCheck;


                ReportExistingInGroundImprovementDemolition = aTakeoffReportSettings.CustomTakeoffReportViewModel.ReportExistingInGroundImprovementDemolition;
                NativeLabelEnabled = aTakeoffReportSettings.CustomTakeoffReportViewModel.NativeLabelEnabled;

                ReportTopsoilStrippingAreasAndVolumes =
                    aTakeoffReportSettings.CustomTakeoffReportViewModel.ReportTopsoilStrippingAreasAndVolumes;
                ReportTopsoilReplacement = aTakeoffReportSettings.CustomTakeoffReportViewModel.ReportTopsoilReplacement;
                // The two output flags are copied independently, so both, either or neither may be
                // true.
                ShouldOutputExcelReport = aTakeoffReportSettings.CustomTakeoffReportViewModel.ShouldOutputExcelReport;
                ShouldOutputDocxReport = aTakeoffReportSettings.CustomTakeoffReportViewModel.ShouldOutputDocxReport;
                ShouldAccountForShrinkageAndBulkage = aTakeoffReportSettings.CustomTakeoffReportViewModel.ShouldAccountForShrinkageAndBulkage;
                IncludeIndividualSiteRegionSections = aTakeoffReportSettings.CustomTakeoffReportViewModel.IncludeIndividualSiteRegionSections;
                IncludeEarthworkStatisticsSection = aTakeoffReportSettings.CustomTakeoffReportViewModel.IncludeEarthworkStatisticsSection;
                IncludeGridLinesStyle = aTakeoffReportSettings.CustomTakeoffReportViewModel.IncludeGridLinesStyle;
                IncludeTopsoilHandlingSection = aTakeoffReportSettings.CustomTakeoffReportViewModel.IncludeTopsoilHandlingSection;
                IncludeFooterStyle = aTakeoffReportSettings.CustomTakeoffReportViewModel.IncludeFooterStyle;
                IncludeSiteImprovementDetailsSection = aTakeoffReportSettings.CustomTakeoffReportViewModel.IncludeSiteImprovementDetailsSection;
                IncludeProjectImageSection = aTakeoffReportSettings.CustomTakeoffReportViewModel.IncludeProjectImageSection;
                DisplayAsLandscapeStyle = aTakeoffReportSettings.CustomTakeoffReportViewModel.DisplayAsLandscapeStyle;
                // ContainsStrataMaterials is a method call run once here, so the stored flag
                // reflects the view model's state at construction time and is not computed again.
                ContainsStrataMaterials = aTakeoffReportSettings.CustomTakeoffReportViewModel.ContainsStrataMaterials();
                return;
            }
        }

        #endregion

        #region SupportingObjects

        /// <summary>
        /// Identifies a snap-in by the name of its runtime type and its serial number, without
        /// keeping a reference to the snap-in object itself.
        /// </summary>
        private class SnapinReference
        {
            private string _entityType;
            private uint _serialNumber;

            /// <summary>
            /// This returns the type as a string
            /// </summary>
            public string EntityType { get { return _entityType; } set { _entityType = value; } }
            /// <summary>
            /// This returns the serial number
            /// </summary>
            public uint SerialNumber { get { return _serialNumber; } set { _serialNumber = value; } }

            /// <summary>
            /// Initialize the snapin reference
            /// </summary>
            /// <param name="aSnapIn">the snapin being referenced in the AOI</param>
            public SnapinReference(ISnapIn aSnapIn)
            {
                // GetType returns the runtime class rather than ISnapIn, and ToString on a Type
                // gives its namespace-qualified name, so snap-ins of different concrete classes
                // get different EntityType text even when their serial numbers match. The argument
                // must not be null, since it is dereferenced here.
                EntityType = aSnapIn.GetType().ToString();
                SerialNumber = aSnapIn.SerialNumber;
            }
        }

        /// <summary>
        /// An area of interest reduced to its name, serial number, count and the snap-ins found
        /// among the members of its selection.
        /// </summary>
        private class AOI
        {
            private string _name;
            private uint _serialNumber;
            private int _count;
            /// <summary>
            /// Exposed as BoundarySerials; it stays null unless the selection had a positive Count.
            /// </summary>
            private List<SnapinReference> _snapInReferences;

            /// <summary>
            /// Exposes the Name
            /// </summary>
            public string Name { get { return _name; } set { _name = value; } }
            /// <summary>
            /// Exposes the serial number
            /// </summary>
            public uint SerialNumber { get { return _serialNumber; } set { _serialNumber = value; } }
            /// <summary>
            /// Exposes the count
            /// </summary>
            public int Count { get { return _count; } set { _count = value; } }
            /// <summary>
            /// Exposes the SnapIn References
            /// </summary>
            public List<SnapinReference> BoundarySerials { get { return _snapInReferences; } set { _snapInReferences = value; } }

            /// <summary>
            /// Initialize the area of interest
            /// </summary>
            /// <param name="atoSelection">the areas of interest in this report</param>
            public AOI(UserSelection atoSelection)
            {
                // The name is copied for every selection, whether it is empty or not.
                Name = atoSelection.Name;
                // SerialNumber, Count and the BoundarySerials list are set only for a selection
                // with a positive Count; with a Count of 0 they stay 0, 0 and null.
                if (atoSelection.Count > 0)
                {
                    SerialNumber = atoSelection.SerialNumber;
                    // Count is the selection's own count, not the number of references built
                    // below: a selection with Count 3 that enumerates two snap-ins and one other
                    // object ends with Count 3 and two BoundarySerials entries.
                    Count = atoSelection.Count;
                    BoundarySerials = new List<SnapinReference>();
                }

                // Members are visited in the selection's enumeration order, and that becomes the
                // order of BoundarySerials.
                foreach (var serial in atoSelection)
                {
                    // Members that are not ISnapIn are skipped; because of this test, the cast on
                    // the next line cannot fail.
                    if (serial is ISnapIn)
                    {
                        BoundarySerials.Add(new SnapinReference((ISnapIn)serial));
                    }
                }
            }
        }
        internal partial class TableHeader
        {
            /// <summary>
            /// Backing field of TableRequestedButEmptyString; its name does not match the property
            /// it serves.
            /// </summary>
            private string _noDataMessage;

            /// <summary>
            /// Each header property is a plain getter and setter with no checks, so any string,
            /// including null or an empty one, is stored and returned exactly as given.
            /// </summary>
            public string Title { get { return _title; } set { _title = value; } }

            public string SummaryTitle { get { return _summaryTitle; } set { _summaryTitle = value; } }

            public string AreaAbbrev { get { return _areaAbbrev; } set { _areaAbbrev = value; } }

            public string AreaLandAbbrev { get { return _areaLandAbbrev; } set { _areaLandAbbrev = value; } }

            public string LengthAbbrev { get { return _lengthAbbrev; } set { _lengthAbbrev = value; } }

            public string ShortLengthAbbrev { get { return _shortLengthAbbrev; } set { _shortLengthAbbrev = value; } }

            public string VolumeAbbrev { get { return _volumeAbbrev; } set { _volumeAbbrev = value; } }

            public string TableExistsCharacter { get { return _tableExistsCharacter; } set { _tableExistsCharacter = value; } }

            public string TableRequestedButEmptyString
            {
                get { return _noDataMessage; }
                set { _noDataMessage = value; }
            }
        }
        #endregion / supporting objects

    }
}
