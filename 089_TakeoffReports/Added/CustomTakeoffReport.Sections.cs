// CustomTakeoffReport: the section writers its Write method names (Report...), handing on to the writers its other files hold
// under their other names (Write...), and the helpers its files call.
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.ReportEngine;

namespace Takeoff.Reports
{
    public partial class CustomTakeoffReport
    {
        private void ReportProjectSection(IReportStream stream) => WriteSummaryOfAreasAndVolumes(stream);
        private void ReportAllSiteRegionsCombined(IReportStream stream) => WriteRegionEarthworkSummary(stream);
        private void ReportEverySiteRegion(IReportStream stream) => WriteSite(stream);
        private void ReportMaterialCategoryTypeSummary(IReportStream stream) => WriteSummaryOfVolumesByMaterial(stream);
        private void ReportAllDemolitionsCombined(IReportStream stream) => WriteDemolition(stream);
        private void ReportEveryDemolition(IReportStream stream) => WriteExistingInGroundImprovementDemolitions(stream);
        private void ReportIndividualSiteRegionEarthworkVolumesAndAreas(IReportStream stream) => WriteRegionEarthwork(stream);
        private void ReportVolumesPerMaterialShowingAdjustedVolumes(IReportStream stream) => WriteMaterials(stream);
        private void ReportEarthMaterialProperties(IReportStream stream) => WriteMaterialProperties(stream);
        private void ReportEarthworkStatistics(IReportStream stream, string reportName) => WriteEarthworkStatistics(stream, reportName);
        private void ReportOverExcavate(IReportStream stream) => WriteGroundImprovementOverExcavation(stream);
        private void ReportExistingInGroundImprovementDemolition(IReportStream stream) => WriteExistingInGroundImprovementDemolitions(stream);
        private void ReportTopsoilHandling(IReportStream stream) => WriteTopsoilHandlingAreas(stream);
        private void ReportTopsoilMaterialProperties(IReportStream stream) => WriteTopsoilMaterialProperties(stream);
        private void ReportSiteImprovementDetails(IReportStream stream) => WriteSiteImprovementDetails(stream);

        private void ReportTopsoilReplacement(IReportStream stream)
        {
            WriteTopsoilReplacementSummary(stream);
            WriteTopsoilReplacements(stream);
        }

        /// <summary>Takes the settings the report is written with.</summary>
        private void ApplyReportSettings(TakeoffReportSettings settings) => m_TakeoffReportSettings = settings;

        /// <summary>Sets the number formats and the report's length unit from the project's units.</summary>
        private static void GetProjectUnitsInfo(Project project, ref LinearType linearType) => SetFormat(project, ref linearType);

        /// <summary>Writes a definition (settings, image) as a root node of the stream.</summary>
        private static void RenderDefinition(IReportStream stream, object definition, string name) => WriteMethodsProlog(stream, definition, name);

        /// <summary>Shows the report through the base report.</summary>
        private void BaseShowReport(IReportRenderingContext context) => base.ShowReport(context);

        /// <summary>The area abbreviation the areas convert to, and the coordinates' length abbreviation.</summary>
        private void GetConversionStrings(Project project, out string areaConversion, out string lengthConversion)
        {
            AreaAbbrevation(project, out _, out areaConversion);
            lengthConversion = CoordinateAbbrevation(project);
        }

        /// <summary>The land area abbreviation (acres).</summary>
        private string GetShortenedAreaAbbreviation(Project project)
        {
            AreaAbbrevation(project, out string areaSuffix, out _);
            return areaSuffix;
        }

        private string GetShortLengthAbbreviation(Project project) => DistanceAbbrevation(project);
        private string GetVolumeAbbreviation(Project project) => VolumeAbbrevation(project);

        /// <summary>The volume abbreviation the over-excavation tables are headed with (their callers hand it to the tables'
        /// constructors, which take the volume abbreviation).</summary>
        private string ComputeEntireSiteSurfaceArea(Project project) => VolumeAbbrevation(project);
    }
}
