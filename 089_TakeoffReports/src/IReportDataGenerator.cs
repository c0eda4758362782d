using System.Collections.Generic;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Data.Construction.Region;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.ViewModel.Construction.CommandViewModels;

namespace Takeoff.Reports
{
    /// <summary>
    /// Provides the ability to create data for all headers and sections of the takeoff reports.
    /// </summary>
    /// <remarks>
    /// To use this interface, simply call <see cref="GenerateReportData"/> passing appropriate configuration options using the <see cref="TakeoffReportSettings"/>
    /// </remarks>
    public interface IReportDataGenerator
    {
        /// <summary>
        /// Settings-based overload; insertSummary and transactChanges mean the same as in the
        /// overload that takes each option, and both default to true.
        /// </summary>
        IQuantitiesDataSet GenerateReportData(TakeoffReportSettings tkReportSettings, bool insertSummary = true, bool transactChanges = true);
        /// <summary>
        /// Generates report data based off parameters, or a custom report.
        /// </summary>
        /// <param name="individualSiteRegions">If true, we print regions individually; otherwise, we print them combined.</param>
        /// <param name="keepIsopachs">If true, we will keep isopachs apart when generating regions.</param>
        /// <param name="printDemolitionSection">If true, we print the demolition section.</param>
        /// <param name="printSiteImprovementQuantitiesSection">If true, we print the site section.</param>
        /// <param name="printTopsoilSection">If true, we print the topsoil section.</param>
        /// <param name="printVolumesSection">If true, we print the desired volumes section.</param>
        /// <param name="includeRemainingAOI">If true, we print the remaining AOI.</param>
        /// <param name="useMaterials">If true, we use materials; you should have this as true if you're using any of the print sections.</param>
        /// <param name="areasOfInterest">A list of the areas of interest to generate reports for.</param>
        /// <param name="style">The takeoff report style.</param>
        /// <param name="borrowMaterial">The borrow material, if any. This can be null for explanatory or concise or excel reports.</param>
        /// <param name="nativeMaterial">The native material, if any. This can be null for explanatory or concise or excel reports.</param>
        /// <param name="customTakeoffReportViewModel">This can be null if style is not custom.</param>
        /// <param name="useBalance">If true, we use balance; otherwise we don't</param>
        /// <param name="balanceElevationAdjustment">The balance elevation adjustment</param>
        /// <param name="insertSummary">If true, includes a summary of the inpuits; otherwise we do not</param>
        /// <param name="transactChanges">If true, we save all changes to the model; otherwise we do not.</param>
        IQuantitiesDataSet GenerateReportData(bool individualSiteRegions, bool keepIsopachs, bool printDemolitionSection, bool printSiteImprovementQuantitiesSection, bool printTopsoilSection, bool printVolumesSection, bool includeRemainingAOI, bool useMaterials, List<UserSelection> areasOfInterest, TakeoffReportStyle style, EarthenMaterial borrowMaterial, EarthenMaterial nativeMaterial, ITakeoffReportCommandViewModel customTakeoffReportViewModel, bool useBalance, double balanceElevationAdjustment, bool insertSummary = true, bool transactChanges = true);

        /// <summary>
        /// Returns the outside boundary for the surfaces that are currently loaded.
        /// </summary>
        PolySeg GetOutsideBoundary();

        /// <summary>
        /// Gets the error message generated if an area of interest wasn't valid.
        /// </summary>
        List<string> AOIError { get; }

        /// <summary>
        /// Gets whether or not the density factor values currently in use are percents.
        /// </summary>
        bool DensityFactorsArePercent { get; }
    }
}
