/*
 * Computes topsoil and earthwork volume figures for takeoff reports and emits them as report rows
 * through row-adding helpers. Topsoil results start from the stripping volume of the configured
 * removal material. GetTopSoil then groups AOI areas by topsoil material, and each material gets a
 * replacement row and removal-for-pay and waste-for-pay rows, followed by closing summary rows for
 * the removal material. GetVolumesForAoI splits an AOI's cut across its strata, or onto a fallback
 * material when there are none, and accumulates per-title volumes in a shared dictionary. It then
 * derives bank excess, optionally converted with hauling factors, using
 * GetGeneralizedHaulingFactor when several materials were excavated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Components;

using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.Construction;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.CoreData;

namespace Takeoff.Reports
{
    public partial class ReportDataGenerator : IReportDataGenerator
    {
        #region Private Methods

        /// <summary>Function to determine the richness of a topsoil material</summary>
        /// <param name="topsoilType">The topsoil material</param>
        /// <param name="topsoilName">The name of the material used for removal process</param>
        /// <param name="topsoilRichnessType">The richness value of the material used for removal process</param>
        /// <returns>Enumeration TopsoilRichnessType</returns>
        private TopsoilRichnessType DeterminTopsoilRichness(EarthenMaterial topsoilType, out string topsoilName, out string topsoilRichnessType)
        {
            // Poor is the default result, so a null material reports as Poor. The out strings
            // start as the DetermineTitle name and the overall-text resource and are replaced only
            // when a material is given.
            TopsoilRichnessType topsoilRichness = TopsoilRichnessType.Poor;
            topsoilName = DetermineTitle(topsoilType);
            topsoilRichnessType = AssemblyContext.GetResourceString(ReportStrings.Resource.VolumesPerAOIOverallText, true);

            if (topsoilType != null)
            {
                topsoilName = topsoilType.Name;
                // MaterialProperty is cast straight to the enum with no range check.
                topsoilRichness = (TopsoilRichnessType)topsoilType.MaterialProperty;

                // Only Good maps to the good title; every other value gets the poor title.
                topsoilRichnessType = topsoilRichness == TopsoilRichnessType.Good ? AssemblyContext.GetResourceString(ReportStrings.Resource.RichnessGoodTitle, true) : AssemblyContext.GetResourceString(ReportStrings.Resource.RichnessPoorTitle, true);
            }

            return topsoilRichness;
        }

        /// <summary>Function to collect the topsoil volumes per material for the AOI elements of an area</summary>
        /// <param name="userSelection">If this is selection, it selects a specific AOI element from user to report topsoil, by default use the overall value</param>
        /// <param name="areaAoI">The region of interest</param>
        /// <param name="volumePerMaterialDict">Volume Per Material Dictionary</param>
        /// <param name="withWarnings">True if we find Warnings</param>
        /// <param name="topsoilMaterial">The last topsoil material added to the dictionary</param>
        private void GetTopSoil(UserSelection userSelection, RegionAOI areaAoI, Dictionary<uint, VolumesDataDictionaryWritebackItem> volumePerMaterialDict, ref bool withWarnings, ref EarthenMaterial topsoilMaterial)
        {
            // The out-of-loop map holds AOI ids as keys and their areas as values, and is the only
            // input driving the loop below.
            Dictionary<uint, double> dictTopsoilArea = null;

            // Without a selection the overall value is requested with serial number 0; otherwise
            // the selection's serial number picks one AOI element.
            if (userSelection == null)
                dictTopsoilArea = areaAoI.GetArea(0);
            else
                dictTopsoilArea = areaAoI.GetArea(userSelection.SerialNumber);

            // A null area map ends the method with the dictionary and both ref values untouched.
            if (dictTopsoilArea == null)
                return;

            // Loop through each AOI element
            var aois = dictTopsoilArea.Keys;
            foreach (uint aoiId in aois)
            {
                // Ids that don't resolve to a site improvement, have MaterialProperties of 0, or
                // whose MaterialProperties doesn't resolve to a TopsoilLandscape are skipped and
                // affect neither the dictionary nor the warning flag.
                var takeoffSiteImprovement = project.Concordance.Lookup(aoiId) as TakeoffSiteImprovement;
                if (takeoffSiteImprovement == null)
                    continue;

                if (takeoffSiteImprovement.MaterialProperties == 0)
                    continue;

                var topsoil = project.Concordance.Lookup(takeoffSiteImprovement.MaterialProperties) as TopsoilLandscape;
                if (topsoil == null)
                    continue;

                // withWarnings is only ever set to true here, never cleared. One AOI with an
                // active depth adjustment method and a positive adjustment flags the whole result,
                // so the caller must pass false to start.
                if (takeoffSiteImprovement.DepthAdjustmentMethod != TopsoilLandscapeDepthAdjustmentMethod.None)
                {
                    if (takeoffSiteImprovement.DepthAdjustment > 0)
                        withWarnings = true;
                }

                VolumesDataDictionaryWritebackItem volumesDictValue = null;

                // Entries are keyed by the topsoil material id, so all AOIs sharing a material
                // accumulate into one item.
                if (volumePerMaterialDict.ContainsKey(topsoil.TopsoilMaterial))
                    volumesDictValue = volumePerMaterialDict[topsoil.TopsoilMaterial];
                else
                {
                    // The lookup yields null when the id isn't an EarthenMaterial. The item is
                    // still created and added with a null material, which GetTopSoilResults later
                    // skips.
                    var earthenMaterial = project.Concordance.Lookup(topsoil.TopsoilMaterial) as EarthenMaterial;

                    volumesDictValue = new VolumesDataDictionaryWritebackItem(topsoil.TopsoilMaterial, earthenMaterial);
                    // topsoilMaterial ends as the material of the last newly created entry, not of
                    // the last AOI processed, and may be null.
                    topsoilMaterial = earthenMaterial;

                    volumePerMaterialDict.Add(topsoil.TopsoilMaterial, volumesDictValue);
                }

                if (volumesDictValue != null)
                {
                    // Update receives each AOI's area and landscape, so an item's Volume sums over
                    // all AOIs using that material.
                    double aoiArea = dictTopsoilArea[aoiId];
                    volumesDictValue.Update(aoiArea, topsoil);
                }
            }
        }

        /// <summary>Function to get all material types stored in the Volume Per Material Dictionary</summary>
        /// <param name="selectedTopSoilResults">TopsoilData of the selected topsoil area to get removal volume and the rest of the values</param>
        /// <param name="userSelection">If this is selection, it selects a specific AOI element from user to report topsoil, by default use the overall value</param>
        /// <param name="areaAoI">The region of interest</param>
        /// <param name="titleData">The title of the matrial</param>
        /// <returns>List of EarthenMaterial objects</returns>
        private List<EarthenMaterial> GetTopSoilResults(TopsoilData selectedTopSoilResults, string titleData, UserSelection userSelection, RegionAOI areaAoI)
        {
            // This list is returned even on early exit, empty when the selected results, settings
            // or construction materials are missing.
            List<EarthenMaterial> topsoilMaterials = new List<EarthenMaterial>();
            TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(project);
            ConstructionMaterialCollection constructionMaterials = TakeoffSettings.ProvideConstructionMaterialCollection(project);
            if (selectedTopSoilResults == null || takeoffSettings == null || constructionMaterials == null)
                return topsoilMaterials;

            // Without stripping, the removal material stays null, the removal volumes stay 0,
            // richness stays Poor and the name and richness texts stay "not defined". The closing
            // summary rows then show those texts.
            EarthenMaterial topsoilMaterialForRemovalProcess = null;
            double topsoilRemoval = 0;
            double topsoilReplacement;
            bool withWarnings = false;
            string topsoilMaterialForRemovalName = AssemblyContext.GetResourceString(ReportStrings.Resource.TopsoilMaterialNotDefinedText, true);
            string topsoilMaterialForRemovalRichness = AssemblyContext.GetResourceString(ReportStrings.Resource.TopsoilRichnessNotDefinedText, true);

            // Gets each TopSoil material and based on AOI desgin shows report about it
            double topsoilMaterialLooseRemoval = 0;
            double topsoilMaterialWasteRemoval = 0;

            TopsoilRichnessType topsoilRichness = TopsoilRichnessType.Poor;
            double totalTopsoilMaterialVolumesPerAOI = 0;

            // --Report Data for Topsoil Stripping --
            // It is where topsoil volume value is used for removal 
            if (IsTopsoilStrippingDefined(project))
            {
                topsoilRemoval = selectedTopSoilResults.TopsoilRemovalVolume;

                // A removal material id of 0 leaves the material null; the cast also yields null
                // if the entry isn't an EarthenMaterial.
                if (takeoffSettings.TopsoilRemovalMaterial != 0)
                    topsoilMaterialForRemovalProcess = constructionMaterials[takeoffSettings.TopsoilRemovalMaterial] as EarthenMaterial;
                // The first out receives the waste removal and the second the loose removal.
                GetTotalLooseandWasteVolumes(topsoilRemoval, topsoilMaterialForRemovalProcess, out topsoilMaterialWasteRemoval, out topsoilMaterialLooseRemoval);
                // The returned richness decides below whether the removal material's replacement
                // is offset against the loose removal.
                topsoilRichness = DeterminTopsoilRichness(topsoilMaterialForRemovalProcess, out topsoilMaterialForRemovalName, out topsoilMaterialForRemovalRichness);
                AddTopsoilVolumeStrippingRow(titleData, topsoilMaterialForRemovalName, topsoilMaterialForRemovalRichness, topsoilRemoval, topsoilMaterialWasteRemoval, topsoilMaterialLooseRemoval);
            }
            // -- End of Report Data for Topsoil Stripping --


            // --Report Data for Topsoil Replacement
            // for each topsoil material there will be added a row
            topsoilReplacement = selectedTopSoilResults.TopsoilReplacementVolume;

            string topsoilMaterialRowName = string.Empty;
            string topsoilMaterialRowRichnessType = string.Empty;
            // These start from the loose and waste stripping figures. They are replaced only when
            // an entry matches the removal material or an excess remainder is computed, and they
            // feed the closing summary rows.
            double topsoilMaterialReplacementVolumesPerAOI = topsoilMaterialLooseRemoval;
            double topsoilMaterialLooseReplacementVolumesPerAOI = topsoilMaterialWasteRemoval;
            double tsoilMaterialRemovalVolumeNeg = 0;
            double tsoilMaterialRemovalVolumePos = 0;
            EarthenMaterial topsoilMaterialFromAoi = null;

            // A fresh dictionary per call, filled by GetTopSoil; rows are added in its enumeration
            // order.
            var volumePerMaterialDict = new Dictionary<uint, VolumesDataDictionaryWritebackItem>();

            GetTopSoil(userSelection, areaAoI, volumePerMaterialDict, ref withWarnings, ref topsoilMaterialFromAoi);

            foreach (var dictionaryEntry in volumePerMaterialDict)
            {
                var dictionaryValue = dictionaryEntry.Value;

                // Null items and items without a material produce no rows and aren't added to the
                // returned list.
                if (dictionaryValue == null)
                    continue;

                if (dictionaryValue.Material == null)
                    continue; // this is the case when material is unknown and is defaulted to 0 hance can't work with it

                topsoilMaterials.Add(dictionaryValue.Material);

                double totalTopsoilByMaterial = dictionaryValue.Volume;
                double totalTopsoilWasteVolumesPerAOI = 0;
                double totalTopsoilLooseVolumesPerAOI = 0;

                // The running total covers every material with a known EarthenMaterial and is
                // compared with the replacement volume in the remainder step.
                totalTopsoilMaterialVolumesPerAOI += totalTopsoilByMaterial;

                // Only a Good removal material offsets its own replacement, e.g. loose removal 120
                // and replacement 100 give waste +20. Otherwise the whole replacement is a
                // deficit, so 100 gives waste -100. GetLooseWaste then converts that waste.
                if (topsoilRichness == TopsoilRichnessType.Good
                  && topsoilMaterialForRemovalProcess == dictionaryValue.Material)
                {
                    totalTopsoilWasteVolumesPerAOI = topsoilMaterialLooseRemoval - totalTopsoilByMaterial;
                    totalTopsoilLooseVolumesPerAOI = dictionaryValue.GetLooseWaste(totalTopsoilWasteVolumesPerAOI);
                }
                else
                {
                    totalTopsoilWasteVolumesPerAOI = -totalTopsoilByMaterial;
                    totalTopsoilLooseVolumesPerAOI = dictionaryValue.GetLooseWaste(totalTopsoilWasteVolumesPerAOI);
                }

                // Materials are matched with == here but by name at the warning check and the
                // summary branch below, so a material sharing the removal material's name is
                // treated as it there.
                if (topsoilMaterialForRemovalProcess == dictionaryValue.Material)
                {
                    topsoilMaterialReplacementVolumesPerAOI = totalTopsoilWasteVolumesPerAOI;
                    topsoilMaterialLooseReplacementVolumesPerAOI = totalTopsoilLooseVolumesPerAOI;
                }

                topsoilMaterialRowName = dictionaryValue.Material.Name;
                topsoilMaterialRowRichnessType = dictionaryValue.RichnessGradeName;
                // With warnings, the removal material's row shows zero loose volume. The value
                // saved at the match above is taken before this zeroing, so the closing summary
                // still uses the non-zero figure.
                if (withWarnings)
                {
                    if (topsoilMaterialForRemovalName == topsoilMaterialRowName)
                        totalTopsoilLooseVolumesPerAOI = 0;
                }
                AddTopsoilVolumeReplacementRow(titleData, topsoilMaterialRowName, topsoilMaterialRowRichnessType, totalTopsoilByMaterial, totalTopsoilWasteVolumesPerAOI, totalTopsoilLooseVolumesPerAOI);

                // Materials other than the removal material get their own pay rows here; the
                // removal material's pay rows are added once after the loop.
                if (topsoilMaterialForRemovalName != topsoilMaterialRowName)
                {
                    // Both values are reset so nothing carries over from the previous material. A
                    // negative volume goes to the negative value as its magnitude and a positive
                    // one to the positive value, leaving the other 0; e.g. waste -100 gives 100
                    // and 0.
                    tsoilMaterialRemovalVolumePos = 0;
                    tsoilMaterialRemovalVolumeNeg = 0;
                    // Add Removal For Pay
                    if (totalTopsoilWasteVolumesPerAOI < 0)
                        tsoilMaterialRemovalVolumeNeg = Math.Abs(totalTopsoilWasteVolumesPerAOI);
                    if (totalTopsoilWasteVolumesPerAOI > 0)
                        tsoilMaterialRemovalVolumePos = Math.Abs(totalTopsoilWasteVolumesPerAOI);
                    // false marks the removal-for-pay row and true below marks the waste-for-pay
                    // row. The 0.0 fills the slot where the closing rows pass the stripping
                    // volumes.
                    AddTopsoilVolumeSummaryRow(titleData, false, topsoilMaterialRowName, topsoilMaterialRowRichnessType, 0.0, tsoilMaterialRemovalVolumeNeg, tsoilMaterialRemovalVolumePos);

                    // Add Waste For Pay
                    tsoilMaterialRemovalVolumeNeg = 0;
                    tsoilMaterialRemovalVolumePos = 0;
                    if (totalTopsoilLooseVolumesPerAOI < 0)
                        tsoilMaterialRemovalVolumeNeg = Math.Abs(totalTopsoilLooseVolumesPerAOI);
                    if (totalTopsoilLooseVolumesPerAOI > 0)
                        tsoilMaterialRemovalVolumePos = Math.Abs(totalTopsoilLooseVolumesPerAOI);
                    AddTopsoilVolumeSummaryRow(titleData, true, topsoilMaterialRowName, topsoilMaterialRowRichnessType, 0.0, tsoilMaterialRemovalVolumeNeg, tsoilMaterialRemovalVolumePos);
                }
            }

            // Handle remainder topsoil, essentially calculate how much topsoil was used and then plot a line for the remainder of excess topsoil
            if (withWarnings)
            {
                // Excess is plotted only with warnings and when the replacement volume exceeds the
                // summed material volumes. E.g. replacement 150 and total 100 give 50, a saved
                // removal-material value of 20 gives 20 - 50 = -30, and a hauling of 1.2 turns
                // that into -25.
                double remainderReplacementVolumes = topsoilReplacement - totalTopsoilMaterialVolumesPerAOI;
                if (remainderReplacementVolumes > 0)
                {
                    double remainderReplacementVolumesPerMaterial = topsoilMaterialReplacementVolumesPerAOI - remainderReplacementVolumes;
                    double remainderReplacementVolumesPerAOI = remainderReplacementVolumesPerMaterial;
                    if (topsoilMaterialForRemovalProcess != null)
                    {
                        // Without a removal material, or with a hauling not above zero, the
                        // per-AOI value equals the per-material value.
                        if(topsoilMaterialForRemovalProcess.Hauling>0)
                            remainderReplacementVolumesPerAOI = remainderReplacementVolumesPerMaterial / topsoilMaterialForRemovalProcess.Hauling;
                    }

                      AddTopsoilVolumeExcessRow(titleData, topsoilMaterialForRemovalName, topsoilMaterialForRemovalRichness, remainderReplacementVolumes, remainderReplacementVolumesPerMaterial, remainderReplacementVolumesPerAOI);

                    // The excess results overwrite the saved removal-material values, so the
                    // closing summary reflects them.
                    topsoilMaterialReplacementVolumesPerAOI = remainderReplacementVolumesPerMaterial;
                    topsoilMaterialLooseReplacementVolumesPerAOI = remainderReplacementVolumesPerAOI;
                }
            }

            tsoilMaterialRemovalVolumeNeg = 0;
            tsoilMaterialRemovalVolumePos = 0;
            // The volume-only overload fills the negative and positive values, overwriting the
            // resets above. The removal-for-pay summary also passes the loose removal, and the
            // waste-for-pay summary the waste removal.
            GetTotalLooseandWasteVolumes(topsoilMaterialReplacementVolumesPerAOI, out tsoilMaterialRemovalVolumeNeg, out tsoilMaterialRemovalVolumePos);
            AddTopsoilVolumeSummaryRow(titleData, false, topsoilMaterialForRemovalName, topsoilMaterialForRemovalRichness, topsoilMaterialLooseRemoval, tsoilMaterialRemovalVolumeNeg, tsoilMaterialRemovalVolumePos);

            GetTotalLooseandWasteVolumes(topsoilMaterialLooseReplacementVolumesPerAOI, out tsoilMaterialRemovalVolumeNeg, out tsoilMaterialRemovalVolumePos);

            AddTopsoilVolumeSummaryRow(titleData, true, topsoilMaterialForRemovalName, topsoilMaterialForRemovalRichness, topsoilMaterialWasteRemoval, tsoilMaterialRemovalVolumeNeg, tsoilMaterialRemovalVolumePos);
            // -- End of Report Data for Topsoil Replacement

            return topsoilMaterials;
        }

        /// <summary>Function to determine Volumes for the specified AOI</summary>
        /// <param name="aoi">volumes per AOI</param>
        /// <param name="titleData">The title of the data</param>
        /// <param name="generatedVolumePerMaterialDict">Volume Per Material Dictionary</param>
        /// <param name="volumeMaterialForReplacement">Volume Material used when the AOI has no strata</param>
        /// <param name="applyMaterialHauling">True if the hauling factors of the materials are applied to the bank excess</param>
        /// <param name="topsoilMaterialForRemovalProcess">The top soil mateial for removal process</param>
        /// <param name="elevationDifference">Elevation Difference</param>
        private void GetVolumesForAoI(VolumeData aoi, string titleData, VolumesDataDictionary generatedVolumePerMaterialDict, EarthenMaterial volumeMaterialForReplacement, bool applyMaterialHauling, EarthenMaterial topsoilMaterialForRemovalProcess, double elevationDifference = 0)
        {
            #region Process Strata
            double totalCutForAoi = 0;
            double totalCutByMaterial = 0;
            double totalFillByMaterial = 0;
            double bankExcess;
            double bankFillExcessVolumesPerAOI;
            double cut, fill;
            string materialTitle;
            VolumesDataDictionaryItem matItem;
            VolumesDataDictionaryItem matItemNew;

            // The counter is reset on every call, so it counts positive-cut materials for this AOI
            // only. BankExcessSum and LooseWasteSum below keep accumulating across calls.
            generatedVolumePerMaterialDict.MaxExcavatedMaterialCount = 0;

            // With no strata, the whole cut volume is attributed to volumeMaterialForReplacement,
            // which may be null; its title comes from DetermineTitle either way.
            if (aoi.Strata.Count <= 0)
            {
                GetTotalLooseandWasteVolumes(aoi.CutVolume, volumeMaterialForReplacement, out cut, out fill);
                if (aoi.CutVolume > 0)
                    generatedVolumePerMaterialDict.MaxExcavatedMaterialCount++;

                materialTitle = DetermineTitle(volumeMaterialForReplacement);
                totalCutForAoi = aoi.CutVolume;
                totalCutByMaterial = cut;
                totalFillByMaterial = fill;

                // Items are keyed by title, so different materials with the same title merge into
                // one entry. The item is written back after its Volume grows, so the stored entry
                // holds the new total even if the item type is a value type.
                if (generatedVolumePerMaterialDict.VolumesPerMaterialDict.Contains(materialTitle))
                {
                    matItem = (VolumesDataDictionaryItem)generatedVolumePerMaterialDict.VolumesPerMaterialDict[materialTitle];
                    matItem.Volume += aoi.CutVolume;
                    generatedVolumePerMaterialDict.VolumesPerMaterialDict[materialTitle] = matItem;
                }
                else
                {
                    matItemNew = new VolumesDataDictionaryItem(volumeMaterialForReplacement, aoi.CutVolume);
                    generatedVolumePerMaterialDict.VolumesPerMaterialDict.Add(materialTitle, matItemNew);
                }

                AddVolumesRow(titleData, materialTitle, aoi.CutVolume, cut, fill);
            }
            else
            {
                // Each stratum adds to the three totals and gets its own row; strata with zero cut
                // still get a row but aren't counted as excavated.
                foreach (Strata stratum in aoi.Strata)
                {
                    GetTotalLooseandWasteVolumes(stratum.CutVolume, stratum.Material, out cut, out fill);
                    if (stratum.CutVolume > 0)
                        generatedVolumePerMaterialDict.MaxExcavatedMaterialCount++;
                    materialTitle = DetermineTitle(stratum.Material);

                    totalCutForAoi += stratum.CutVolume;
                    totalCutByMaterial += cut;
                    totalFillByMaterial += fill;


                    if (generatedVolumePerMaterialDict.VolumesPerMaterialDict.Contains(materialTitle))
                    {
                        matItem = (VolumesDataDictionaryItem)generatedVolumePerMaterialDict.VolumesPerMaterialDict[materialTitle];
                        matItem.Volume += stratum.CutVolume;
                        generatedVolumePerMaterialDict.VolumesPerMaterialDict[materialTitle] = matItem;
                    }
                    else
                    {
                        matItemNew = new VolumesDataDictionaryItem(stratum.Material, stratum.CutVolume);
                        generatedVolumePerMaterialDict.VolumesPerMaterialDict.Add(materialTitle, matItemNew);
                    }


                    AddVolumesRow(titleData, materialTitle, stratum.CutVolume, cut, fill);
                }
            }

            // Handle bank excess
            if (applyMaterialHauling)
            {
                // With hauling applied and a replacement material given, bank excess compares the
                // summed second out value of GetTotalLooseandWasteVolumes with the AOI fill;
                // otherwise raw cut is used, e.g. cut 300 and fill 200 give 100. The replacement
                // material decides this even when strata exist.
                if (volumeMaterialForReplacement != null)
                    bankExcess = totalFillByMaterial - aoi.FillVolume;
                else
                    bankExcess = totalCutForAoi - aoi.FillVolume;
            }
            else
                bankExcess = totalCutForAoi - aoi.FillVolume;

            // Zero excess takes this branch. Here the excess is divided by a hauling factor only
            // when hauling is applied and a replacement material exists.
            if (bankExcess >= 0)
            {
                if (applyMaterialHauling)
                {
                    if (volumeMaterialForReplacement != null)
                    {
                        // More than one positive-cut material uses the generalized factor, which
                        // is also stored on the dictionary; e.g. excess 240 with a factor of 1.2
                        // gives 200. A single material divides by the replacement material's own
                        // Hauling.
                        if (generatedVolumePerMaterialDict.MaxExcavatedMaterialCount > 1)
                        {
                            generatedVolumePerMaterialDict.GenerializedHaulingFactor = GetGeneralizedHaulingFactor();
                            bankFillExcessVolumesPerAOI = bankExcess / generatedVolumePerMaterialDict.GenerializedHaulingFactor;
                        }
                        else
                            bankFillExcessVolumesPerAOI = bankExcess / volumeMaterialForReplacement.Hauling;
                    }
                    else
                    {
                        bankFillExcessVolumesPerAOI = bankExcess;
                    }
                }
                else
                {
                    bankFillExcessVolumesPerAOI = bankExcess;
                }
            }
            else
            {
                // A deficit is divided by the topsoil removal material's hauling instead, e.g. -60
                // with hauling 1.2 gives -50, and stays unchanged without that material.
                if (applyMaterialHauling)
                {
                    if (topsoilMaterialForRemovalProcess != null)
                        bankFillExcessVolumesPerAOI = bankExcess / topsoilMaterialForRemovalProcess.Hauling;
                    else
                        bankFillExcessVolumesPerAOI = bankExcess;
                }
                else
                    bankFillExcessVolumesPerAOI = bankExcess;

            }

            generatedVolumePerMaterialDict.BankExcessSum += bankExcess;
            generatedVolumePerMaterialDict.LooseWasteSum += bankFillExcessVolumesPerAOI;

            // The per-AOI row is flagged only when the loose excess is positive and more than one
            // material was excavated.
            bool hasMaterials = false;
            if (bankFillExcessVolumesPerAOI > 0)
            {
                if (generatedVolumePerMaterialDict.MaxExcavatedMaterialCount > 1)
                    hasMaterials = true;
            }

            AddVolumesPerAOIRow(titleData, totalCutForAoi, totalCutByMaterial, totalFillByMaterial, aoi.FillVolume, bankExcess, bankFillExcessVolumesPerAOI, hasMaterials, elevationDifference);
            // UpdateHaulingWaste receives the converted excess, not the bank excess.
            UpdateHaulingWaste(titleData, bankFillExcessVolumesPerAOI, topsoilMaterialForRemovalProcess);

            #endregion

        }

        /// <summary>Function to extract Generalized Hauling Factor</summary>
        /// <returns>Generalized Hauling Factor</returns>
        private double GetGeneralizedHaulingFactor()
        {
            // Without a data set, or with no volume rows, 1.02 is returned.
            if (quantitiesDataSet == null)
                return 1.02;

            double currenEstimatedtVolumes = 1.02;
            double cutVolumes = 0;
            double hauling = 0;

            // The factor is summed bank fill contribution over summed loose haulage, e.g. 300 over
            // 250 gives 1.2. Per-material rows are summed instead of the volume rows whenever any
            // exist.
            if (quantitiesDataSet.Volumes.Count > 0)
            {
                // use the volumes summary per material when available, otherwise the volumes
                if (quantitiesDataSet.VolumesPerMaterial.Count > 0)
                {
                    foreach (var dataRow in quantitiesDataSet.VolumesPerMaterial)
                    {
                        cutVolumes += dataRow.BankFillContribution;
                        hauling += dataRow.LooseHaulage;
                    }
                }
                else
                {
                    foreach (var dataRow in quantitiesDataSet.Volumes)
                    {
                        cutVolumes += dataRow.BankFillContribution;
                        hauling += dataRow.LooseHaulage;
                    }
                }

                currenEstimatedtVolumes = cutVolumes / hauling;
            }

            // The result is rounded to three decimals before the caller divides bank excess by it.
            return System.Math.Round(currenEstimatedtVolumes, 3);
        }
        #endregion
    }
}
