using System;
using System.Collections.Generic;
using System.Data;
using CRF;
using CRF.Reporting.Builder;
using CRF.Reporting.Print;
using Microsoft.Reporting.WinForms;
using Takeoff.Reports.Properties;
using Brimeto.Sdk.Alignment;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Core.Units;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.ReportViewer;
using Brimeto.Sdk.Surface;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Plugins;
using Brimeto.Vce.Core.Utilities;
using Brimeto.Vce.Interfaces.Components.Construction.Alignments;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.ReportEngine.ViewModels;
using Brimeto.Vce.UI.ConstructionReports.Takeoff;
using Brimeto.Vce.ViewModel.Common;
using DataTable = System.Data.DataTable;

namespace Takeoff.Reports
{
  /// <summary>
  ///   Custom Takeoff Report.
  /// </summary>
  public partial class CustomTakeoffReport : TakeoffReport
  {
    /// <summary>
    ///   A material layer line.
    /// </summary>

    private partial class MaterialLayer : IComparable<MaterialLayer>
    {
      /// <summary>
      ///   Initializes a new instance of the <see cref="MaterialLayer" /> class.
      /// </summary>
      /// 
      /// <param name="project">
      /// The project.
      /// </param>
      /// <param name="row">
      /// The row.
      /// </param>
      /// <param name="layer">
      /// The previous material layer.
      /// </param>

      public MaterialLayer(
        Project project,
        QuantitiesDataSet.ExistingAreaQuantitiesRow row,
        MaterialLayer layer)
      {
        if (row == null)
        {
          return;
        }

        m_Area = row.Area / SquareFeetPerSquareYard;
        Area = row.DisplayArea;
        if (string.IsNullOrEmpty(Area))
        {
          m_Area = 0;
        }
        else
        {
          ParseArea(project, 0, Area, out m_Area);
        }

        m_Volume = row.Volume;

        if (string.IsNullOrEmpty(MaterialName))
        {
          MaterialName = row.MaterialLayer;
        }

        Thickness = Distance(project, 0, row.DisplayThickness, out m_Thickness);

        if (string.IsNullOrEmpty(MaterialName))
        {
          MaterialName = string.Format("<{0}>", row.Improvement);
        }

        Category = row.Material;
        Aoi = row.AOI;

        TrueImprovement = layer != null && string.IsNullOrEmpty(row.Improvement) ? layer.TrueImprovement : row.Improvement;
        TrueMaterialLayerName = layer != null && string.IsNullOrEmpty(row.MaterialLayer) ? layer.TrueMaterialLayerName : row.MaterialLayer;
        TrueMaterialCategory = layer != null && string.IsNullOrEmpty(Category) ? layer.TrueMaterialCategory : Category;

        Complete();
      }

      /// <summary>
      /// Adds the specified material layer.
      /// </summary>
      /// 
      /// <param name="materialLayer">
      /// The material layer.
      /// </param>
      /// 
      /// <returns>
      /// Material layer.
      /// </returns>

      public MaterialLayer Add(MaterialLayer materialLayer)
      {
        m_Area = Utilities.Add(m_Area, materialLayer.m_Area);
        Area = string.Empty;

        m_Volume = Utilities.Add(m_Volume, materialLayer.m_Volume);
        Volume = string.Empty;

        return this;
      }

      /// <summary>
      /// Duplicates the specified material.
      /// </summary>
      /// 
      /// <param name="material">
      /// The material.
      /// </param>

      public void Duplicate(MaterialLayer material)
      {
        MaterialName = material.MaterialName;

        Aoi = material.Aoi;

        Category = material.Category;

        TrueImprovement = material.TrueImprovement;

        TrueMaterialLayerName = material.TrueMaterialLayerName;

        TrueMaterialCategory = material.TrueMaterialCategory;

        m_Area = material.m_Area;
        m_Volume = material.m_Volume;
        m_Thickness = material.m_Thickness;

        Complete();
      }

      /// <summary>
      /// Completes the specified planned.
      /// </summary>
      /// <param name="planned">
      /// if set to <c>true</c> [planned].
      /// </param>
      /// 
      /// <returns>
      /// Material layer.
      /// </returns>

      public MaterialLayer Complete(bool planned = false)
      {
        Area = double.IsNaN(m_Area) ? string.Empty : (planned ? string.Format(Strings.TakeoffReport_PlannedArea, CustomTakeoffReport.Area(m_Area)) : CustomTakeoffReport.Area(m_Area));
        Volume = m_Volume < Tolerance.SPATIAL_DEFAULT ? string.Empty : CustomTakeoffReport.Volume(m_Volume);
        Thickness = CustomTakeoffReport.Thickness(m_Thickness);

        return this;
      }
    }

    /// <summary>
    ///   The overexcavations table.
    /// </summary>

    private class OverExcavations
    {
      /// <summary>
      /// The volume abbreviation.
      /// </summary>

      private string m_VolumeAbbreviation;

      /// <summary>
      /// Gets or sets the volume abbreviation.
      /// </summary>
      /// 
      /// <value>
      /// The volume abbreviation.
      /// </value>
      /// 
      /// <returns>
      /// The volume abbreviation.
      /// </returns>

      public string VolumeAbbreviation
      {
        get { return m_VolumeAbbreviation; }
        set { m_VolumeAbbreviation = value; }
      }

      /// <summary>
      /// Gets the overexcavations.
      /// </summary>
      /// 
      /// <value>
      /// The overexcavations.
      /// </value>
      /// 
      /// <returns>
      /// The overexcavations.
      /// </returns>

      public List<OverExcavate> Overexcavations { get { return m_Overexcavations; } }

      /// <summary>
      ///   Overexcavate list.
      /// </summary>

      private readonly List<OverExcavate> m_Overexcavations = new List<OverExcavate>();

      /// <summary>
      ///   Gets the overexcavations total.
      /// </summary>
      /// 
      /// <value>
      ///   The overexcavations total.
      /// </value>
      /// 
      /// <returns>
      ///   The overexcavations total.
      /// </returns>

      public OverExcavate Total
      {
        get { return m_Total; }
        private set { m_Total = value; }
      }

      /// <summary>
      /// The total backing variable.
      /// </summary>

      private OverExcavate m_Total;

      /// <summary>
      /// Gets or sets the table header data.
      /// </summary>
      /// 
      /// <value>
      /// The table header data.
      /// </value>
      /// 
      /// <returns>
      /// The table header data.
      /// </returns>

      public TableHeader TableHeaderData
      {
        get { return m_TableHeader; }
        set { m_TableHeader = value; }
      }

      /// <summary>
      /// The table header data.
      /// </summary>

      private TableHeader m_TableHeader = m_TableHeaderData;

      /// <summary>
      ///   Initializes a new instance of the <see cref="OverExcavations" /> class.
      /// </summary>
      /// 
      /// <param name="volumeAbbreviation">Volume unit abbreviation.</param>

      public OverExcavations(string volumeAbbreviation)
      {
        TableHeaderData.Title = Strings.Title_Overexcavate;
        TableHeaderData.SummaryTitle = Strings.Title_OverexcavationSummary;
        VolumeAbbreviation = volumeAbbreviation;
      }

      /// <summary>
      ///   Add a new OverExcavate object into the Overexcavations enumeration.
      /// </summary>
      /// 
      /// <param name="quantitiesDataSetOverExcavateRow">
      ///   The quantities data set over excavate row.
      /// </param>

      public void Add(QuantitiesDataSet.OverexcavateRow quantitiesDataSetOverExcavateRow)
      {
        Overexcavations.Add(
          new OverExcavate(
            quantitiesDataSetOverExcavateRow.AOI,
            quantitiesDataSetOverExcavateRow.IsDepthNull() ? 0 : quantitiesDataSetOverExcavateRow.Depth,
            quantitiesDataSetOverExcavateRow.Area,
            quantitiesDataSetOverExcavateRow.Volume,
            null));
      }

      /// <summary>
      ///   Complete the Overexcavations grid and calculate the total line.
      /// </summary>
      /// 
      /// <param name="settings">Takeoff report settings object.</param>
      /// 
      /// <returns>OverExcavations object.</returns>

      public OverExcavations Complete(TakeoffReportSettings settings)
      {
        TableHeaderData.SetTableEmptyState(Overexcavations.Count > 0);

        if (settings?.CustomTakeoffReportViewModel != null
            && settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
        {
          Total = null;
        }
        else
        {
          // Initalise all the values.

          Total = new OverExcavate(
            Strings.TakeoffReport_Total,
            0,
            0,
            0,
            null);

          foreach (OverExcavate overexcavation in Overexcavations)
          {
            if (!double.IsNaN(overexcavation.m_Volume))
            {
              Total.m_Volume += overexcavation.m_Volume;
            }

            if (!double.IsNaN(overexcavation.m_Area) && string.IsNullOrWhiteSpace(overexcavation.MaterialName))
            {
              Total.m_Area += overexcavation.m_Area;
            }

            if (!double.IsNaN(overexcavation.m_Depth) && string.IsNullOrWhiteSpace(overexcavation.MaterialName))
            {
              Total.m_Depth += overexcavation.m_Depth;
            }
          }

          Total.Update();
        }

        return this;
      }
    }

    /// <summary>
    ///   An overexcavation line.
    /// </summary>

    private class OverExcavate : IComparable<OverExcavate>
    {
      /// <summary>
      /// The depth.
      /// </summary>

      public double m_Depth;

      /// <summary>
      ///   Area in.
      /// </summary>

      public double m_Area;

      /// <summary>
      ///   Volume in.
      /// </summary>

      public double m_Volume;

      /// <summary>
      ///   Compares to.
      /// </summary>
      /// 
      /// <param name="other">
      ///   The other.
      /// </param>
      /// 
      /// <returns>
      ///   An integer value.
      /// </returns>

      public int CompareTo(OverExcavate other)
      {
        return Compare.SmartCompare(AOI, other.AOI);
      }

      /// <summary>
      /// AOI field.
      /// </summary>

      private string m_AOI;

      /// <summary>
      /// Gets the AOI.
      /// </summary>
      /// 
      /// <value>
      /// The AOI.
      /// </value>
      /// 
      /// <returns>
      /// The AOI.
      /// </returns>

      public string AOI { get { return m_AOI; } private set { m_AOI = value; } }

      /// <summary>
      /// The depth.
      /// </summary>

      private string m_DepthText;

      /// <summary>
      /// Gets the depth.
      /// </summary>
      /// 
      /// <value>
      /// The depth.
      /// </value>
      /// 
      /// <returns>
      /// The depth.
      /// </returns>

      public string Depth { get { return m_DepthText; } private set { m_DepthText = value; } }

      /// <summary>
      /// The area.
      /// </summary>

      private string m_AreaText;

      /// <summary>
      /// Gets the area.
      /// </summary>
      /// 
      /// <value>
      /// The area.
      /// </value>
      /// 
      /// <returns>
      /// The area.
      /// </returns>

      public string Area { get { return m_AreaText; } private set { m_AreaText = value; } }

      /// <summary>
      /// The volume.
      /// </summary>

      private string m_VolumeText;

      /// <summary>
      /// Gets the volume.
      /// </summary>
      /// 
      /// <value>
      /// The volume.
      /// </value>
      /// 
      /// <returns>
      /// The volume.
      /// </returns>

      public string Volume { get { return m_VolumeText; } private set { m_VolumeText = value; } }

      /// <summary>
      /// Gets or sets the notes.
      /// </summary>
      /// 
      /// <value>
      /// The notes.
      /// </value>
      /// 
      /// <returns>
      /// The notes.
      /// </returns>

      public string Notes { get { return m_Notes; } set { m_Notes = value; } }

      /// <summary>
      /// The notes.
      /// </summary>

      private string m_Notes;

      /// <summary>
      /// The material name.
      /// </summary>

      private string m_MaterialName;

      /// <summary>
      /// Gets the material name.
      /// </summary>
      /// 
      /// <value>
      /// The material name.
      /// </value>
      /// 
      /// <returns>
      /// The material name.
      /// </returns>

      public string MaterialName { get { return m_MaterialName; } private set { m_MaterialName = value; } }

      /// <summary>
      ///   Initializes a new instance of the <see cref="OverExcavate" /> class.
      /// </summary>
      /// 
      /// <param name="aoi">AOI</param>
      /// <param name="depth">Depth</param>
      /// <param name="area">Area</param>
      /// <param name="volume">Volume</param>
      /// <param name="notes">Notes</param>

      public OverExcavate(string aoi, double depth, double area, double volume, string notes)
      {
        m_Depth = depth;
        m_Area = area;
        m_Volume = volume;

        var state = aoi.Split('&');
        AOI = state.Length > 0 ? state[0] : string.Empty;
        MaterialName = state.Length > 4 ? state[4] : string.Empty;

        Depth = Distance(depth);
        Area = CustomTakeoffReport.Area(area);
        Volume = CustomTakeoffReport.Volume(volume);
        Notes = notes ?? string.Empty;
      }

      /// <summary>
      ///   Updates the specified area in.
      /// </summary>

      public void Update()
      {
        Depth = Distance(m_Depth);
        Area = CustomTakeoffReport.Area(m_Area);
        Volume = CustomTakeoffReport.Volume(m_Volume);
      }
    }

    /// <summary>
    ///   IndividualSiteRegionEarthworkVolumesAndAreas Class.
    /// </summary>

    private partial class IndividualSiteRegionEarthworkVolumesAndAreas
    {
      /// <summary>
      ///   Gets or sets volumes and areas surfaces used.
      /// </summary>

      public string SurfacesUsed { get; private set; }

      /// <summary>
      ///   Gets or sets volumes and areas.
      /// </summary>

      public List<IndividualSiteRegionEarthworkVolumesAndAreasLine> VolumesAndAreas { get; private set; }

      /// <summary>
      /// Gets the total.
      /// </summary>
      /// 
      /// <value>
      /// The total.
      /// </value>
      /// 
      /// <returns>
      /// The total.
      /// </returns>

      public IndividualSiteRegionEarthworkVolumesAndAreasLine Total { get; private set; }

      /// <summary>
      /// Gets or sets the table header data.
      /// </summary>
      /// 
      /// <value>
      /// The table header data.
      /// </value>
      /// 
      /// <returns>
      /// The table header data.
      /// </returns>

      public TableHeader TableHeaderData { get; set; }

      /// <summary>
      ///   Initializes a new instance of the
      ///   <see cref="IndividualSiteRegionEarthworkVolumesAndAreas" /> class.
      /// </summary>
      /// 
      /// <param name="allIndividualSiteRegionEarthworkVolumesAndAreas">
      ///   The allIndividualSiteRegionEarthworkVolumesAndAreas.
      /// </param>
      /// 
      /// <param name="linearType">
      ///   Linear type object.
      /// </param>
      /// 
      /// <param name="settings">
      ///   The settings.
      /// </param>
      /// 
      /// <param name="summaryOfAreasAndVolumes">
      ///   The summaryOfAreasAndVolumes.
      /// </param>
      /// 
      /// <param name="quantitiesDataSet">
      ///   The quantitiesDataSet.
      /// </param>
      /// 
      /// <param name="volumesPerMaterialShowingAdjustedVolumes">
      ///   The volumesPerMaterialShowingAdjustedVolumes.
      /// </param>

      public IndividualSiteRegionEarthworkVolumesAndAreas(
        AllIndividualSiteRegionEarthworkVolumesAndAreas allIndividualSiteRegionEarthworkVolumesAndAreas,
        Brimeto.Vce.Interfaces.Units.LinearType linearType,
        TakeoffReportSettings settings,
        SummaryOfAreasAndVolumes summaryOfAreasAndVolumes,
        IQuantitiesDataSet quantitiesDataSet,
        ref VolumesPerMaterialShowingAdjustedVolumes volumesPerMaterialShowingAdjustedVolumes)
      {
        SurfacesUsed = string.Empty;

        VolumesAndAreas = new List<IndividualSiteRegionEarthworkVolumesAndAreasLine>();

        TableHeaderData = m_TableHeaderData;

        TableHeaderData.Title = Strings.IndividualSiteRegionEarthworkVolumesAndAreas;

        TableHeaderData.SummaryTitle = string.Empty;
        SurfacesUsed = allIndividualSiteRegionEarthworkVolumesAndAreas.SurfacesUsed;

        var site = new IndividualSiteRegionEarthworkVolumesAndAreasLine(
          "   TEMP",
          linearType);

        Total = new IndividualSiteRegionEarthworkVolumesAndAreasLine(
          Strings.TakeoffReport_Total,
          linearType);

        var index = 0;

        foreach (var singleSite in allIndividualSiteRegionEarthworkVolumesAndAreas.Sites)
        {
          while (
            index < summaryOfAreasAndVolumes.AreaAndVolumes.Count
            && summaryOfAreasAndVolumes.AreaAndVolumes[index].Name != singleSite.AOI)
          {
            if (CheckAoiInSiteImprovements(summaryOfAreasAndVolumes.AreaAndVolumes[index].Name, allIndividualSiteRegionEarthworkVolumesAndAreas))
            {
              ProcessMaterial(linearType, settings, summaryOfAreasAndVolumes, quantitiesDataSet, ref volumesPerMaterialShowingAdjustedVolumes, site, index);
            }

            index++;
          }

          index++;

          var eachAoiTotal = new IndividualSiteRegionEarthworkVolumesAndAreasLine(
            "   TEMP",
            linearType);

          var aoi = singleSite.AOI;

          foreach (var si in singleSite.SiteImprovements)
          {
            if (!string.IsNullOrEmpty(si.SiteImprovementName))
            {
              foreach (var region in si.SiteRegions)
              {
                VolumesAndAreas.Add(
                  new IndividualSiteRegionEarthworkVolumesAndAreasLine(
                    aoi,
                    region.RegionName,
                    region.Total,
                    linearType));

                aoi = "   TEMP";

                foreach (var material in region.Materials)
                {
                  if (!string.IsNullOrEmpty(material.SiteImprovementName))
                  {
                    VolumesAndAreas.Add(
                      new IndividualSiteRegionEarthworkVolumesAndAreasLine(
                        aoi,
                        string.Format(
                          Strings.TakeoffReport_EarthworkVolumesAndAreas_MaterialFmt,
                          material.SiteImprovementName),
                        material,
                        linearType));
                  }
                }

                if (region.RemainingMaterials.Count > 0)
                {
                  VolumesAndAreas.Add(
                    new IndividualSiteRegionEarthworkVolumesAndAreasLine(
                      aoi,
                      Strings.TakeoffReport_RemainingMaterial,
                      (MassEarthworkAreaAndVolume)null,
                      linearType));

                  foreach (var remainingMaterial in region.RemainingMaterials)
                  {
                    if (!string.IsNullOrEmpty(remainingMaterial.SiteImprovementName))
                    {
                      VolumesAndAreas.Add(
                        new IndividualSiteRegionEarthworkVolumesAndAreasLine(
                          aoi,
                          "    " + remainingMaterial.SiteImprovementName,
                          remainingMaterial,
                          linearType));
                    }
                  }
                }
              }

              var totalLabel = Strings.TakeoffReport_EarthworkVolumesAndAreas_SubtotalFmt;

              string template = string.Format(string.Format(totalLabel, string.Format(Strings.TakeoffReport_SubTotalFormat, si.SiteImprovementName)));

              var aoiRow = new IndividualSiteRegionEarthworkVolumesAndAreasLine(
                aoi,
                template,
                si.Total,
                linearType);

              VolumesAndAreas.Add(aoiRow);
              VolumesAndAreas.Add(site);

              if (settings != null && settings.CustomTakeoffReportViewModel != null)
              {
                if (!settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
                {
                  eachAoiTotal += aoiRow;
                  Total += aoiRow;
                }
              }
            }
          }

          if (allIndividualSiteRegionEarthworkVolumesAndAreas.Sites.Count > 1)
          {
            if (!settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
            {
              eachAoiTotal.Update(linearType);
              eachAoiTotal.SiteImprovementName = Strings.TakeoffReport_EarthworkVolumesAndAreas_TotalFmt;
              VolumesAndAreas.Add(eachAoiTotal);
              VolumesAndAreas.Add(site);
            }
          }
        }

        for (; index < summaryOfAreasAndVolumes.AreaAndVolumes.Count; index += 1)
        {
          if (CheckAoiInSiteImprovements(summaryOfAreasAndVolumes.AreaAndVolumes[index].Name, allIndividualSiteRegionEarthworkVolumesAndAreas))
          {
            ProcessMaterial(linearType, settings, summaryOfAreasAndVolumes, quantitiesDataSet, ref volumesPerMaterialShowingAdjustedVolumes, site, index);
          }
        }

        if (settings?.CustomTakeoffReportViewModel != null
            && settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
        {
          Total = null;
        }
        else
        {
          Total.Update(linearType);
        }

        TableHeaderData.SetTableEmptyState(VolumesAndAreas.Count > 0);
      }
    }
  }
}
