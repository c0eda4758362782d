/*
 * Builds the quantities dataset for a takeoff report in a single pass. It resets the generator's
 * shared state and adds one row per area of interest, then fills the volume, statistics, material,
 * topsoil, site-improvement and demolition sections according to the boolean flags. Volume work
 * goes to GenerateVolumes, GenerateVolumesNAoi or GenerateVolumes1AOI. A true return from any of
 * them aborts with null, and so does a cancelled progress bar during the topsoil work. Rows
 * accumulate in the quantitiesDataSet field until FinalizeQuantitiesDataSet runs, and then the
 * field is detached and returned. Afterwards, computed surfaces listed in ComputedResourceValues
 * are pruned from ComputedContainer and the two report surfaces are disposed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Brimeto.DiskIO;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.Sdk;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.ViewModel.Construction.CommandViewModels;

namespace Takeoff.Reports
{
    /// <summary>
    /// Class representing the logic necessary to compute and generate the data needed for a QTO report.
    /// </summary>
    public partial class ReportDataGenerator : IReportDataGenerator
    {
        #region Public Methods

        /// <summary>
        /// Method used to get the DataSet necessary to generate a site construction quantities takeoff report
        /// </summary>
        public IQuantitiesDataSet GenerateReportData(bool individualSiteRegions, bool keepIsopachs,
            bool printDemolitionSection, bool printSiteImprovementQuantitiesSection, bool printTopsoilSection,
            bool printVolumesSection, bool includeRemainingAOI, bool useMaterials, List<UserSelection> areasOfInterest,
            TakeoffReportStyle style, EarthenMaterial borrowMaterial, EarthenMaterial nativeMaterial,
            ITakeoffReportCommandViewModel customTakeoffReportViewModel, bool useBalance,
            double balanceElevationAdjustment, bool insertSummary = true, bool transactChanges = true)
        {
            // The progress counter is restarted and Reset is called so that nothing from a
            // previous generation leaks into this one. The transactChanges choice is applied here
            // and passed again to FinalizeQuantitiesDataSet at the end.
            _progressStep = 0;
            Reset();
            TransactChanges(transactChanges);

            // Every Add*Row and Create*Row helper writes into this field, so it must exist before
            // the first row is added. It is set back to null just before returning.
            quantitiesDataSet = new QuantitiesDataSet();
            if (individualSiteRegions)
            {
                // The per-region volume holder is created only in individual-site-region mode. The
                // site region summary at the end of the volumes section is also generated only in
                // that mode.
                _srVolume = new SiteRegionVolume();
            }
            
            TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(Project);
            ConstructionMaterialCollection constructionMaterials =
                TakeoffSettings.ProvideConstructionMaterialCollection(Project);

            if (!individualSiteRegions)
            {
                // RemainingAreaAoiString is renamed until it matches no area name, compared
                // case-insensitively in the current culture. After each rename the scan restarts
                // from the first area, because the suffixed name must be checked against all of
                // them again. Example: if one area already carries the remaining-area label, one
                // suffix is appended; if another area carries that suffixed name, a second suffix
                // is appended.
                if (areasOfInterest != null)
                {
                    bool nameTaken;
                    do
                    {
                        nameTaken = false;
                        foreach (var areaOfInterest in areasOfInterest)
                        {
                            if (RemainingAreaAoiString.ToUpper(CultureInfo.CurrentCulture) !=
                                ((StaticSelection) areaOfInterest).Name.ToUpper(CultureInfo.CurrentCulture))
                            {
                                continue;
                            }

                            nameTaken = true;
                            RemainingAreaAoiString += "_N0_W_D";
                            break;
                        }
                    } while (nameTaken);
                }

                // BuildSiteVolumeList fills _svList. _newSurfaceName then goes through the same
                // suffix loop until it differs from every site volume name.
                BuildSiteVolumeList();
                if (_svList != null)
                {
                    bool nameTaken;
                    do
                    {
                        nameTaken = false;
                        foreach (ReportDataGenerator.SiteVolume siteVolume in _svList)
                        {
                            if (_newSurfaceName.ToUpper(CultureInfo.CurrentCulture) !=
                                siteVolume.Name.ToUpper(CultureInfo.CurrentCulture))
                            {
                                continue;
                            }

                            nameTaken = true;
                            _newSurfaceName = _newSurfaceName + "_N0_W_D";
                            break;
                        }
                    } while (nameTaken);
                }
            }

            string intermediateReportFilePath = SearchPath.IntermediateReportFilePath;
            if (!Directory.Exists(intermediateReportFilePath))
                Directory.CreateDirectory(intermediateReportFilePath);
            ConstructionCommandsSettings.EarthworkVolumes createEarthworkVolumesSettings =
                ConstructionCommandsSettings.ProvideObject(Project).CreateEarthworkVolumesSettings;
            // The project's material display option decides whether material rows use display
            // names. The flag is passed to every AddEarthenMaterialsRow and AddTopsoilMaterialsRow
            // call below.
            _useMaterialDisplayNames =
                createEarthworkVolumesSettings.MaterialDisplayOption ==
                ConstructionCommandsSettings.MaterialDisplay.DisplayName;
            // One area-of-interest row is added per selection, in list order, before any volume
            // data is produced.
            foreach (UserSelection areaOfInterest in areasOfInterest)
            {
                AddAoiRow(areaOfInterest);
            }
            
            // A custom view model that asks for site improvement details forces them on. Otherwise
            // they are included only when the site improvement section is printed and
            // CheckSlopeArea returns true. Either way, this flag also triggers the volume
            // computation below even when the volumes section itself is not printed.
            bool includeSiteImprovementDetails = false;
            if (customTakeoffReportViewModel != null && customTakeoffReportViewModel.IncludeSiteImprovementDetailsSection)
            {
                includeSiteImprovementDetails = true;
            }
            else if (printSiteImprovementQuantitiesSection)
            {
                includeSiteImprovementDetails = CheckSlopeArea(Project);
            }

            _siteVolumeDataGenerator = new SiteVolumeDataGenerator(Project, includeSiteImprovementDetails);
            UserSelection userSelection = null;
            ReportDataGenerator.VolumesPerMaterialData volumesPerMaterialData =
                new ReportDataGenerator.VolumesPerMaterialData();
            // A serial of 0 means the surface could not be resolved. The exception carries a
            // resource key as its message and the surface name as its parameter name.
            if (printVolumesSection || includeSiteImprovementDetails)
            {
                uint designSurfaceSerial = DesignSurfaceSerial;
                if (designSurfaceSerial == 0U)
                    throw new ArgumentException("CM_CONST_3DVOLUMEREPORT_DESIGNSURFACERECORDINGRULE_CITED_OBJECT", _designSurfaceName);
                uint existingSurfaceSerial = ExistingSurfaceSerial;
                if (existingSurfaceSerial == 0U)
                    throw new ArgumentException("CM_CONST_3DVOLUMEREPORT_EXISTINGSURFACERECORDINGRULE_CITED_OBJECT", _existingSurfaceName);
                // The site volume generator is sized by the number of areas before any volumes are
                // computed.
                _siteVolumeDataGenerator.Initialize(areasOfInterest.Count);
                // Branch choice: exactly one area with the remaining area included goes to
                // GenerateVolumes; any other non-zero count goes to GenerateVolumesNAoi; zero
                // areas goes to GenerateVolumes1AOI. Example: Count 1 with includeRemainingAOI
                // false falls to GenerateVolumesNAoi. A true result from any of them ends
                // generation with null.
                if (areasOfInterest.Count == 1 && includeRemainingAOI)
                {
                    if (GenerateVolumes(existingSurfaceSerial, designSurfaceSerial, volumesPerMaterialData,
                            nativeMaterial, useMaterials, borrowMaterial, areasOfInterest, printVolumesSection,
                            individualSiteRegions, keepIsopachs, useBalance, balanceElevationAdjustment))
                        return null;
                }
                else if (areasOfInterest.Count > 0)
                {
                    if (GenerateVolumesNAoi(existingSurfaceSerial, designSurfaceSerial, volumesPerMaterialData,
                            areasOfInterest, keepIsopachs, individualSiteRegions, includeRemainingAOI,
                            printVolumesSection, useBalance, balanceElevationAdjustment, nativeMaterial, useMaterials,
                            borrowMaterial))
                        return null;
                }
                else if (GenerateVolumes1AOI(existingSurfaceSerial, designSurfaceSerial, volumesPerMaterialData,
                             nativeMaterial, useMaterials, borrowMaterial, useBalance, balanceElevationAdjustment,
                             keepIsopachs, printVolumesSection, individualSiteRegions))
                    return null;

                if (printVolumesSection)
                {
                    // The existing surface row is added first, then the design surface row.
                    AddSurfacesRow(existingSurfaceSerial);
                    AddSurfacesRow(designSurfaceSerial);

                    // Each entry in VolumesPerMaterialDict, filled by the volume generator chosen
                    // above, becomes one per-material row.
                    foreach (DictionaryEntry dictionaryEntry in volumesPerMaterialData.VolumesPerMaterialDict)
                    {
                        ReportDataGenerator.Volumes volumes = (ReportDataGenerator.Volumes) dictionaryEntry.Value;
                        AddVolumesPerMaterialRow(volumes.Material, volumes.Volume);
                    }

                    // A negative BankExcessSum is a shortfall, so the statistics use the borrow
                    // material, and the borrow pit volume is BankExcessSum divided by its
                    // shrinkage. Example: -1000 / 0.8 = -1250. With no borrow material or a
                    // shrinkage of zero or less, the pit volume stays 0. Zero or positive sums are
                    // labelled with the native material.
                    double bankBorrowPit = 0.0;
                    string materialName;
                    if (volumesPerMaterialData.BankExcessSum < 0.0)
                    {
                        materialName = GetMaterialDisplayName(borrowMaterial);
                        if (borrowMaterial != null && borrowMaterial.Shrinkage > 0.0)
                            bankBorrowPit = volumesPerMaterialData.BankExcessSum / borrowMaterial.Shrinkage;
                    }
                    else
                        materialName = GetMaterialDisplayName(nativeMaterial);

                    // An extra sheet row is flagged only when there is positive loose waste and
                    // more than one excavated material.
                    bool isExtraSheatRow = volumesPerMaterialData.LooseWasteSum > 0.0 &&
                                           volumesPerMaterialData.MaxExcavatedMaterialCount > 1;
                    CreateQtyStatisticsRow();
                    AddStatisticsRow(materialName, volumesPerMaterialData.BankExcessSum,
                        volumesPerMaterialData.LooseWasteSum, isExtraSheatRow, bankBorrowPit,
                        volumesPerMaterialData.GenerializedHaulingFactor);
                    // Materials are listed in a fixed order. The native material comes first, with
                    // a label that depends on whether any strata surfaces exist. Next comes each
                    // strata surface's material, where serial 0 or a non-earthen material gives a
                    // null row material. The borrow material comes last.
                    if (useMaterials)
                    {
                        if (nativeMaterial != null)
                        {
                            string materialType1 =
                                AssemblyContext.GetResourceString(takeoffSettings.StrataSurfaces.Length != 0
                                    ? "LBL_EARTHWORK_REPORT_KEEPISOPACHS_COLUMN_HEADER_NATIVE_APPLIED_MATERIAL"
                                    : "LBL_EARTHWORK_REPORT_MATERIAL_NATIVE_SUBGRADE", true);
                            AddEarthenMaterialsRow(nativeMaterial, materialType1, _useMaterialDisplayNames);
                        }

                        foreach (TakeoffSettings.StrataSurfaceInfo strataSurface in takeoffSettings.StrataSurfaces)
                        {
                            string materialType2 = AssemblyContext.GetResourceString("LBL_ADD_SERIALS_ON_ELAY_MATERAILS", true);
                            EarthenMaterial material = strataSurface.Material == 0U ? null : constructionMaterials[strataSurface.Material] as EarthenMaterial;
                            AddEarthenMaterialsRow(material, materialType2, _useMaterialDisplayNames);
                        }

                        if (borrowMaterial != null)
                        {
                            string materialType3 = AssemblyContext.GetResourceString("LBL_EARTHWORK_REPORT_MATERIAL_BORROW_PIT_FILL", true);
                            AddEarthenMaterialsRow(borrowMaterial, materialType3, _useMaterialDisplayNames);
                        }
                    }
                }

                // The non-short-circuit & still yields a summary only when both flags are true.
                if (individualSiteRegions & insertSummary)
                    GenerateSiteRegionSummary();
            }

            if (printTopsoilSection)
            {
                // A surface configured in the settings (non-zero) whose serial resolves to 0
                // throws. An unconfigured surface passes with whatever serial its getter returned.
                uint existingSubPlusTopsoilSerial = GetExistingSubPlusTopsoilSerial();
                if (takeoffSettings.ExistingSubPlusTopsoilSurface != 0U)
                {
                    if (existingSubPlusTopsoilSerial == 0U)
                        throw new ArgumentException("CM_TAKEOFF_REPORT_EXISTING_SUBGRADE2_RULE_CITED_OBJECT", AssemblyContext.GetResourceString("LBL_SERIALS_ON_EXISTING_SUBGRADE_PLUS_TOPSOIL_ISOPACHS", true));
                }

                uint subPlusTopsoilSerial = GetDesignSubPlusTopsoilSerial();
                if (takeoffSettings.DesignSubPlusTopsoilSurface != 0U)
                {
                    if (subPlusTopsoilSerial == 0U)
                        throw new ArgumentException("CM_TAKEOFF_REPORT_DESIGN_SUBGRADE2_RULE_CITED_OBJECT", AssemblyContext.GetResourceString("LBL_SERIALS_ON_DESIGN_SUBGRADE_PLUS_TOPSOIL_ISOPACHS", true));
                }

                double topsoilVolumeSum = 0.0;
                double topsoilArea = 0.0;
                List<EarthenMaterial> materials = null;
                List<SiteImprovementLocation> siteImprovementLocations = null;
                // When no topsoil site-improvement regions are built, an empty builder with
                // default tolerances is built instead, so RegionAOI always receives a built
                // builder.
                RegionBuilder regionBuilder = LayerSurface.BuildSiteImprovementRegions(Project,
                    LayerSurfaceCategory.Topsoil, false, ref siteImprovementLocations);
                if (regionBuilder == null)
                {
                    regionBuilder = new RegionBuilder(false)
                    {
                        LinearErrorTolerance = RegionBuilder.DefaultErrorTolerance,
                        MinimumAllowableArea = RegionBuilder.DefaultMinimumAllowableArea
                    };
                    regionBuilder.Build();
                }

                RegionAOI regionAoi = new RegionAOI(Project, areasOfInterest, regionBuilder);
                // With more than one area, the existing and design difference volumes are computed
                // once into computeVolume2 and computeVolume3. The userSelection argument is still
                // null here, since it is never reassigned after its declaration. Both volumes are
                // then shared by every per-area AOITopsoilData call and disposed after the loop.
                // With a single area they stay null.
                if (areasOfInterest.Count > 0)
                {
                    IComputeVolume computeVolume2 = null;
                    IComputeVolume computeVolume3 = null;
                    regionAoi.Build();
                    if (areasOfInterest.Count > 1)
                    {
                        if (takeoffSettings.ExistingSubPlusTopsoilSurface != 0U)
                        {
                            AOITopsoilVolume(userSelection, null, existingSubPlusTopsoilSerial, takeoffSettings.ExistingSubPlusTopsoilSurface, 0.0,
                                ReportDataGenerator.TopsoilExtractionType.RegionDifference, true,
                                null, ref computeVolume2);
                            // Cancellation is checked after each long topsoil step;
                            // CancelGeneration runs before the null return.
                            if (CYRAREX_ProgressBar.Cancelled)
                            {
                                CancelGeneration();
                                return null;
                            }
                        }

                        if (takeoffSettings.DesignSubPlusTopsoilSurface != 0U)
                        {
                            AOITopsoilVolume(userSelection, null, subPlusTopsoilSerial, takeoffSettings.DesignSubPlusTopsoilSurface, 0.0,
                                ReportDataGenerator.TopsoilExtractionType.DesignRegionDifference, true,
                                null, ref computeVolume3);
                            if (CYRAREX_ProgressBar.Cancelled)
                            {
                                CancelGeneration();
                                return null;
                            }
                        }
                    }

                    foreach (UserSelection areasOfInterest2 in areasOfInterest)
                    {
                        var topsoilData = AOITopsoilData(areasOfInterest2, existingSubPlusTopsoilSerial, subPlusTopsoilSerial, computeVolume2,
                            computeVolume3, keepIsopachs);
                        if (CYRAREX_ProgressBar.Cancelled)
                        {
                            CancelGeneration();
                            return null;
                        }

                        List<EarthenMaterial> aoiTopsoilAggregateTypeSummaryData = GetAOITopsoilAggregateTypeSummaryData(topsoilData,
                            ((StaticSelection) areasOfInterest2).Name, areasOfInterest2, regionAoi);
                        // Aggregate materials from all areas are merged without duplicates, using
                        // Contains and therefore Equals, and keep the order in which they were
                        // first seen.
                        if (materials == null)
                            materials = new List<EarthenMaterial>();
                        foreach (EarthenMaterial earthenMaterial in aoiTopsoilAggregateTypeSummaryData)
                        {
                            if (!materials.Contains(earthenMaterial))
                                materials.Add(earthenMaterial);
                        }
                    }

                    DisposeLayer(ref computeVolume2, false);
                    DisposeLayer(ref computeVolume3, false);
                }
                else
                {
                    // With no areas, the whole site is built and summarised under the localized
                    // site name.
                    regionAoi.BuildSite();
                    var topsoilData = AOITopsoilData(null, existingSubPlusTopsoilSerial, subPlusTopsoilSerial, null,
                        null, keepIsopachs);
                    if (CYRAREX_ProgressBar.Cancelled)
                    {
                        CancelGeneration();
                        return null;
                    }

                    string name = AssemblyContext.GetResourceString("LBL_SITE_NAME_FOR_REPORT_AGGREGATES", true);
                    materials = GetAOITopsoilAggregateTypeSummaryData(topsoilData, name, null, regionAoi);
                }

                // A removal material setting of 0 means none. A lookup that is not an
                // EarthenMaterial also leaves material1 null.
                EarthenMaterial material1 = null;
                if (takeoffSettings.TopsoilRemovalMaterial != 0U)
                    material1 = constructionMaterials[takeoffSettings.TopsoilRemovalMaterial] as EarthenMaterial;
                string materialType1 = AssemblyContext.GetResourceString("LBL_EARTHWORK_REPORT_MATERIAL_TOPSOIL_STRIP", true);
                // The strip row is added only when topsoil stripping is defined for the project.
                if (IsTopsoilStrippingDefined(Project))
                    AddTopsoilMaterialsRow(material1, materialType1, _useMaterialDisplayNames);

                if (materials != null && materials.Count > 0)
                {
                    string materialType2 = AssemblyContext.GetResourceString("LBL_EARTHWORK_REPORT_MATERIAL_AGGREGATE_SOURCE", true);
                    foreach (EarthenMaterial material2 in materials)
                        AddTopsoilMaterialsRow(material2, materialType2, _useMaterialDisplayNames);
                }

                string materialName = "";
                if (topsoilVolumeSum >= 0.0)
                    materialName = GetMaterialDisplayName(material1);
                CreateTopsoilStatisticsRow(materialName, topsoilVolumeSum, topsoilArea);
                PrepareTopsoilData(areasOfInterest, customTakeoffReportViewModel);
                // Only the combined report style receives a combined summary, and it is based on
                // the strip material.
                if (style == TakeoffReportStyle.Combined)
                    PrepareCombinedSummary(material1);
            }

            // Reset runs before and after the site improvement and demolition step so that state
            // left by the topsoil work, or by that step, is not carried forward.
            Reset();
            if (printDemolitionSection || printSiteImprovementQuantitiesSection)
                PrepareSiteImprovementQuantitiesAndDemolitionData(printDemolitionSection, printSiteImprovementQuantitiesSection, areasOfInterest, printVolumesSection);
            Reset();
            FinalizeQuantitiesDataSet(quantitiesDataSet, transactChanges);
            // Cleanup of recorded computed values that are still in the container. A Model3D is
            // reset and removed when it has no triangles, when its name contains the temporary
            // intermediate marker, or when isopachs are not kept. A SurfaceVolumeGrid is removed
            // when its cut volume is NaN, when it has the temporary name, or when isopachs are not
            // kept. With keepIsopachs false, every such recorded surface is removed.
            foreach (var computedResourceValue in ComputedResourceValues)
            {
                if (!ComputedContainer.Contains(computedResourceValue))
                    continue;
                IComputeVolume computeVolume = ComputedContainer[computedResourceValue] as IComputeVolume;
                if (computeVolume == null)
                    continue;
                string intermediateLabel = AssemblyContext.GetResourceString("LBL_SERIALS_ON_REPORT_INTERMEDIATE_SURFACE", true);
                string removeString = "Temp_" + intermediateLabel + ".int";
                Model3D model3d = computeVolume as Model3D;
                if (model3d != null && (model3d.NumberOfTriangles == 0 || ((IName) computeVolume).Name.Contains(removeString) || !keepIsopachs))
                {
                    model3d.ResetSurfaceNoTransact();
                    ComputedContainer.Remove(computedResourceValue);
                }

                SurfaceVolumeGrid surfaceVolumeGrid = computeVolume as SurfaceVolumeGrid;
                if (surfaceVolumeGrid != null && (double.IsNaN(surfaceVolumeGrid.VolumesCut) ||
                                                  ((IName) computeVolume).Name.Contains(removeString) || !keepIsopachs))
                    ComputedContainer.Remove(computedResourceValue);
            }

            // The list is cleared so that the next generation starts with no recorded values.
            ComputedResourceValues.Clear();
            DisposeLayer(ref siteVolumeReportSurface, keepIsopachs);
            DisposeLayer(ref siteVolumeReportSurface2, keepIsopachs);
            // The field is detached before returning, so a later call cannot add rows to the
            // dataset the caller already holds.
            IQuantitiesDataSet result = quantitiesDataSet;
            quantitiesDataSet = null;
            return result;
        }

        #endregion
    }
}
