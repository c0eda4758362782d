/*
 * Builds the rows of the individual site-region earthwork volumes and areas table from per-AOI
 * site improvement data, using a summary of areas and volumes to fill gaps. The main constructor
 * walks data.Sites in order while a cursor moves through summaryOfAreasAndVolumes.AreaAndVolumes.
 * Summary AOIs that have no site improvement data are emitted through AddAoiToVolumesAndAreas.
 * Each named site improvement yields region rows sorted by CompareSiteRegions, then material and
 * remaining-material rows, a subtotal, a shared blank separator row and, when the settings allow,
 * an AOI total row. Subtotals are added into Total, which is dropped when the settings report
 * overlapping AOIs.
 */
using System;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.Units;

namespace Takeoff.Reports
{
    public partial class EarthworkSummaryData
    {
        public partial class IndividualSiteRegionEarthworkVolumesAndAreasLine : MassEarthworkAreaAndVolume
        {
            /// <summary>
            /// AOI label shown on this row; stays null when the first constructor receives a null
            /// or empty aoi.
            /// </summary>
            private readonly string m_Aoi;
            public string Aoi { get { return m_Aoi; } }

            /// <summary>
            /// Passes the short length units to both the base class and Update, then records them,
            /// so a row built this way starts with no copied areas or volumes.
            /// </summary>
            public IndividualSiteRegionEarthworkVolumesAndAreasLine(string aoi, LinearType shortUnits)
                : base(shortUnits)
            {
                Update(shortUnits);
                ShortLengthUnitsToUse = shortUnits;
                if (!string.IsNullOrEmpty(aoi))
                    m_Aoi = aoi;
            }

            /// <summary>
            /// Copy constructor: the base copies the area and volume fields and only the AOI label
            /// is copied here.
            /// </summary>
            public IndividualSiteRegionEarthworkVolumesAndAreasLine(IndividualSiteRegionEarthworkVolumesAndAreasLine other)
                : base(other)
            {
                m_Aoi = other.Aoi;
            }

            /// <summary>
            /// Copies every area and volume field of one AoiSummary into a new row, then calls
            /// Update() once all fields are set. summaryDetails is dereferenced directly, so it
            /// must be non-null.
            /// </summary>
            public IndividualSiteRegionEarthworkVolumesAndAreasLine(string aoi, string site, AoiSummary summaryDetails, LinearType shortUnits)
                : base(shortUnits)
            {
                m_Aoi = aoi;
                m_BankFill = summaryDetails.m_BankFill;
                SiteImprovementName = site;
                m_ExportImport = summaryDetails.m_ExportImport;
                m_BankCut = summaryDetails.m_BankCut;
                m_AreaCut = summaryDetails.m_AreaCut;
                m_AreaFill = summaryDetails.m_AreaFill;
                // The summary keeps the on-grade area under the name m_AreaNeutral.
                m_AreaOnGrade = summaryDetails.m_AreaNeutral;
                m_AreaTotal = summaryDetails.m_AreaTotal;
                m_AdjustedVolume = summaryDetails.m_AdjustedVolume;
                ShortLengthUnitsToUse = shortUnits;
                Update();
            }

        }

        public partial class IndividualSiteRegionEarthworkVolumesAndAreas
        {
            /// <summary>
            /// The volumes-per-material object is passed by ref so AddAoiToVolumesAndAreas can
            /// create it the first time it is needed and hand it back to the caller. It stays null
            /// if no summary AOI lacks site data.
            /// </summary>
            public IndividualSiteRegionEarthworkVolumesAndAreas(EarthworkSummaryData.AllIndividualSiteRegionEarthworkVolumesAndAreas data, LinearType shortUnits, TakeoffReportSettings settings, EarthworkSummaryData.SummaryOfAreasAndVolumes summaryOfAreasAndVolumes, IQuantitiesDataSet qds, ref EarthworkSummaryData.VolumesPerMaterialShowingAdjustedVolumes volumesPerMaterialShowingAdjustedVolumes)
            {
                // One blank row object marked isEmpty serves as the separator after every subtotal
                // and total. The same instance is added many times, so any change to it shows at
                // every place it appears.
                EarthworkSummaryData.IndividualSiteRegionEarthworkVolumesAndAreasLine completeSummaryLineForAoi = null;
                surfacesUsed = string.Empty;
                volumesAndAreas = new List<EarthworkSummaryData.IndividualSiteRegionEarthworkVolumesAndAreasLine>();
                // tableHeaderData refers to the object held in the static m_DataSetTableHeader, so
                // the Title and SummaryTitle assignments below change that shared header.
                tableHeaderData = EarthworkSummaryData.m_DataSetTableHeader;
                TableHeaderData.Title = Strings.IndividualSiteRegionEarthworkVolumesAndAreas;
                TableHeaderData.SummaryTitle = string.Empty;
                completeSummaryLineForAoi = new EarthworkSummaryData.IndividualSiteRegionEarthworkVolumesAndAreasLine(ReportDataGenerator.c_emptyStr, shortUnits);
                completeSummaryLineForAoi.isEmpty = true;
                // Starts as a labelled row; subtotals and remaining-area rows are combined into it
                // with the row type's + operator.
                Total = new EarthworkSummaryData.IndividualSiteRegionEarthworkVolumesAndAreasLine(Strings.TakeoffReport_Total, shortUnits);
                // Cursor into AreaAndVolumes. It expects both lists in the same AOI order. For
                // example, with summary [A, B, C] and sites [A, C]: A matches at 0 and the cursor
                // becomes 1. For C, B is not a site, so it gets its own rows, then C matches at 2
                // and the cursor becomes 3.
                int aoiIndexUsedForSummary = 0;
                SurfacesUsed = data.SurfacesUsed;
                foreach (var Aoi in data.Sites)
                {
                    // Skips summary entries ahead of this AOI. Entries whose name appears nowhere
                    // in data.Sites get rows of their own. Entries named later in data.Sites are
                    // passed over without any rows.
                    while (aoiIndexUsedForSummary < summaryOfAreasAndVolumes.AreaAndVolumes.Count &&
                           summaryOfAreasAndVolumes.AreaAndVolumes[aoiIndexUsedForSummary].Name != Aoi.AOI)
                    {
                        if (!ContainsAoiNameInSelectedItemsSummaries(summaryOfAreasAndVolumes.AreaAndVolumes[aoiIndexUsedForSummary].Name, data))
                        {
                            //This Aoi is missing site improvement Information, just add the information
                            AddAoiToVolumesAndAreas(shortUnits, settings, summaryOfAreasAndVolumes, qds, ref volumesPerMaterialShowingAdjustedVolumes, completeSummaryLineForAoi, aoiIndexUsedForSummary);
                        }
                        ++aoiIndexUsedForSummary;
                    }              

                    // Steps past the matched entry. If no entry matched, the cursor ends at Count
                    // + 1, which is why the lookups below clamp it with Math.Min.
                    ++aoiIndexUsedForSummary;

                    // Collects this AOI's subtotals for the AOI total row.
                    IndividualSiteRegionEarthworkVolumesAndAreasLine summaryLineForAoi = new IndividualSiteRegionEarthworkVolumesAndAreasLine(ReportDataGenerator.c_emptyStr, shortUnits);
                    // The AOI label is used only until the first region row is added. It is then
                    // cleared and stays empty for the rest of this AOI's site improvements.
                    string aoi = Aoi.AOI;
                    foreach (EarthworkSummaryData.EarthworkVolumeAndAreaSite site in Aoi.SiteImprovements)
                    {
                        // Unnamed site improvements add no rows and nothing to any total.
                        if (string.IsNullOrEmpty(site.SiteImprovementName))
                            continue;

                        // A site improvement with a single region whose cut area is NaN has no
                        // computed values of its own. Its region total and the AOI summary line
                        // are filled from this AOI's summary entry.
                        if (site.SiteRegions.Count == 1)
                        {
                            EarthworkSummaryData.EarthworkVolumesAndAreasSiteRegion totalSiteRegion = site.SiteRegions[0];
                            if (double.IsNaN(totalSiteRegion.Total.m_AreaCut))
                            {
                                // Points at the entry just matched (cursor minus one). For
                                // example, with Count 3 and cursor 4 this gives Math.Min(3, 4) - 1
                                // = 2; with an empty summary it gives -1 and nothing is filled.
                                int lastIndex = Math.Min(summaryOfAreasAndVolumes.AreaAndVolumes.Count, aoiIndexUsedForSummary) - 1;
                                if (lastIndex > -1)
                                {
                                    // If the entry at that index is not this AOI, a linear search
                                    // finds the first entry with the same name. If none is found,
                                    // the check below fails and nothing is copied.
                                    if (summaryOfAreasAndVolumes.AreaAndVolumes[lastIndex].Name != Aoi.AOI)
                                    {
                                        for (int i = 0; i < summaryOfAreasAndVolumes.AreaAndVolumes.Count; ++i)
                                        {
                                            if (summaryOfAreasAndVolumes.AreaAndVolumes[i].Name == Aoi.AOI)
                                            {
                                                lastIndex = i;
                                                break;
                                            }    
                                        }
                                    }

                                    if (summaryOfAreasAndVolumes.AreaAndVolumes[lastIndex].Name == Aoi.AOI)
                                    {
                                        var selectedSiteImprovementSummaryAoi = summaryOfAreasAndVolumes.AreaAndVolumes[lastIndex];
                                        
                                        // The area fields go through Utilities.ReplaceValue into
                                        // the region total. The volume fields below are copied
                                        // only when the summary value is not NaN, and they go to
                                        // both the region total and the AOI summary line.
                                        Utilities.ReplaceValue(selectedSiteImprovementSummaryAoi.m_AreaTotal, ref totalSiteRegion.Total.m_AreaTotal);           
                                        Utilities.ReplaceValue(selectedSiteImprovementSummaryAoi.m_AreaCut, ref totalSiteRegion.Total.m_AreaCut);
                                        Utilities.ReplaceValue(selectedSiteImprovementSummaryAoi.m_AreaFill, ref totalSiteRegion.Total.m_AreaFill);
                                        Utilities.ReplaceValue(selectedSiteImprovementSummaryAoi.m_AreaNeutral, ref totalSiteRegion.Total.m_AreaOnGrade);

                                        if (!double.IsNaN(selectedSiteImprovementSummaryAoi.m_BankCut))
                                        {
                                            summaryLineForAoi.m_BankCut = selectedSiteImprovementSummaryAoi.m_BankCut;
                                            totalSiteRegion.Total.m_BankCut = selectedSiteImprovementSummaryAoi.m_BankCut;
                                        }
                                        if (!double.IsNaN(selectedSiteImprovementSummaryAoi.m_BankFill))
                                        {
                                            summaryLineForAoi.m_BankFill = selectedSiteImprovementSummaryAoi.m_BankFill;
                                            totalSiteRegion.Total.m_BankFill = selectedSiteImprovementSummaryAoi.m_BankFill;
                                        }
                                        if (!double.IsNaN(selectedSiteImprovementSummaryAoi.m_AdjustedVolume))
                                        {
                                            summaryLineForAoi.m_AdjustedVolume = selectedSiteImprovementSummaryAoi.m_AdjustedVolume;
                                            totalSiteRegion.Total.m_AdjustedVolume = selectedSiteImprovementSummaryAoi.m_AdjustedVolume;
                                        }
                                        if (!double.IsNaN(selectedSiteImprovementSummaryAoi.m_ExportImport))
                                        {
                                            summaryLineForAoi.m_ExportImport = selectedSiteImprovementSummaryAoi.m_ExportImport;
                                            totalSiteRegion.Total.m_ExportImport = selectedSiteImprovementSummaryAoi.m_ExportImport;
                                        }

                                        // Both rows are refreshed with Update after their fields
                                        // change.
                                        summaryLineForAoi.Update(shortUnits);
                                        totalSiteRegion.Total.Update(shortUnits);
                                    }
                                }
                            }
                        }

                        // Sorts a copy, so site.SiteRegions keeps its order for the bank fill sum
                        // further down.
                        List<EarthworkSummaryData.EarthworkVolumesAndAreasSiteRegion> sites = new List<EarthworkSummaryData.EarthworkVolumesAndAreasSiteRegion>(site.SiteRegions);
                        sites.Sort(CompareSiteRegions);
                        foreach (var siteImprovement in sites)
                        {
                            // Region row taking its values from the region's Total. Only the first
                            // row of an AOI carries the AOI label.
                            var siteImprovementLine = new EarthworkSummaryData.IndividualSiteRegionEarthworkVolumesAndAreasLine(
                                aoi, siteImprovement.RegionName, siteImprovement.Total, shortUnits);
                            VolumesAndAreas.Add(siteImprovementLine);
                            // Each region row is passed to Verify right after it is added to the
                            // table.
                            Verify(siteImprovementLine);

                            aoi = ReportDataGenerator.c_emptyStr;
                            // Add site regions materials.
                            if (siteImprovement.Materials.Count > 0)
                            {
                                // Material rows follow their region. The object initializer runs
                                // after the constructor, so m_BankFill is forced to 0 on every
                                // material row whatever value was copied.
                                foreach (var siteImprovementMaterial in siteImprovement.Materials)
                                {
                                    // Unnamed materials are skipped.
                                    if (string.IsNullOrEmpty(siteImprovementMaterial.SiteImprovementName))
                                        continue;

                                    EarthworkSummaryData.IndividualSiteRegionEarthworkVolumesAndAreasLine materialLine =
                                        new EarthworkSummaryData.IndividualSiteRegionEarthworkVolumesAndAreasLine(aoi, siteImprovementMaterial.SiteImprovementName, siteImprovementMaterial, shortUnits)
                                    {
                                        isMaterial = true,
                                        MaterialName = siteImprovementMaterial.SiteImprovementName
                                        , m_BankFill = 0.0
                                    };
                                    Verify(materialLine);
                                    VolumesAndAreas.Add(materialLine);
                                }
                            }

                            // Add site regions remaining materials.
                            if (siteImprovement.RemainingMaterials.Count > 0)
                            {
                                // Heading row with no values for the remaining materials. The cast
                                // picks the constructor overload taking a
                                // MassEarthworkAreaAndVolume, so the null argument is not
                                // ambiguous.
                                var remainingMaterialsLine = new EarthworkSummaryData.IndividualSiteRegionEarthworkVolumesAndAreasLine(aoi, Strings.TakeoffReport_RemainingMaterial, (EarthworkSummaryData.MassEarthworkAreaAndVolume)null, shortUnits);

                                remainingMaterialsLine.isMaterial = true;
                                VolumesAndAreas.Add(remainingMaterialsLine);
                                foreach (var siteImprovementMaterial in siteImprovement.RemainingMaterials)
                                {
                                    if (string.IsNullOrEmpty(siteImprovementMaterial.SiteImprovementName))
                                        continue;

                                    EarthworkSummaryData.IndividualSiteRegionEarthworkVolumesAndAreasLine materialLine =
                                        new EarthworkSummaryData.IndividualSiteRegionEarthworkVolumesAndAreasLine(aoi, string.Format(Strings.TakeoffReport_EarthworkVolumesAndAreas_MaterialFmt, siteImprovementMaterial.SiteImprovementName), siteImprovementMaterial, shortUnits)
                                        {
                                            isMaterial = true,
                                            isRemainingMaterial = true,
                                            MaterialName = siteImprovementMaterial.SiteImprovementName
                                        };
                                    // Remaining-material rows are marked both as material and as
                                    // remaining material, and their title comes from the material
                                    // format string.
                                    VolumesAndAreas.Add(materialLine);
                                    // With IncludeSubtotalsOnTitleLine, each remaining material is
                                    // also added into the region row. That row is already in the
                                    // table as the same object, so the table shows the combined
                                    // values.
                                    if (settings.CustomTakeoffReportViewModel.IncludeSubtotalsOnTitleLine)
                                        siteImprovementLine.Add(materialLine);
                                }
                            }
                        }

                        // Subtotal title built from the site improvement's name.
                        string subTotalTitle = string.Format(string.Format(Strings.TakeoffReport_EarthworkVolumesAndAreas_SubtotalFmt, 
                                    string.Format(Strings.TakeoffReport_SubTotalFormat, site.SiteImprovementName))); 
                        var siteImprovementSubtotalLine = new EarthworkSummaryData.IndividualSiteRegionEarthworkVolumesAndAreasLine(
                            aoi, subTotalTitle, site.Total, shortUnits);
                        // Bank fill on the subtotal is recomputed as the sum of the non-NaN region
                        // bank fills, replacing the value copied from site.Total. For example,
                        // regions with 10, NaN and 5 give 15.
                        siteImprovementSubtotalLine.m_BankFill = 0; //initialize BankFill to zero
                        foreach (var siteImprovement in site.SiteRegions)
                        {
                            //sum the BankFill to populate the BankFill value for the subtotal line
                            if (!double.IsNaN(siteImprovement.Total.m_BankFill))
                            {
                                siteImprovementSubtotalLine.m_BankFill = siteImprovementSubtotalLine.m_BankFill + siteImprovement.Total.m_BankFill;
                            }
                        }
                        // The subtotal row is flagged as a subtotal and then followed by the
                        // shared separator row.
                        siteImprovementSubtotalLine.isSubTotal = true;
                        VolumesAndAreas.Add(siteImprovementSubtotalLine);

                        VolumesAndAreas.Add(completeSummaryLineForAoi);

                        // Subtotals are accumulated only when the settings do not report
                        // overlapping AOIs. A null settings object or view model counts as not
                        // overlapping here.
                        if (settings?.CustomTakeoffReportViewModel == null ||
                            !settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
                        {
                            summaryLineForAoi += siteImprovementSubtotalLine;
                            Total += siteImprovementSubtotalLine;
                        }
                    }

                    // If the summary line for this aoi is blank, fill it from the matching entry of the summary of areas and volumes.
                    if (double.IsNaN(summaryLineForAoi.m_AreaTotal))
                    {
                        // Same lookup as for single-region site improvements: the entry just
                        // matched, falling back to a name search. It applies only when no subtotal
                        // gave the AOI line a total area.
                        int lastIndex = Math.Min(summaryOfAreasAndVolumes.AreaAndVolumes.Count, aoiIndexUsedForSummary) - 1;
                        if (lastIndex > -1)
                        {
                            if (summaryOfAreasAndVolumes.AreaAndVolumes[lastIndex].Name != Aoi.AOI)
                            {
                                for (int i = 0; i < summaryOfAreasAndVolumes.AreaAndVolumes.Count; ++i)
                                {
                                    if (summaryOfAreasAndVolumes.AreaAndVolumes[i].Name == Aoi.AOI)
                                    {
                                        lastIndex = i;
                                        break;
                                    }
                                }
                            }

                            // Areas are passed through Utilities.ReplaceValue; volumes are copied
                            // only when they are not NaN, so existing values survive missing ones.
                            if (summaryOfAreasAndVolumes.AreaAndVolumes[lastIndex].Name == Aoi.AOI)
                            {
                                EarthworkSummaryData.AoiSummary assignSummaryValueToUse = summaryOfAreasAndVolumes.AreaAndVolumes[lastIndex];
                                Utilities.ReplaceValue(assignSummaryValueToUse.m_AreaTotal, ref summaryLineForAoi.m_AreaTotal);
                                Utilities.ReplaceValue(assignSummaryValueToUse.m_AreaCut, ref summaryLineForAoi.m_AreaCut);
                                Utilities.ReplaceValue(assignSummaryValueToUse.m_AreaFill, ref summaryLineForAoi.m_AreaFill);
                                Utilities.ReplaceValue(assignSummaryValueToUse.m_AreaNeutral, ref summaryLineForAoi.m_AreaOnGrade);

                                if (!double.IsNaN(assignSummaryValueToUse.m_BankCut))
                                    summaryLineForAoi.m_BankCut = assignSummaryValueToUse.m_BankCut;
                                if (!double.IsNaN(assignSummaryValueToUse.m_AdjustedVolume))
                                    summaryLineForAoi.m_AdjustedVolume = assignSummaryValueToUse.m_AdjustedVolume;
                                if (!double.IsNaN(assignSummaryValueToUse.m_BankFill))
                                    summaryLineForAoi.m_BankFill = assignSummaryValueToUse.m_BankFill;
                                if (!double.IsNaN(assignSummaryValueToUse.m_ExportImport))
                                    summaryLineForAoi.m_ExportImport = assignSummaryValueToUse.m_ExportImport;
                            }
                        }
                    }

                    // An AOI total row is added only when there is more than one site, or any site
                    // when IncludeRemainingAOI is set. For example, one site with
                    // IncludeRemainingAOI false gives 1 > 1, so no total row. Here settings and
                    // its view model are dereferenced directly and must be non-null.
                    if (data.Sites.Count > ((settings.IncludeRemainingAOI) ? 0 : 1))
                    {
                        if (!settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
                        {
                            // Update runs before the row is added. isTotal is set afterwards,
                            // which still applies because the table holds the same object.
                            summaryLineForAoi.Update(shortUnits);
                            summaryLineForAoi.SiteImprovementName = Strings.EarthworkSummary_VolumesAndAreas_Total;
                            VolumesAndAreas.Add(summaryLineForAoi);
                            summaryLineForAoi.isTotal = true;
                            VolumesAndAreas.Add(completeSummaryLineForAoi);
                        }
                    }
                }

                // Handles summary entries after the last matched one, emitting rows for those not
                // named in data.Sites. When the cursor already passed Count, the loop does
                // nothing.
                for (; aoiIndexUsedForSummary < summaryOfAreasAndVolumes.AreaAndVolumes.Count; ++aoiIndexUsedForSummary)
                {
                    if (!ContainsAoiNameInSelectedItemsSummaries(summaryOfAreasAndVolumes.AreaAndVolumes[aoiIndexUsedForSummary].Name, data))
                    {
                        //This Aoi is missing site improvement Information, just add the information
                        AddAoiToVolumesAndAreas(shortUnits, settings, summaryOfAreasAndVolumes, qds, ref volumesPerMaterialShowingAdjustedVolumes, completeSummaryLineForAoi, aoiIndexUsedForSummary);
                    }
                }

                // With overlapping AOIs there is no grand total, and Total becomes null, so
                // consumers must handle a null Total.
                if (settings?.CustomTakeoffReportViewModel != null &&
                    settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
                {
                    Total = null;
                }
                else
                {
                    Total.Update(shortUnits);
                }

                // Passes whether any row, separators included, was added to the table.
                this.TableHeaderData.SetTableEmptyState(this.VolumesAndAreas.Count > 0);
            }

            /// <summary>
            /// Linear scan using ordinal, case-sensitive string equality. aoiName must be non-null
            /// because Equals is called on it.
            /// </summary>
            private bool ContainsAoiNameInSelectedItemsSummaries(string aoiName, EarthworkSummaryData.AllIndividualSiteRegionEarthworkVolumesAndAreas selectedItemsAndAreaDataSummaries)
            {
                foreach (var data in selectedItemsAndAreaDataSummaries.Sites)
                {
                    if (aoiName.Equals(data.AOI))
                        return true;
                }
                return false;
            }

            /// <summary>
            /// Orders regions by their own CompareTo first, then breaks ties by comparing their
            /// totals field by field.
            /// </summary>
            public int CompareSiteRegions(EarthworkSummaryData.EarthworkVolumesAndAreasSiteRegion left, EarthworkSummaryData.EarthworkVolumesAndAreasSiteRegion right)
            {
                int compareResult = left.CompareTo(right);
                if (compareResult != 0)
                    return compareResult;

                return CompareMaterials(left.Total, right.Total);
            }

            /// <summary>
            /// Compares names with string.Compare, then each numeric field in turn. Two values
            /// within Utilities.c_floatPrecision of each other count as equal, and the comparison
            /// moves to the next field. Any comparison involving NaN is false, so a NaN field also
            /// counts as equal and falls through. The last tie-breaker is the VolumePerOneTenth
            /// text.
            /// </summary>
            public int CompareMaterials(EarthworkSummaryData.MassEarthworkAreaAndVolume left, EarthworkSummaryData.MassEarthworkAreaAndVolume right)
            {
                if (left.SiteImprovementName != right.SiteImprovementName)
                    return string.Compare(left.SiteImprovementName, right.SiteImprovementName);

                if (left.MaterialName != right.MaterialName)
                    return string.Compare(left.MaterialName, right.MaterialName);

                if (left.m_AreaTotal < right.m_AreaTotal - Utilities.c_floatPrecision)
                    return -1;
                else if (left.m_AreaTotal > right.m_AreaTotal + Utilities.c_floatPrecision)
                    return 1;

                if (left.m_AreaCut < right.m_AreaCut - Utilities.c_floatPrecision)
                    return -1;
                else if (left.m_AreaCut > right.m_AreaCut + Utilities.c_floatPrecision)
                    return 1;

                if (left.m_AreaFill < right.m_AreaFill - Utilities.c_floatPrecision)
                    return -1;
                else if (left.m_AreaFill > right.m_AreaFill + Utilities.c_floatPrecision)
                    return 1;

                if (left.m_AreaOnGrade < right.m_AreaOnGrade - Utilities.c_floatPrecision)
                    return -1;
                else if (left.m_AreaOnGrade > right.m_AreaOnGrade + Utilities.c_floatPrecision)
                    return 1;

                if (left.m_BankCut < right.m_BankCut - Utilities.c_floatPrecision)
                    return -1;
                else if (left.m_BankCut > right.m_BankCut + Utilities.c_floatPrecision)
                    return 1;

                if (left.m_BankFill < right.m_BankFill - Utilities.c_floatPrecision)
                    return -1;
                else if (left.m_BankFill > right.m_BankFill + Utilities.c_floatPrecision)
                    return 1;

                if (left.m_ExportImport < right.m_ExportImport - Utilities.c_floatPrecision)
                    return -1;
                else if (left.m_ExportImport > right.m_ExportImport + Utilities.c_floatPrecision)
                    return 1;

                return string.Compare(left.VolumePerOneTenth, right.VolumePerOneTenth);
            }

            /// <summary>
            /// Emits rows for one summary AOI that has no site improvement data. It adds a
            /// remaining-area row built from the summary entry at the given index and combines that
            /// row into Total, even when Total is later dropped for overlapping AOIs. A
            /// remaining-material heading is added when per-material volumes exist for the AOI,
            /// then a separator, and an AOI total row when a heading was added.
            /// </summary>
            private void AddAoiToVolumesAndAreas(LinearType shortUnits,
                TakeoffReportSettings settings,
                EarthworkSummaryData.SummaryOfAreasAndVolumes summaryOfAreasAndVolumes,
                IQuantitiesDataSet qds,
                ref EarthworkSummaryData.VolumesPerMaterialShowingAdjustedVolumes volumesPerMaterialShowingAdjustedVolumes,
                EarthworkSummaryData.IndividualSiteRegionEarthworkVolumesAndAreasLine completeSummaryLineForAoi,
                int aoiIndexUsedForSummary)
            {
                // Set only when a remaining-material heading is added; it decides whether an AOI
                // total row follows.
                bool totalSiteImprovementAddedForAoi = false;
                string aoiName = summaryOfAreasAndVolumes.AreaAndVolumes[aoiIndexUsedForSummary].Name;
                string synthesizedSiteImprovementName = ReportDataGenerator.RemainingAreaAoiString;
                // The row title is the remaining-area name, and the values are copied from the
                // summary entry.
                var areaAndVolumesByMaterial = new IndividualSiteRegionEarthworkVolumesAndAreasLine(aoiName, synthesizedSiteImprovementName, summaryOfAreasAndVolumes.AreaAndVolumes[aoiIndexUsedForSummary], shortUnits);
                areaAndVolumesByMaterial.Update(shortUnits);
                VolumesAndAreas.Add(areaAndVolumesByMaterial);
                Total += areaAndVolumesByMaterial;

                // Created only while the ref value is null, so a result from an earlier call is
                // reused. If Create returns null, the material rows are skipped and creation is
                // tried again on the next call.
                volumesPerMaterialShowingAdjustedVolumes = volumesPerMaterialShowingAdjustedVolumes ?? EarthworkSummaryData.VolumesPerMaterialShowingAdjustedVolumes.Create(qds, settings);
                if (volumesPerMaterialShowingAdjustedVolumes != null)
                {
                    // Only the first MaterialsPerAOI entry whose name matches is used. If its
                    // material list is empty, the loop stops without adding a heading.
                    foreach (var materialsForAoi in volumesPerMaterialShowingAdjustedVolumes.MaterialsPerAOI)
                    {
                        if (!materialsForAoi.AoiName.Equals(aoiName))
                            continue;
                        if (materialsForAoi.Materials.Count <= 0)
                            break;

                        // A remaining-material heading row follows the remaining-area row.
                        totalSiteImprovementAddedForAoi = true;
                        var remainingMaterialLine = new IndividualSiteRegionEarthworkVolumesAndAreasLine(aoiName, shortUnits);
                        remainingMaterialLine.SiteImprovementName = Strings.TakeoffReport_RemainingMaterial;
                        VolumesAndAreas.Add(remainingMaterialLine);
                        foreach (var materialVolumeAreasValue in materialsForAoi.Materials)
                        {
                            // Each material's values come from its available bank cut and
                            // compacted fill supplied.
                            remainingMaterialLine = new IndividualSiteRegionEarthworkVolumesAndAreasLine(aoiName, shortUnits)
                            {
                                SiteImprovementName = materialVolumeAreasValue.MaterialName,
                                m_BankCut = materialVolumeAreasValue.m_AvailableBankCut,
                                m_AdjustedVolume = materialVolumeAreasValue.m_CompactedFillSupplied
                            };
                            remainingMaterialLine.Update(shortUnits);
                        }
                        break;
                    }
                }
                // A separator always follows this AOI's rows.
                VolumesAndAreas.Add(completeSummaryLineForAoi);

                // settings and its view model must be non-null when a heading was added. The total
                // row is skipped when AOIs overlap.
                if (totalSiteImprovementAddedForAoi && !settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
                {
                    // The total row takes its values from the same summary entry as the
                    // remaining-area row and is followed by another separator.
                    var aoiSummaryLine = new IndividualSiteRegionEarthworkVolumesAndAreasLine(aoiName,
                                                                                               Strings.EarthworkSummary_VolumesAndAreas_Total,
                                                                                               summaryOfAreasAndVolumes.AreaAndVolumes[aoiIndexUsedForSummary],
                                                                                               shortUnits);
                    aoiSummaryLine.Update(shortUnits);
                    aoiSummaryLine.isTotal = true;
                    VolumesAndAreas.Add(aoiSummaryLine);
                    VolumesAndAreas.Add(completeSummaryLineForAoi);
                }
            }
        }
    }
}
