/*
 * Builds the sections of a custom takeoff report from the quantities data set m_QDS, and formats
 * numbers for its table columns. Each writer gathers rows into a section object, sorts or
 * completes it, and passes it to WriteMethodsProlog, either straight onto the stream or under a
 * root node named by a method-name string. Several members are shared between writers.
 * m_TableHeaderData is reused by the topsoil material, material property and earthwork statistic
 * tables. m_SummaryOfAreasAndVolumes is built by WriteSummaryOfAreasAndVolumes and read later by
 * the region earthwork and statistics writers, so it must run before them. HasAdjustedVolume is
 * set by WriteRegionEarthwork or created lazily by WriteMaterials.
 */
namespace Takeoff.Reports
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.IO;
  using System.Windows.Forms;
  using System.Linq;
  using Brimeto.Sdk.Construction;
  using Brimeto.Vce.ReportEngine;
  using Brimeto.Vce.UI.ConstructionReports;
  using Brimeto.Vce.Core.Components;
  using Brimeto.Vce.Gem;
  using Brimeto.Vce.UI.Controls.Widgets;
  using Brimeto.Sdk.Units.FormatProviders;
  using Brimeto.Sdk.Surface;
  using Brimeto.Sdk.Units;
  using Brimeto.Sdk.UI;
  using Brimeto.Vce.Reports.Reports.CustomerQuantities;
  using Brimeto.Sdk.Geometry;
  using System.Linq.Expressions;
  using Brimeto.Sdk.Interfaces;
  using Brimeto.Vce.Interfaces;
  using Brimeto.Vce.Interfaces.Report;
  using Brimeto.Vce.Interfaces.Units;
  using Brimeto.Vce.ViewModel;
  using Brimeto.Vce.ViewModel.CustomTakeoffReport;
  using Brimeto.Vce.ViewModel.Strings;
  using Brimeto.Vce.ViewModel.Utilities;
  using Brimeto.Vce.ViewModel.Utilities.NumberFormatter;

  public partial class CustomTakeoffReport : TakeoffReport
  {
    private void WriteSummaryOfAreasAndVolumes(IReportStream stream)
    {
      // A new summary replaces any earlier one on each call, and later writers read this field
      // rather than rebuilding it.
      m_SummaryOfAreasAndVolumes = new SummaryOfAreasAndVolumes();
      // Entries are added from the volume rows first, then the AOIs table is applied through
      // Update, and FinalizeContents runs only after both passes.
      foreach (QuantitiesDataSet.VolumesPerAOIRow row in m_QDS.VolumesPerAOI)
      {
        m_SummaryOfAreasAndVolumes.Add(new AoiSummary(m_QDS, row, UnitsFactory_CurrentLinearType));
      }

      foreach (QuantitiesDataSet.AOIsRow row in m_QDS.AOIs)
      {
        m_SummaryOfAreasAndVolumes.Update(m_QDS, row);
      }

      m_SummaryOfAreasAndVolumes.FinalizeContents(UnitsFactory_CurrentLinearType, m_TakeoffReportSettings);

      WriteMethodsProlog(stream, m_SummaryOfAreasAndVolumes, null);

      // Passes whether AreaAndVolumes holds any entry, so with no volume rows the flag argument is
      // false.
      m_SummaryOfAreasAndVolumes.TableHeaderData.SetTableEmptyState(m_SummaryOfAreasAndVolumes.AreaAndVolumes.Count > 0);
    }

    private void WriteSite(IReportStream stream)
    {
    }

    private void WriteTopsoilMaterialProperties(IReportStream stream)
    {
      // The header and every material are written beneath this one root node, each with the
      // trailing true argument.
      IReportNode rootNode = stream.CreateRootNode(Strings.WriteTopsoilMaterialPropertiesMethodName);

      List<TopsoilMaterialProperty> sortedMaterials = new List<TopsoilMaterialProperty>();
      foreach (QuantitiesDataSet.TopsoilMaterialsRow row in m_QDS.TopsoilMaterials)
      {
        sortedMaterials.Add(new TopsoilMaterialProperty(row));
      }

      // List.Sort with no comparer uses the element type's default ordering, which needs
      // TopsoilMaterialProperty to be comparable or it throws InvalidOperationException.
      sortedMaterials.Sort();

      m_TableHeaderData.SetTableEmptyState(sortedMaterials.Count > 0);
      // m_TableHeaderData is shared with other sections, so its titles are set again here and a
      // previous section's SummaryTitle does not carry over.
      m_TableHeaderData.SummaryTitle = string.Empty;
      m_TableHeaderData.Title = Strings.TopsoilMaterialProperties;
      WriteMethodsProlog(rootNode, m_TableHeaderData, null, true);

      foreach (TopsoilMaterialProperty materialProperty in sortedMaterials)
        WriteMethodsProlog(rootNode, materialProperty, null, true);
    }

    private void WriteTopsoilHandlingAreas(IReportStream stream)
    {
      // The section is written only when the view model's flag is on and Create returns an object;
      // otherwise nothing is added to the stream.
      if (m_TakeoffReportSettings.CustomTakeoffReportViewModel.IncludeTopsoilHandlingSection)
      {
        var topo = TopsoilStrippingAreasAndVolumes.Create(m_Project, m_QDS, m_TakeoffReportSettings);
        if (topo != null)
        {
          WriteMethodsProlog(stream, topo, null);
        }
      }
    }

    private void WriteTopsoilReplacementSummary(IReportStream stream)
    {
      TopsoilReplacementsSummary summary = TopsoilReplacementsSummary.Create(m_QDS, m_TakeoffReportSettings);
      if (summary != null)
      {
        // The root node is created only for a non-null summary, so a missing summary leaves no
        // node behind.
        IReportNode rootNode = stream.CreateRootNode(Strings.WriteTopsoilReplacementSummaryMethodName);

        WriteMethodsProlog(rootNode, summary, null, true);
      }
    }

    private void WriteTopsoilReplacements(IReportStream stream)
    {
      TopsoilReplacements toporeps = TopsoilReplacements.Create(m_QDS, m_TakeoffReportSettings);
      if (toporeps != null)
      {
        IReportNode rootNode = stream.CreateRootNode(Strings.WriteTopsoilReplacementMethodName);

        WriteMethodsProlog(rootNode, toporeps, null, true);
      }
    }

    private void WriteExistingInGroundImprovementDemolitions(IReportStream stream)
    {
      // Create's result is passed directly to WriteMethodsProlog, with no null test here.
      WriteMethodsProlog(stream, ExistingInGroundImprovementDemolitions.Create(m_Project, m_QDS, m_TakeoffReportSettings), null);
    }

    private void WriteGroundImprovementOverExcavation(IReportStream stream)
    {
      // The site area from ComputeEntireSiteSurfaceArea is given to the section before any rows
      // are added.
      OverExcavations overexcavation = new OverExcavations(ComputeEntireSiteSurfaceArea(m_Project));

      foreach (QuantitiesDataSet.OverexcavateRow qdsOverExcavateInfo in m_QDS.Overexcavate)
      {
        overexcavation.Add(qdsOverExcavateInfo);
      }

      // Complete runs only when at least one row was added; with none the table is marked empty
      // instead, and the section is written in both cases.
      if (overexcavation.Overexcavations.Count > 0)
      {
        overexcavation.Complete(m_TakeoffReportSettings);
      }
      else
      {
        overexcavation.TableHeaderData.SetTableEmptyState(false);
      }

      WriteMethodsProlog(stream, overexcavation, null);
    }

    private void WriteRegionEarthwork(IReportStream stream)
    {
      // Nothing is written when the earthwork data is null or has no sites.
      if (this.m_AllEarthworkVolumesAndAreas == null)
        return;

      if (this.m_AllEarthworkVolumesAndAreas.Sites.Count > 0)
      {
        // HasAdjustedVolume is passed by reference so the constructor can assign it, and
        // WriteMaterials then reuses that object instead of creating its own.
        WriteMethodsProlog(stream, new CustomTakeoffReport.IndividualSiteRegionEarthworkVolumesAndAreas(m_AllEarthworkVolumesAndAreas, UnitsFactory_CurrentLinearType, m_TakeoffReportSettings, m_SummaryOfAreasAndVolumes, m_QDS, ref HasAdjustedVolume), null);
      }
    }

    private void WriteRegionEarthworkSummary(IReportStream stream)
    {
      // The first two Surfaces rows supply the surface names, and any that do not exist stay null;
      // with one row, secondSurface is null.
      string firstSurface = null;
      if (m_QDS.Surfaces.Rows.Count > 0)
        firstSurface = ((QuantitiesDataSet.SurfacesRow)m_QDS.Surfaces.Rows[0]).Name.CleanCaption();
      string secondSurface = null;
      if (m_QDS.Surfaces.Rows.Count > 1)
        secondSurface = ((QuantitiesDataSet.SurfacesRow)m_QDS.Surfaces.Rows[1]).Name.CleanCaption();

      SiteRegionEarthworkSummary summary = null;

      // When UseMaterials is false, material tracking is disabled for every Add below.
      bool disableMaterialTracking = !m_TakeoffReportSettings.UseMaterials;

      Dictionary<string, SiteRegionEarthworkSummary> breakdown = new Dictionary<string, SiteRegionEarthworkSummary>();

      AllIndividualSiteRegionEarthworkVolumesAndAreas aiSummary = new AllIndividualSiteRegionEarthworkVolumesAndAreas(firstSurface, secondSurface);

      // Rows are grouped by AOI. The first row for an AOI creates its summary and later rows join
      // it, while aiSummary receives every row. For example, rows with AOIs A, B, A give two
      // summaries, with A holding two rows and aiSummary three.
      foreach (QuantitiesDataSet.IndividualRegionMassEarthworksRow row in m_QDS.IndividualRegionMassEarthworks)
      {
        if (breakdown.ContainsKey(row.AOI))
          summary = breakdown[row.AOI];
        else
        {
          summary = new SiteRegionEarthworkSummary(row.AOI);
          breakdown.Add(row.AOI, summary);
        }

        if (summary != null)
          summary.Add(row, disableMaterialTracking, UnitsFactory_CurrentLinearType);

        aiSummary.Add(row, disableMaterialTracking, UnitsFactory_CurrentLinearType);
      }

      if (breakdown.Count > 0)
      {
        List<SiteRegionEarthworkSummary> sortedSummaries = new List<SiteRegionEarthworkSummary>();
        foreach (SiteRegionEarthworkSummary val in breakdown.Values)
        {
          // The value returned by Complete is what is stored and sorted, and a null entry stays
          // null in the list.
          sortedSummaries.Add(val != null ? val.Complete(UnitsFactory_CurrentLinearType, m_TakeoffReportSettings) : null);
        }

        sortedSummaries.Sort();

        // The per-AOI summaries are added in their sorted order and then completed together.
        var byMaterial = new SiteRegionEarthworkSummaries(firstSurface, secondSurface);

        foreach (SiteRegionEarthworkSummary val in sortedSummaries)
        {
          byMaterial.Add(val);
        }

        byMaterial.Complete(UnitsFactory_CurrentLinearType, m_TakeoffReportSettings);
      }
    }

    private void WriteMaterialProperties(IReportStream stream)
    {
      // With no earthen materials, the whole section, including its root node, is skipped.
      if (m_QDS.EarthenMaterials.Count > 0)
      {
        IReportNode rootNode = stream.CreateRootNode(Strings.WriteMaterialPropertiesMethodName);

        List<EarthenMaterial> sortedMaterials = new List<EarthenMaterial>();
        foreach (QuantitiesDataSet.EarthenMaterialsRow row in m_QDS.EarthenMaterials)
        {
          sortedMaterials.Add(new EarthenMaterial(row));
        }

        sortedMaterials.Sort();

        // Sets the shared header's title and clears its summary title before the header is
        // written.
        m_TableHeaderData.Title = Strings.MaterialProperties;
        m_TableHeaderData.SummaryTitle = string.Empty;
        WriteMethodsProlog(rootNode, m_TableHeaderData, null, true);

        m_TableHeaderData.SetTableEmptyState(sortedMaterials.Count > 0);

        foreach (EarthenMaterial material in sortedMaterials)
          WriteMethodsProlog(rootNode, material, null, true);
      }
    }

    /// <summary>
    /// Caches the result in a static field, where NaN means not yet computed. Once a value is
    /// stored, later calls return it without looking at the project.
    /// </summary>
    public static double EntireSiteSurfaceArea(Project project)
    {
      if (!double.IsNaN(sEntireSiteSurfaceArea))
        return sEntireSiteSurfaceArea;

      TakeoffSettings settings = TakeoffSettings.ProvideObject(project);
      // Picks the first nonzero surface id, where zero means none is set: the
      // subgrade-plus-topsoil design surface, then the design subgrade, then the design surface.
      // If all are zero or the lookup gives null, the field stays NaN and NaN is returned.
      uint surface = settings.DesignSubPlusTopsoilSurface;
      if (surface == 0)
      {
        surface = settings.DesignSubgradeSurface;
        if (surface == 0)
          surface = settings.DesignSurface;
      }

      if (surface != 0)
      {
        // A direct cast, so an object that is not a Model3D throws InvalidCastException, while
        // null passes through to the check below.
        Model3D model = (Model3D)project.Concordance.Lookup(surface);
        if (model != null)
        {
          // Fills the cached site volume as well as the area.
          SurfaceArea.ComputeArea(model, out sEntireSiteSurfaceArea, out sEntireSiteSurfaceVolume);
        }
      }

      return sEntireSiteSurfaceArea;
    }

    private void WriteEarthworkStatistics(IReportStream stream, string reportName)
    {
      if (m_QDS.EarthworkStatistics.Count > 0)
      {
        IReportNode rootNode = stream.CreateRootNode(Strings.WriteEarthworkStatisticsMethodName);

        List<EarthworkStatistic> sortedStatistics = new List<EarthworkStatistic>();
        foreach (QuantitiesDataSet.EarthworkStatisticsRow row in m_QDS.EarthworkStatistics)
        {
          // Each statistic receives the report name and m_SummaryOfAreasAndVolumes, which is the
          // object built by WriteSummaryOfAreasAndVolumes when that ran earlier.
          sortedStatistics.Add(EarthworkStatistic.Create(m_Project, row, m_QDS, m_SummaryOfAreasAndVolumes, reportName));
        }

        sortedStatistics.Sort();
        m_TableHeaderData.SummaryTitle = string.Empty;
        // The shared header is written before its Title and empty state are assigned below.
        WriteMethodsProlog(rootNode, m_TableHeaderData, null, true);
        m_TableHeaderData.Title = Strings.EarthworkStatistics;

        m_TableHeaderData.SetTableEmptyState(sortedStatistics.Count > 0);

        foreach (EarthworkStatistic statistic in sortedStatistics)
          WriteMethodsProlog(rootNode, statistic, null, true);
      }
    }

    private void WriteMaterials(IReportStream stream)
    {
      // Reuses the object left by WriteRegionEarthwork when there is one. Create may still return
      // null, and then the section is skipped.
      if (HasAdjustedVolume == null)
        this.HasAdjustedVolume = CustomTakeoffReport.VolumesPerMaterialShowingAdjustedVolumes.Create(this.m_QDS, this.m_TakeoffReportSettings);

      if (HasAdjustedVolume != null)
        WriteMethodsProlog(stream, HasAdjustedVolume, null);
    }

    private void WriteDemolition(IReportStream stream)
    {
      WriteMethodsProlog(stream, DemolitionSummary.Create(m_Project, m_QDS, m_TakeoffReportSettings), null);
    }

    private void WriteSummaryOfDay(IReportStream stream)
    {
      // Follows the same steps as WriteGroundImprovementOverExcavation, but collects the rows into
      // an OverexcavationSummary.
      OverexcavationSummary overexcavation = new OverexcavationSummary(ComputeEntireSiteSurfaceArea(m_Project));

      foreach (QuantitiesDataSet.OverexcavateRow qdsOverExcavateInfo in m_QDS.Overexcavate)
      {
        overexcavation.Add(qdsOverExcavateInfo);
      }

      if (overexcavation.Overexcavations.Count > 0)
      {
        overexcavation.Complete(m_TakeoffReportSettings);
      }
      else
      {
        overexcavation.TableHeaderData.SetTableEmptyState(false);
      }

      WriteMethodsProlog(stream, overexcavation, null);
    }

    private void WriteTopsoilStrippingAreasAndVolumes(IReportStream stream)
    {
      TopsoilStrippingAreasAndVolumesSummary topoGroundSummary = TopsoilStrippingAreasAndVolumesSummary.Create(m_Project, m_QDS, m_TakeoffReportSettings);
      if (topoGroundSummary != null)
      {
        WriteMethodsProlog(stream, topoGroundSummary, null);
      }
    }

    private void WriteSummaryOfVolumesByMaterial(IReportStream stream)
    {
      // Skipped entirely when there are no per-material volume rows, and Complete runs before the
      // section is written.
      if (m_QDS.VolumesPerMaterial.Count > 0)
      {
        SummaryOfVolumesByMaterial summaryOfVolumesByMaterial = new SummaryOfVolumesByMaterial();

        foreach (QuantitiesDataSet.VolumesPerMaterialRow qdsVolumesPerMaterialInfo in m_QDS.VolumesPerMaterial)
        {
          summaryOfVolumesByMaterial.Add(qdsVolumesPerMaterialInfo);
        }

        summaryOfVolumesByMaterial.Complete(m_TakeoffReportSettings);

        WriteMethodsProlog(stream, summaryOfVolumesByMaterial, null);
      }
    }

    private void WriteSiteImprovementDetails(IReportStream stream)
    {
      WriteMethodsProlog(stream, new SiteImprovementDetails(m_Project, m_QDS, UnitsFactory_CurrentLinearType, m_TakeoffReportSettings), null);
    }

    /// <summary>
    /// NaN becomes an empty string, and any other value is scaled by sColUnitAcreMultiplier and
    /// formatted with the area format in the current culture. With a multiplier of 2 and format F1,
    /// 3.25 gives 6.5, shown as 6,5 in a comma-decimal culture.
    /// </summary>
    internal static string Area(double argument)
    {
      if (double.IsNaN(argument))
        return "";

      return (argument * sColUnitAcreMultiplier).ToString(sColUnitAreaFormat, CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// Applies only the area format, with no scaling.
    /// </summary>
    internal static string AreaFmt(double argument)
    {
      if (double.IsNaN(argument))
        return "";

      return argument.ToString(sColUnitAreaFormat, CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// Scales by the display-area multiplier and then the acre multiplier. The second NaN test
    /// catches products that become NaN, such as infinity times zero.
    /// </summary>
    internal static string LandArea(double argument)
    {
      if (double.IsNaN(argument))
        return "";

      var converted = argument * sColUnitDisplayAreaMultiplier;
      if (double.IsNaN(converted))
        return "";

      return (converted * sColUnitAcreMultiplier).ToString(sColUnitLandAreaFormat, CultureInfo.CurrentCulture);
    }

    internal static string LandAreaFmt(double argument)
    {
      if (double.IsNaN(argument))
        return "";

      // Delegates to AreaFmt, so the land-area format is not used here.
      return AreaFmt(argument);
    }

    internal static string Distance(double argument)
    {
      if (double.IsNaN(argument))
        return "";

      // Scales by the linear multiplier before applying the linear format.
      return (argument * sColUnitLinearMultiplier).ToString(sColUnitLinearFormat, CultureInfo.CurrentCulture);
    }

    internal static string DistanceFmt(double argument)
    {
      if (double.IsNaN(argument))
        return "";

      return argument.ToString(sColUnitLinearFormat, CultureInfo.CurrentCulture);
    }

    internal static string Thickness(double argument)
    {
      if (double.IsNaN(argument))
        return "";

      // Scales by the thickness multiplier but uses the same linear format as Distance.
      return (argument * sColUnitThicknessMultiplier).ToString(sColUnitLinearFormat, CultureInfo.CurrentCulture);
    }

    internal static string ThicknessFmt(double argument)
    {
      if (double.IsNaN(argument))
        return "";

      // Produces the same output as DistanceFmt for any input.
      return argument.ToString(sColUnitLinearFormat, CultureInfo.CurrentCulture);
    }
  }
}
