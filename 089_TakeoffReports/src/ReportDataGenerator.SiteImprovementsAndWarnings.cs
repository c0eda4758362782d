/*
 * Builds takeoff report data for strata cut volumes, site improvement quantities per area of
 * interest (AOI), surface area rows and warnings. GenerateSiteImprovementData gathers one
 * ImprovementQuantity per qualifying layer. It then calls ReportImprovementQuantities, which
 * writes surface area rows for four surface categories through GenerateSurfaceAreaData before the
 * improvement rows, and then adds totals. GenerateSurfaceAreaData advances the shared
 * areaQuantityNumber counter and, through CheckForErrorsAndWarnings, sets hadMissingSurfaceWarning
 * and appends to computedRegionFlags, so RenderWarnings must run after it to see them.
 * AccumulateStrata stands apart and splits a cut volume into stacked strata.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Construction;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Units;

namespace Takeoff.Reports
{
  public partial class ReportDataGenerator : IReportDataGenerator
  {
    /// <summary>
    /// Splits the cut between the cut and fill surfaces into strata, one per configured strata
    /// surface plus a remainder, by measuring each strata surface against the fill surface. It
    /// returns an empty VolumeData when the overlayer is null or not in the world view.
    /// </summary>
    private VolumeData AccumulateStrata(
      ReportDataGenerator.PointCache pointCache, uint cutSurface, uint fillSurface,
      IComputeVolume overlayer, List<IComputeVolume> overlayers,
      ref IComputeVolume firstOverlayer, bool fixedStrataTotal,
      double fixedStrataTotalAmount, bool bDoNotUseDefaultVolumeOption)
    {
      TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(this.project);
      ConstructionMaterialCollection materials = TakeoffSettings.ProvideConstructionMaterialCollection((IProject) this.project);

      // The fixed strata amount becomes the tolerance passed to every cut/fill calculation below;
      // otherwise the tolerance is zero.
      double tolerance = 0.0;
      if (fixedStrataTotal)
        tolerance = fixedStrataTotalAmount;

      VolumeData accumulateStrata = new VolumeData();
      if (overlayer == null || !this.worldView.Contains(((IUnique) overlayer).SerialNumber))
        return accumulateStrata;
      // This first pass, with no strata option, supplies the totals that the per-surface passes
      // are subtracted from.
      DtmVolumes.Results[] volumeDataFl = this.PerformCutFillVolumeCalculations(pointCache, null, cutSurface, fillSurface, tolerance, ReportDataGenerator.CutFillOptions.None, false, overlayer, ref firstOverlayer);
      accumulateStrata.CutVolume = volumeDataFl[0].volumesCut[0];
      accumulateStrata.FillVolume = volumeDataFl[0].volumesFill[0];
      accumulateStrata.CutArea = volumeDataFl[0].areaCut;
      accumulateStrata.FillArea = volumeDataFl[0].areaFill;
      accumulateStrata.OnGradeArea = volumeDataFl[0].areaZero;

      Volume volume = (Volume) this.project.Units.Volume;
      VolumeUnit volumeUnit = (VolumeUnit) volume.Find(volume.DisplayType);
      // Rounding threshold in display units: for example, 2 decimals gives 10^-2 = 0.01.
      // Differences or leftovers below it are treated as noise.
      double precision = Math.Pow(10, (double) -volumeUnit.NumberOfDecimals);

      if (accumulateStrata.CutVolume > 0.0)
      {
        double accumulatedCut = 0.0;
        double remainingCut = accumulateStrata.CutVolume;
        EarthenMaterial constructionMaterial = null;
        // The first stratum uses the default cut material only when its id is non-zero and present
        // in the collection; otherwise that stratum has a null material.
        if (takeoffSettings.DefaultMaterialCut != 0U && materials.Contains(takeoffSettings.DefaultMaterialCut))
          constructionMaterial = materials[takeoffSettings.DefaultMaterialCut] as EarthenMaterial;

        int index = 0;
        TakeoffSettings.StrataSurfaceInfo[] strataSurfaces = takeoffSettings.StrataSurfaces;
        for (int surfaceIndex = 0; surfaceIndex < strataSurfaces.Length; ++surfaceIndex)
        {
          TakeoffSettings.StrataSurfaceInfo strataSurfaceInfo = strataSurfaces[surfaceIndex];
          IComputeVolume firstOverlayer1 = null;
          IComputeVolume overlayer1 = overlayer;
          // When a list is supplied, it is indexed in step with StrataSurfaces, so it needs at
          // least one entry per strata surface.
          if (overlayers != null)
            overlayer1 = overlayers[index];
          DtmVolumes.Results[] volumeData = this.PerformCutFillVolumeCalculations(pointCache, null, strataSurfaceInfo.Surface, fillSurface, tolerance, ReportDataGenerator.CutFillOptions.StrataSurface, false, overlayer1, ref firstOverlayer1);
          // Only for the first surface: if the fill measured against the strata surface falls
          // short of the total fill by more than precision, that shortfall comes off the cut to
          // distribute. For example, fills of 12 and 10 reduce remainingCut by 2.
          if (index == 0)
          {
            double fillDifference = accumulateStrata.FillVolume - volumeData[0].volumesFill[0];
            if (fillDifference > precision)
              remainingCut -= fillDifference;
          }
          // A stratum is the cut not yet assigned minus the cut still lying below this surface.
          // Example with total 100 and surface cuts of 70 then 30: the first stratum is
          // 100-0-70=30 and the second is 100-30-30=40, leaving 30 for the remainder.
          double cutVolume = remainingCut - accumulatedCut - volumeData[0].volumesCut[0];
          // Clamped so that a surface lying below the previous one yields an empty stratum, not a
          // negative one.
          if (cutVolume < 0.0)
            cutVolume = 0.0;
          Strata strata = new Strata(cutVolume, constructionMaterial);
          accumulateStrata.Strata.Add(strata);
          accumulatedCut += cutVolume;
          // The material of this surface describes what lies beneath it, so it is applied to the
          // next stratum, not to the one just added.
          if (strataSurfaceInfo.Material != 0U)
            constructionMaterial = materials[strataSurfaceInfo.Material] as EarthenMaterial;
          else
            constructionMaterial = null;
          ++index;
          // Each per-surface calculation uses its own firstOverlayer1, which is cleaned up here
          // before the next iteration.
          this.RemoveTemporaryPolylines(ref firstOverlayer1, bDoNotUseDefaultVolumeOption);
        }

        // The cut below the last strata surface becomes a final stratum with that surface's
        // material, but only when it exceeds precision.
        if (takeoffSettings.StrataSurfaces.Length != 0 && accumulatedCut < accumulateStrata.CutVolume)
        {
          double cutVolume = accumulateStrata.CutVolume - accumulatedCut;
          if (cutVolume > precision)
          {
            Strata strata = new Strata(cutVolume, constructionMaterial);
            accumulateStrata.Strata.Add(strata);
          }
        }
      }
      // A trailing stratum below precision is dropped, unless it is the only one.
      if (accumulateStrata.Strata.Count > 1 && accumulateStrata.Strata[accumulateStrata.Strata.Count - 1].CutVolume < precision)
        accumulateStrata.Strata.RemoveAt(accumulateStrata.Strata.Count - 1);

      return accumulateStrata;
    }

    /// <summary>
    /// Builds one ImprovementQuantity for each layer whose takeoff material has a site improvement
    /// that is a MaterialBase. It then reports surface areas and improvements and adds totals, with
    /// the count and linear totals only for line of sight, and finishes with the cost summary.
    /// </summary>
    private void GenerateSiteImprovementData(
      bool incremental,
      bool useLineOfSight,
      List<UserSelection> aoiList,
      bool useBasicSurfaces)
    {
      List<ImprovementQuantity> source = new List<ImprovementQuantity>();

      foreach (Layer layer in (LayerCollection) this.project.GetMemberContainer(MandatoryContainers.LayerContainer))
      {
        TakeoffLayerMaterials layerMaterial = TakeoffLayerMaterials.GetLayerMaterial(this.project, layer.SerialNumber, false);
        if (layerMaterial != null)
        {
          ISiteImprovementMaterial siteImprovement = layerMaterial.SiteImprovement;
          if (siteImprovement != null)
          {
            MaterialBase material = siteImprovement as MaterialBase;
            if (material != null)
            {
              LayerSurfaceCategory layerSurfaceCategory = MapLayers.GetSurfaceCategory(this.project, layer);
              // Layers in surface categories 5 and 6 produce no improvement quantity here.
              if (layerSurfaceCategory == (LayerSurfaceCategory) 6 || layerSurfaceCategory == (LayerSurfaceCategory) 5)
                continue;
              ImprovementQuantity quantity = ImprovementQuantity.CreateQuantity(this.project, material, layerSurfaceCategory);
              if (quantity == null)
                continue;
              // Only members that resolve to an ISnapIn and whose view site equals 4 become
              // entities. The quantity is still added when none of them qualify.
              uint[] members = layer.Members;
              for (int index = 0; index < members.Length; ++index)
              {
                uint memberSerial = members[index];

                if (this.project.Concordance.Lookup(memberSerial) is ISnapIn siteEntity)
                {
                  if ((int) ISnapInHelpers.GetViewSite(siteEntity, out ISnapIn _) == 4)
                  {
                    TakeoffEntity anEntity = new TakeoffEntity(siteEntity);
                    quantity.AddEntity(anEntity);
                  }
                }
              }
              source.Add(quantity);
            }
          }
        }
      }

      this.ReportImprovementQuantities(this.quantitiesDataSet, source, aoiList, useBasicSurfaces, incremental, useLineOfSight, this.project);
      AreaQuantity.AddTotalsToReport(this.quantitiesDataSet, incremental, useLineOfSight, this.project);
      if (useLineOfSight)
      {
        CountQuantity.AddTotalsToReport(this.quantitiesDataSet);
        LinearQuantity.AddTotalsToReport(this.quantitiesDataSet, this.project);
        LinearWithCrossSectionAreaQuantity.AddTotalsToReport(this.quantitiesDataSet, this.project);
      }
      ImprovementQuantity.AddMaterialCostSummary(this.quantitiesDataSet, this.project);
    }

    private void ReportImprovementQuantities(
      IQuantitiesDataSet dataSet,
      List<ImprovementQuantity> quantities,
      List<UserSelection> aoiList,
      bool useBasicSurfaces,
      bool incremental,
      bool useLineOfSight,
      Project project)
    {
      // Surface area rows are written for categories 1, 0, 3 and 4 in that order. Each row takes
      // the next areaQuantityNumber, so this order sets their numbering.
      this.GenerateSurfaceAreaData(dataSet, aoiList, useBasicSurfaces, incremental, useLineOfSight, project, (LayerSurfaceCategory) 1);
      this.GenerateSurfaceAreaData(dataSet, aoiList, useBasicSurfaces, incremental, useLineOfSight, project, (LayerSurfaceCategory) 0);
      this.GenerateSurfaceAreaData(dataSet, aoiList, useBasicSurfaces, incremental, useLineOfSight, project, (LayerSurfaceCategory) 3);
      this.GenerateSurfaceAreaData(dataSet, aoiList, useBasicSurfaces, incremental, useLineOfSight, project, (LayerSurfaceCategory) 4);

      // Line quantities are clipped against the AOIs before any per-region accumulation.
      QuantityBase.ClipLines(project, aoiList, quantities);
      foreach (UserSelection aoi in aoiList)
      {
        List<PolySeg> aoiPolySegs = RegionAOI.GetAOIPolySegs(project, aoi);
        // Each quantity is accumulated inside this AOI and reported only if its count is non-zero.
        // It is then reset so the next AOI starts from zero.
        foreach (ImprovementQuantity quantity in quantities)
        {
          quantity.AccumulateQuantitiesInRegions(aoiPolySegs, false);
          if (quantity.Count > 0U)
            quantity.AddQuantityToReport(dataSet, incremental, useLineOfSight, aoi.Name);
          quantity.Reset();
        }
      }
      // With no AOIs, the whole site is used by passing a null region list, and rows carry the
      // original-site caption.
      if (aoiList.Count == 0)
      {
        foreach (ImprovementQuantity quantity in quantities)
        {
          quantity.AccumulateQuantitiesInRegions((List<PolySeg>) null, false);
          if (quantity.Count <= 0U)
            continue;
          quantity.AddQuantityToReport(dataSet, incremental, useLineOfSight, AssemblyContext.GetResourceString("AOI_Caption_Original", true));
        }
      }
    }

    private RegionAOI GenerateSurfaceAreaData(
      IQuantitiesDataSet dataSet,
      List<UserSelection> aoiList,
      bool useBasicSurfaces,
      bool incremental,
      bool useLineOfSight,
      Project project,
      LayerSurfaceCategory category)
    {
      List<SiteImprovementLocation> retSurfaceImprovements = (List<SiteImprovementLocation>) null;
      RegionBuilder regionBuilder = (RegionBuilder) null;
      // When the call returns no builder, an empty one is built with fixed tolerances so that
      // RegionAOI still has a builder to work from.
      regionBuilder = LayerSurface.BuildSiteImprovementRegions(this.project, category, false, ref retSurfaceImprovements);

      if (regionBuilder == null)
      {
        regionBuilder = new RegionBuilder(false)
        {
          LinearErrorTolerance = 0.01,

          MinimumAllowableArea = 1E-05
        };
        regionBuilder.Build();
      }

      RegionAOI regionAoi = new RegionAOI(project, aoiList, regionBuilder);
      SurfaceArea surfaceArea = this.surfaceAreaCache.GetSurfaceArea(category);
      // With AOIs, areas and cut areas are looked up per AOI serial number; without them, the site
      // is built once and looked up under serial 0.
      if (aoiList.Count > 0)
      {
        regionAoi.Build();
        foreach (UserSelection aoi in aoiList)
        {
          Dictionary<uint, double> area = regionAoi.GetArea(aoi.SerialNumber);
          Dictionary<uint, SiteImprovementArea> cutAreas = surfaceArea.GetArea(aoi.SerialNumber);

          foreach (uint key in area.Keys)
          {
            MiscArea improvement = ReportDataGenerator.FindImprovement(project, key, out string materialName);
            if (improvement != null)
            {
              double improvementArea = area[key];
              // The cut area for the same improvement id is passed through LimitAreaCut together
              // with the improvement area before it is used.
              double areaCut = LimitAreaCut(ReportDataGenerator.GetAreaCut(cutAreas, key), improvementArea);

              // A row is written when either value is positive. The counter advances only when a
              // row is created, so numbering has no gaps.
              if (improvementArea > 0.0 || areaCut > 0.0)
              {
                AreaQuantity areaQuantity = new AreaQuantity(improvementArea, this.areaQuantityNumber, project, improvement, materialName, category, areaCut);
                ++this.areaQuantityNumber;
                areaQuantity.AddQuantityToReport(dataSet, incremental, useLineOfSight, aoi.Name);
              }
            }
          }
        }
      }
      else
      {
        regionAoi.BuildSite();
        Dictionary<uint, double> siteArea = regionAoi.GetArea(0U);
        Dictionary<uint, SiteImprovementArea> cutAreas = surfaceArea.GetArea(0U);
        string caption = AssemblyContext.GetResourceString("AOI_Caption_Original", true);
        foreach (uint improvementId in siteArea.Keys)
        {
          MiscArea improvement = ReportDataGenerator.FindImprovement(project, improvementId, out string materialName);
          if (improvement != null)
          {
            double improvementArea = siteArea[improvementId];
            double areaCut = LimitAreaCut(ReportDataGenerator.GetAreaCut(cutAreas, improvementId), improvementArea);

            if (improvementArea > 0.0 || areaCut > 0.0)
            {
              AreaQuantity areaQuantity = new AreaQuantity(improvementArea, this.areaQuantityNumber, project, improvement, materialName, category, areaCut);
              ++this.areaQuantityNumber;
              areaQuantity.AddQuantityToReport(dataSet, incremental, useLineOfSight, caption);
            }
          }
        }
      }
      // The region warning flags are kept only when CheckForErrorsAndWarnings accepts them for
      // this category.
      if (this.CheckForErrorsAndWarnings(regionAoi, category, useBasicSurfaces))
        this.computedRegionFlags.AddRange(regionAoi.WarningFlags);
      return regionAoi;
    }

    /// <summary>
    /// Returns false when the region has no warnings. Categories 0 and 1 set the missing-surface
    /// flag but keep the flags only without basic surfaces. Categories 4 and 5 set the flag and
    /// always keep them, and every other category is ignored.
    /// </summary>
    private bool CheckForErrorsAndWarnings(
      RegionAOI regionAOI,
      LayerSurfaceCategory category,
      bool useBasicSurfaces)
    {
      if (regionAOI.WarningCount <= 0U)
        return false;
      switch (category)
      {
        case (LayerSurfaceCategory) 0:
        case (LayerSurfaceCategory) 1:
          this.hadMissingSurfaceWarning = true;
          return !useBasicSurfaces;
        case (LayerSurfaceCategory) 4:
        case (LayerSurfaceCategory) 5:
          this.hadMissingSurfaceWarning = true;
          return true;
        default:
          return false;
      }
    }

    /// <summary>
    /// Adds a single missing-surface row to the warning table when any category raised it, then
    /// stores all collected region flags on the takeoff settings, either inside an undoable
    /// transaction or directly.
    /// </summary>
    private void RenderWarnings(IQuantitiesDataSet dataSet, bool useTransaction)
    {
      QuantitiesDataSet.WarningTableRow warningTableRow = default(QuantitiesDataSet.WarningTableRow);
      if (this.hadMissingSurfaceWarning)
      {
        warningTableRow = this.quantitiesDataSet.WarningTable.NewWarningTableRow();
        warningTableRow.Message = AssemblyContext.GetResourceString("R_IDS_WARNING_MISSING_BASICSURFACES", true) + "\r\n" + AssemblyContext.GetResourceString("R_IDS_WARNING_MISSING_BASICSURFACES2", true);
        this.quantitiesDataSet.WarningTable.Rows.Add((DataRow) warningTableRow);
      }

      TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(this.project);
      if (takeoffSettings == null)
        return;

      // Takes a snapshot of the flags gathered over all GenerateSurfaceAreaData calls.
      TakeoffSettings.TakeoffFlags[] takeoffFlags = new TakeoffSettings.TakeoffFlags[this.computedRegionFlags.Count];
      this.computedRegionFlags.CopyTo(takeoffFlags);
      if (useTransaction)
      {
        ITransactionControl transactionManager = this.project.TransactionManager;
        transactionManager.AddBeginMark(0, AssemblyContext.GetResourceString("TM_QUANTITIES_UPDATEVOLUMEPROJECTDATA", true));
        try
        {
          // Commit is reached only if AddWarningFlags does not throw; the four caught exception
          // types end the method without storing the flags.
          using (TransactMethodCall transactMethodCall = new TransactMethodCall((ITransactionCollector) transactionManager))
          {
            takeoffSettings.AddWarningFlags(takeoffFlags);

            transactMethodCall.Commit();
          }
          return;
        }
        catch (ObjectDisposedException)
        {
          return;
        }
        catch (ArgumentOutOfRangeException)
        {
          return;
        }
        catch (CalculationException)
        {
          return;
        }
        catch (NullReferenceException)
        {
          return;
        }
        finally
        {
          // The end mark is written on every path, including the caught ones, so it always pairs
          // with the begin mark.
          transactionManager.AddEndMark(0);
        }
      }
      else
        takeoffSettings.AddWarningFlags(takeoffFlags);
    }
  }
}
