// Stand-in for Brimeto.Vce.ViewModel.Construction.CommandViewModels.ITakeoffReportCommandViewModel of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.ViewModel.Construction.CommandViewModels
{
    /// <summary>The takeoff report command's view model.</summary>
    public interface ITakeoffReportCommandViewModel
    {
        bool BorrowLabelEnabled { get; }
        bool ConsiderAOIbasedControls { get; }
        bool ContainsOverlappingAOI { get; }
        bool ContainsStrataMaterials();
        bool DisplayAsLandscapeStyle { get; }
        bool IncludeEarthworkStatisticsSection { get; }
        bool IncludeFooterStyle { get; }
        bool IncludeGridLinesStyle { get; }
        bool IncludeIndividualSiteRegionSections { get; }
        bool IncludeProjectImageSection { get; }
        bool IncludeRemainingCheck { get; }
        bool IncludeSiteImprovementDetailsSection { get; }
        bool IncludeSiteImprovementQuantitiesSection { get; }
        bool IncludeStrataMaterials { get; }
        bool IncludeSubtotalsOnTitleLine { get; }
        bool IncludeTopsoilHandlingSection { get; }
        bool NativeLabelEnabled { get; }
        bool ReportDemolitionSummary { get; }
        bool ReportEarthworkStatistics { get; }
        bool ReportExistingInGroundImprovementDemolition { get; }
        bool ReportIndividualSiteRegionEarthworkSummary { get; }
        bool ReportIndividualSiteRegionEarthworkVolumesAndAreas { get; }
        bool ReportMaterialProperties { get; }
        bool ReportOverexcavate { get; }
        bool ReportOverexcavationSummary { get; }
        bool ReportSummaryOfAreasAndVolumes { get; }
        bool ReportSummaryTopsoilStrippingAndVolumes { get; }
        bool ReportTopsoilMaterialProperties { get; }
        bool ReportTopsoilStrippingAreasAndVolumes { get; }
        bool ReportTopsoilReplacement { get; }
        bool ReportVolumesPerMaterialShowingAdjustedVolumes { get; }
        bool ShouldAccountForShrinkageAndBulkage { get; }
        bool ShouldOutputDocxReport { get; }
        bool ShouldOutputExcelReport { get; }
        bool SummaryOfVolumesByMaterial { get; }
        bool UseEarthenMaterialsGroup { get; }
        string SavedImageName { get; }
        uint MaterialCollectionSerial { get; }
        /// <summary>Whether the report carries the project image's data, and the material classes it is filtered to.</summary>
        bool ReportImageData { get; }
        System.Type[] MaterialFilterTypes { get; }
    }
}
