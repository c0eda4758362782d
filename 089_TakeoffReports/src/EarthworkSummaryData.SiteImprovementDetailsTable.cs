/*
 * Builds the data behind the earthwork takeoff report tables: per-material volume lines with a
 * summed total line, and the site improvement detail tables. The SiteImprovementDetails
 * constructor turns design count, length, cross-sectional and area quantity rows into lines, each
 * linked to the line made before it. ComputeSiteImprovementForAoi groups those lines into
 * top-level lines with children and fills the dictionaries of actual site improvements and
 * subgrade lines. The sorted lines are then flattened into Details, with subtotals, AOI totals,
 * separators and supplemental volume lines interleaved, while the grand Total accumulates. A
 * second list is grouped by site improvement or subgrade, DetailsByAoi splits the top-level lines
 * by AOI, and the table header is finally marked empty or populated.
 */
#region
using System;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.ViewModel;

using Brimeto.Vce.Core.Components;
#endregion

// ReSharper disable once CheckNamespace
namespace Takeoff.Reports
{
    #region
    #endregion

    /// <summary>
    ///     Summary data for the earthwork reports
    /// </summary>
    public partial class EarthworkSummaryData
    {
        #region Embedded type: VolumeByMaterial

        private partial class VolumeByMaterial : IComparable<VolumeByMaterial>
        {
            #region Constructors: public
            /// <summary>
            /// Starts every raw sum at zero so Totals can add into it; the formatted string
            /// properties stay unset until Totals fills them.
            /// </summary>
            public VolumeByMaterial()
            {
                availableCut = 0.0;
                suppliedCompactedFill = 0.0;
                looseHaulage = 0.0;
            }
            /// <summary>
            /// Keeps the raw doubles from the row for later summing, and the formatted strings for
            /// display.
            /// </summary>
            public VolumeByMaterial(QuantitiesDataSet.VolumesPerMaterialRow row)
            {
                availableCut = row.BankCut;
                suppliedCompactedFill = row.BankFillContribution;
                looseHaulage = row.LooseHaulage;
                MaterialName = row.Material;
                // The formatted values are derived from the raw fields, so the raw fields must be
                // set first.
                AvailableCut = EarthworkSummaryData.Volume(availableCut);
                LooseHaulage = EarthworkSummaryData.Volume(looseHaulage);
                SuppliedCompactedFill = EarthworkSummaryData.Volume(suppliedCompactedFill);
            }
            #endregion

            #region Methods
            /// <summary>
            /// Sums the raw doubles rather than the formatted strings, then formats the sums once
            /// at the end. For two lines with cut 10 and 5, availableCut becomes 15 before it is
            /// formatted. An empty list gives a total line of formatted zeros.
            /// </summary>
            public static EarthworkSummaryData.VolumeByMaterial Totals(IList<EarthworkSummaryData.VolumeByMaterial> summaryLines)
            {
                var es = new EarthworkSummaryData.VolumeByMaterial();
                using (IEnumerator<EarthworkSummaryData.VolumeByMaterial> enumerator = summaryLines.GetEnumerator())
                {
                    EarthworkSummaryData.VolumeByMaterial line;
                    while (enumerator.MoveNext())
                    {
                        line = enumerator.Current;
                        es.looseHaulage += line.looseHaulage;
                        es.availableCut += line.availableCut;
                        es.suppliedCompactedFill += line.suppliedCompactedFill;
                    }
                }
                // The total line carries the localized total label in place of a material name.
                es.MaterialName = Strings.TakeoffReport_Total;
                es.AvailableCut = EarthworkSummaryData.Volume(es.availableCut);
                es.SuppliedCompactedFill = EarthworkSummaryData.Volume(es.suppliedCompactedFill);
                es.LooseHaulage = EarthworkSummaryData.Volume(es.looseHaulage);
                return es;
            }
            #endregion
        }
        #endregion
        #region Embedded type: SiteImprovementDetails
        /// <summary>
        ///     Class containing site improvement information.
        /// </summary>
        public partial class SiteImprovementDetails
        {
            #region Fields
            private List<EarthworkSummaryData.SiteImprovementDetailsForAOI> detailsByAoi;
            private List<SiteImprovementDetailsLine> details;
            private List<SiteImprovementDetailsLine> detailsBySiteImprovementOrSubgrade;
            /// <summary>
            /// Holds the grand total. It is built only from site improvement subtotals and is left
            /// null when the data is empty or the AOIs overlap.
            /// </summary>
            private SiteImprovementDetailsLine total;
            /// <summary>
            /// Set from the header that EarthworkSummaryData exposes; the titles and the empty
            /// state are written through this field.
            /// </summary>
            private EarthworkSummaryData.TableHeader tableHeaderData;
            private string note;
            #endregion
            #region Properties: public
            /// <summary>
            ///     Gets or sets the details by aoi.
            /// </summary>
            public List<EarthworkSummaryData.SiteImprovementDetailsForAOI> DetailsByAoi
            {
                get { return detailsByAoi; }
                set { detailsByAoi = value; }
            }
            /// <summary>
            ///     Gets the details.
            /// </summary>
            public List<SiteImprovementDetailsLine> Details
            {
                get { return details; }
                private set { details = value; }
            }
            /// <summary>
            ///     Gets the details by site improvement or subgrade.
            /// </summary>
            public List<SiteImprovementDetailsLine> DetailsBySiteImprovementOrSubgrade
            {
                get { return detailsBySiteImprovementOrSubgrade; }
                private set { detailsBySiteImprovementOrSubgrade = value; }
            }
            /// <summary>
            ///     Gets the total.
            /// </summary>
            public SiteImprovementDetailsLine Total
            {
                get { return total; }
                private set { total = value; }
            }
            /// <summary>
            ///     Gets or sets the table header data.
            /// </summary>
            public EarthworkSummaryData.TableHeader TableHeaderData
            {
                get { return tableHeaderData; }
                set { tableHeaderData = value; }
            }

            /// <summary>
            ///     Gets or sets the note field.
            /// </summary>
            public string Note
            {
                get { return note; }
                set { note = value; }
            }

            #endregion
            #region Constructors: public
            /// <summary>
            ///     Initializes a new instance of the <see cref="SiteImprovementDetails" /> class.
            /// </summary>
            /// <param name="project">The project.</param>
            /// <param name="data">The data.</param>
            /// <param name="shortUnits">Length.</param>
            /// <param name="settings">Takeoff Report Setings.</param>
            public SiteImprovementDetails(Project project, IQuantitiesDataSet data, LinearType shortUnits,
                TakeoffReportSettings settings, bool reportSiteImprovementName)
            {
                // Each list is created before the empty-data check, so the public lists are empty
                // rather than null when the constructor returns early.
                detailsByAoi = new List<EarthworkSummaryData.SiteImprovementDetailsForAOI>();
                details = new List<SiteImprovementDetailsLine>();
                detailsBySiteImprovementOrSubgrade = new List<SiteImprovementDetailsLine>();
                tableHeaderData = EarthworkSummaryData.m_DataSetTableHeader;
                // The remaining-area note is added only when AOIs are defined and either setting
                // asks to include the remaining area.
                if ((settings.AreasOfInterest.Count > 0) &&
                    (settings.IncludeRemainingAOI || settings.CustomTakeoffReportViewModel.IncludeRemainingCheck))
                {
                    Note = Strings.SiteImprovementDetails_RemainingAreaNote;
                }
                TableHeaderData.Title = Strings.TakeoffReport_SiteImprovementDetails;
                TableHeaderData.SummaryTitle = Strings.TakeoffReport_SiteImprovementDetailsSummaryTitle;
                // Empty the table if the underlying data table is empty
                if ((data.DesignCountQuantities.Count + data.DesignAreaQuantities.Count +
                     data.DesignLengthQuantities.Count + data.DesignLengthWithCrossSectionalAreaQuantities.Count) <= 0)
                {
                    // With no quantity rows, the table is marked empty and Total stays null.
                    TableHeaderData.SetTableEmptyState(false);
                    return;
                }
                // The grand total starts as an empty labelled line, and subtotals are added into
                // it in the passes below.
                Total = new SiteImprovementDetailsLine(Strings.TakeoffReport_TotalVolumes, shortUnits);
                Dictionary<string, SiteImprovementDetailsLine> linesByKey =
                    new Dictionary<string, SiteImprovementDetailsLine>();
                SiteImprovementDetailsLine lastSiteImprovementDetailsLine = null;
                // A single separator instance is inserted several times. The supplemental pass
                // later finds it by comparing with == against the line just before an AOI total.
                SiteImprovementDetailsLine separatorLine =
                    new SiteImprovementDetailsLine("\u2014", shortUnits)
                        {
                            DisplayType = SiteImprovementOrSubgradeType.ActualDisplay
                        };
                // Filled by ComputeSiteImprovementForAoi with the lines that head a group. Their
                // Children are emitted right after them in Details.
                List<SiteImprovementDetailsLine> topLevelLines = new List<SiteImprovementDetailsLine>();
                // Keyed by a display-name key (see GetDisplayNameKey), each inner dictionary holds
                // the subgrade lines that are listed under that site improvement in the
                // by-site-improvement table.
                Dictionary<string, Dictionary<string, SiteImprovementDetailsLine>>
                    displayNameToSiteImprovementOrSubgradeNameFriendlySubgradeLinesDictionary =
                        new Dictionary<string, Dictionary<string, SiteImprovementDetailsLine>>();
                Dictionary<string, SiteImprovementDetailsLine> actualSiteImprovementsDictionary =
                    new Dictionary<string, SiteImprovementDetailsLine>();
                // Passed by ref so that ComputeSiteImprovementForAoi can swap in the subgrade
                // dictionary of the group it is currently filling across calls.
                Dictionary<string, SiteImprovementDetailsLine> currentSubgradeLines = null;
                // Each new line receives the previous line, so the row order across the four
                // tables matters: count rows, then length, then cross-sectional, then area.
                foreach (QuantitiesDataSet.DesignCountQuantitiesRow row in data.DesignCountQuantities)
                {
                    SiteImprovementDetailsLine countLine =
                        new SiteImprovementDetailsLine(row, lastSiteImprovementDetailsLine);
                    // The returned line becomes the predecessor for the next row in every loop
                    // that follows.
                    lastSiteImprovementDetailsLine = ComputeSiteImprovementForAoi(linesByKey, topLevelLines,
                        displayNameToSiteImprovementOrSubgradeNameFriendlySubgradeLinesDictionary,
                        actualSiteImprovementsDictionary, ref currentSubgradeLines, countLine,
                        reportSiteImprovementName);
                    // A line with no parent needs no change to a parent.
                    if (lastSiteImprovementDetailsLine.Parent == null)
                    {
                        continue;
                    }

                    // For count and length rows, the parent's own length is cleared and shown as a
                    // dash. This keeps the parent from showing a length that its children already
                    // carry. The cross-section and area loops do not do this.
                    lastSiteImprovementDetailsLine.Parent.m_Length = 0.0;
                    lastSiteImprovementDetailsLine.Parent.Length = "\u2014";
                }
                foreach (QuantitiesDataSet.DesignLengthQuantitiesRow designLengthQuantitiesRow in
                    data.DesignLengthQuantities)
                {
                    SiteImprovementDetailsLine lengthLine = new SiteImprovementDetailsLine(project,
                        designLengthQuantitiesRow, shortUnits, lastSiteImprovementDetailsLine);
                    lastSiteImprovementDetailsLine = ComputeSiteImprovementForAoi(linesByKey, topLevelLines,
                        displayNameToSiteImprovementOrSubgradeNameFriendlySubgradeLinesDictionary,
                        actualSiteImprovementsDictionary, ref currentSubgradeLines, lengthLine,
                        reportSiteImprovementName);
                    if (lastSiteImprovementDetailsLine.Parent == null)
                    {
                        continue;
                    }
                    lastSiteImprovementDetailsLine.Parent.m_Length = 0.0;
                    lastSiteImprovementDetailsLine.Parent.Length = "\u2014";
                }
                foreach (QuantitiesDataSet.DesignLengthWithCrossSectionalAreaQuantitiesRow
                    designLengthWithCrossSectionalAreaQuantitiesRow in
                    data.DesignLengthWithCrossSectionalAreaQuantities)
                {
                    SiteImprovementDetailsLine crossSectionLine = new SiteImprovementDetailsLine(project,
                        designLengthWithCrossSectionalAreaQuantitiesRow, shortUnits, lastSiteImprovementDetailsLine);
                    lastSiteImprovementDetailsLine = ComputeSiteImprovementForAoi(linesByKey, topLevelLines,
                        displayNameToSiteImprovementOrSubgradeNameFriendlySubgradeLinesDictionary,
                        actualSiteImprovementsDictionary, ref currentSubgradeLines, crossSectionLine,
                        reportSiteImprovementName);
                }
                foreach (QuantitiesDataSet.DesignAreaQuantitiesRow designAreaQuantitiesRow in data.DesignAreaQuantities)
                {
                    SiteImprovementDetailsLine areaLine = new SiteImprovementDetailsLine(project,
                        designAreaQuantitiesRow, shortUnits, lastSiteImprovementDetailsLine);
                    lastSiteImprovementDetailsLine = ComputeSiteImprovementForAoi(linesByKey, topLevelLines,
                        displayNameToSiteImprovementOrSubgradeNameFriendlySubgradeLinesDictionary,
                        actualSiteImprovementsDictionary, ref currentSubgradeLines, areaLine,
                        reportSiteImprovementName);
                }
                // Sorting uses the lines' own comparison. Children are sorted inside each parent,
                // so every parent still comes directly before its children.
                topLevelLines.Sort();
                Details.Clear();
                foreach (SiteImprovementDetailsLine topLevelLine in topLevelLines)
                {
                    topLevelLine.Children.Sort();
                    Details.Add(topLevelLine);
                    Details.AddRange(topLevelLine.Children);
                }
                SiteImprovementDetailsLine siteImprovementSubtotal = null;
                SiteImprovementDetailsLine aoiSubtotal = null;
                string si = string.Empty;
                string aoi = string.Empty;
                // Walks the flattened list and inserts subtotal rows before the first line of each
                // new group. Each Insert(i++, …) puts the row at i and moves i forward, so after
                // the inserts i points back at the current line. For lines A and B in site
                // improvement X and C in Y, all in one AOI, reaching C inserts the subtotal A+B
                // and a separator before C.
                for (int i = 0; i < Details.Count; i++)
                {
                    SiteImprovementDetailsLine line = Details[i];
                    // A line continues the current subtotal only when both its site improvement
                    // and its AOI match the previous group. A change in either one closes the
                    // subtotal.
                    if ((si == line.SiteImprovement) && (aoi == line.Aoi))
                    {
                        siteImprovementSubtotal += line;
                    }
                    else
                    {
                        // The first line finds no subtotal yet, so nothing is flushed. Each closed
                        // subtotal is added to Total here, which makes Total the sum of the site
                        // improvement subtotals.
                        if (siteImprovementSubtotal != null)
                        {
                            Total += siteImprovementSubtotal;
                            siteImprovementSubtotal.SiteImprovementOrSubgradeName =
                                $"{"\u2014"} {Strings.TakeoffReport_SubTotal}";
                            siteImprovementSubtotal.SortingIndex = -2;
                            siteImprovementSubtotal.SiteImprovementOrSubgrade = "\u2014";
                            siteImprovementSubtotal.Aoi = "\u2014";
                            Details.Insert(i++, siteImprovementSubtotal.Update(shortUnits));
                            Details.Insert(i++, separatorLine);
                        }
                        // The new subtotal is a copy of the current line, so that line is already
                        // counted and is not added again.
                        si = line.SiteImprovement;
                        siteImprovementSubtotal = new SiteImprovementDetailsLine(line)
                            {DisplayType = SiteImprovementOrSubgradeType.SiteImprovementTotal};
                    }
                    // A site improvement change inside the same AOI closes the site improvement
                    // subtotal above but leaves this AOI subtotal running.
                    if (aoi != line.Aoi)
                    {
                        if (aoiSubtotal != null)
                        {
                            // With overlapping AOIs, per-AOI totals are not inserted, because an
                            // area could be counted in more than one AOI. A new AOI subtotal is
                            // still started below.
                            if (!settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
                            {
                                aoiSubtotal.Aoi = "\u2014";
                                aoiSubtotal.SortingIndex = 1;
                                aoiSubtotal.SiteImprovementOrSubgrade = "\u2014";
                                aoiSubtotal.SiteImprovementOrSubgradeName =
                                    string.Format(Strings.TakeoffReport_AoiTotal, aoi);
                                Details.Insert(i++, aoiSubtotal.Update(shortUnits));
                                // After an AOI total a fresh dash line is inserted, not the shared
                                // separator. The supplemental pass therefore cannot remove it.
                                Details.Insert(i++, new SiteImprovementDetailsLine("\u2014", shortUnits));
                            }
                        }
                        aoi = line.Aoi;
                        aoiSubtotal = new SiteImprovementDetailsLine(line)
                            {DisplayType = SiteImprovementOrSubgradeType.AOITotal};
                    }
                    else
                    {
                        // Only the first line of each AOI keeps its AOI name, and later lines show
                        // a dash. Details holds the same objects as topLevelLines, so the
                        // DetailsByAoi pass below relies on this marking.
                        line.Aoi = "\u2014";
                        aoiSubtotal += line;
                    }
                    // Subgrade lines shown by friendly name are indented four spaces under their
                    // site improvement.
                    switch (line.DisplayType)
                    {
                        case SiteImprovementOrSubgradeType.FriendlyName:
                            line.SiteImprovementOrSubgrade = "    " + line.SiteImprovementOrSubgrade;
                            break;
                        case SiteImprovementOrSubgradeType.ActualDisplay:
                            line.SiteImprovementOrSubgrade = line.SiteImprovementOrSubgrade;
                            break;
                    }
                }
                // The loop closes a group only when a new one begins, so the last open subtotal is
                // flushed here and appended at the end.
                if (siteImprovementSubtotal != null)
                {
                    Total += siteImprovementSubtotal;
                    siteImprovementSubtotal.Aoi = "\u2014";
                    siteImprovementSubtotal.SortingIndex = -2;
                    siteImprovementSubtotal.SiteImprovementOrSubgrade = "\u2014";
                    siteImprovementSubtotal.SiteImprovementOrSubgradeName =
                        $"{"\u2014"} {Strings.TakeoffReport_SubTotal}";
                    Details.Add(siteImprovementSubtotal.Update(shortUnits));
                }
                // The last AOI total is appended with the shared separator, so the supplemental
                // pass can drop that separator if it directly precedes an AOI total.
                if (aoiSubtotal != null)
                {
                    if (!settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
                    {
                        aoiSubtotal.Aoi = "\u2014";
                        aoiSubtotal.SortingIndex = 1;
                        aoiSubtotal.SiteImprovementOrSubgrade = "\u2014";
                        aoiSubtotal.SiteImprovementOrSubgradeName = string.Format(
                            Strings.TakeoffReport_AoiTotal, aoi);
                        Details.Add(aoiSubtotal.Update(shortUnits));
                        Details.Add(separatorLine);
                    }
                }
                // A SupplementalVolume that is null is not equal to string.Empty, so it enters
                // this branch and is then replaced with an empty string.
                for (int j = 0; j < Details.Count; j++)
                {
                    if (Details[j].SupplementalVolume != string.Empty)
                    {
                        // If the line shows no volume of its own, the supplemental volume goes
                        // into its Volume cell instead of a new row.
                        if (Details[j].Volume == "\u2014")
                        {
                            SiteImprovementDetailsLine currentLine = Details[j];
                            string supplementalVolume = Details[j].SupplementalVolume;
                            if (supplementalVolume == null)
                            {
                                supplementalVolume = "";
                            }
                            currentLine.Volume = supplementalVolume;
                        }
                        else
                        {
                            // Otherwise a dash row carrying only the supplemental volume goes
                            // right after the line. ++j together with the loop's j++ steps past
                            // the inserted row.
                            SiteImprovementDetailsLine supplementalLine =
                                new SiteImprovementDetailsLine("\u2014", shortUnits);
                            string supplementalVolume2 = Details[j].SupplementalVolume;
                            if (supplementalVolume2 == null)
                            {
                                supplementalVolume2 = "";
                            }
                            supplementalLine.Volume = supplementalVolume2;
                            Details.Insert(++j, supplementalLine);
                        }
                    }
                    else if ((Details[j].DisplayType == SiteImprovementOrSubgradeType.AOITotal) && (j > 0) &&
                        (SiteImprovementOrSubgradeType.ActualDisplay == Details[j - 1].DisplayType) &&
                        (Details[j - 1] == separatorLine))
                    {
                        // Drops the shared separator directly before an AOI total, so the AOI
                        // total follows the preceding subtotal with no gap.
                        Details.RemoveAt(j - 1);
                    }
                }
                // The second table lists each actual site improvement once, across all AOIs,
                // followed by its subgrade lines.
                DetailsBySiteImprovementOrSubgrade = new List<SiteImprovementDetailsLine>();
                List<SiteImprovementDetailsLine> actualSiteImprovements =
                    new List<SiteImprovementDetailsLine>(actualSiteImprovementsDictionary.Values);
                // The AOI is blanked because this table is not split by AOI; this happens before
                // sorting.
                foreach (SiteImprovementDetailsLine actualSiteImprovement in actualSiteImprovements)
                {
                    actualSiteImprovement.Aoi = "\u2014";
                }
                actualSiteImprovements.Sort();
                foreach (SiteImprovementDetailsLine actualSiteImprovement in actualSiteImprovements)
                {
                    // The key must be computed the same way it was when the subgrade dictionary
                    // was filled, or the lookup below misses. A site improvement whose key is
                    // missing is left out of this table.
                    string key = GetDisplayNameKey(actualSiteImprovementsDictionary,
                        displayNameToSiteImprovementOrSubgradeNameFriendlySubgradeLinesDictionary,
                        actualSiteImprovement, reportSiteImprovementName);
                    if (displayNameToSiteImprovementOrSubgradeNameFriendlySubgradeLinesDictionary.ContainsKey(key))
                    {
                        DetailsBySiteImprovementOrSubgrade.Add(actualSiteImprovement.Update(shortUnits));
                        Dictionary<string, SiteImprovementDetailsLine>.ValueCollection subgradeLines =
                            displayNameToSiteImprovementOrSubgradeNameFriendlySubgradeLinesDictionary[key].Values;
                        if (subgradeLines != null)
                        {
                            // Subgrade lines are indented like the Details rows, and each one with
                            // a supplemental volume gets its own dash row right after it.
                            foreach (SiteImprovementDetailsLine subgradeLine in subgradeLines)
                            {
                                switch (subgradeLine.DisplayType)
                                {
                                    case SiteImprovementOrSubgradeType.FriendlyName:
                                        subgradeLine.SiteImprovementOrSubgrade = "    " + subgradeLine.SiteImprovementOrSubgrade;
                                        break;
                                    case SiteImprovementOrSubgradeType.ActualDisplay:
                                        subgradeLine.SiteImprovementOrSubgrade = subgradeLine.SiteImprovementOrSubgrade;
                                        break;
                                }
                                DetailsBySiteImprovementOrSubgrade.Add(subgradeLine.Update(shortUnits));
                                if (subgradeLine.SupplementalVolume != string.Empty)
                                {
                                    SiteImprovementDetailsLine supplementalLine =
                                        new SiteImprovementDetailsLine("\u2014", shortUnits);
                                    string supplementalVolume3 = subgradeLine.SupplementalVolume;
                                    if (supplementalVolume3 == null)
                                    {
                                        supplementalVolume3 = "";
                                    }
                                    supplementalLine.Volume = supplementalVolume3;
                                    DetailsBySiteImprovementOrSubgrade.Add(supplementalLine);
                                }
                            }
                        }
                    }
                }
                // With overlapping AOIs, the AOI subtotals could count an area more than once, so
                // no grand total is reported.
                if ((settings?.CustomTakeoffReportViewModel != null) &&
                    settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
                {
                    Total = null;
                }
                else
                {
                    Total.Aoi = Strings.TakeoffReport_Total;
                    Total.Update(shortUnits);
                }
                // Splits the sorted top-level lines into per-AOI groups. Each group is completed
                // when the next one starts and once more after the loop.
                EarthworkSummaryData.SiteImprovementDetailsForAOI currentAoi = null;
                foreach (SiteImprovementDetailsLine topLevelLine in topLevelLines)
                {
                    // A non-dash AOI marks the first line of a new AOI, since the subtotal pass
                    // blanked the AOI on the lines that followed the same AOI. Lines before the
                    // first marked line belong to no group and are skipped.
                    if (topLevelLine.Aoi != "\u2014")
                    {
                        if (currentAoi != null)
                        {
                            currentAoi.Complete(shortUnits);
                        }
                        currentAoi = new EarthworkSummaryData.SiteImprovementDetailsForAOI(
                            topLevelLine.Aoi, shortUnits);
                        DetailsByAoi.Add(currentAoi);
                    }
                    if (currentAoi != null)
                    {
                        currentAoi.Add(topLevelLine, shortUnits);
                    }
                }
                if (currentAoi != null)
                {
                    currentAoi.Complete(shortUnits);
                }
                // The table counts as non-empty only if at least one top-level line was produced,
                // even when quantity rows existed.
                TableHeaderData.SetTableEmptyState(topLevelLines.Count > 0);
            }
            #endregion
            #region Methods
            /// <summary>
            /// Two lines match only when depth, material, AOI, display type, site improvement, site
            /// improvement category and takeoff category are all equal. Values such as name or
            /// volume are not compared.
            /// </summary>
            private static bool IsSameLine(SiteImprovementDetailsLine candidate, SiteImprovementDetailsLine row)
            {
                if ((candidate.Depth != row.Depth) || (candidate.MaterialName != row.MaterialName) ||
                    (candidate.Aoi != row.Aoi) || (candidate.DisplayType != row.DisplayType) ||
                    (candidate.SiteImprovement != row.SiteImprovement) ||
                    (candidate.SiteImprovementCategory != row.SiteImprovementCategory) ||
                    (candidate.TakeoffCategory != row.TakeoffCategory))
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// Returns the key that groups a line in the display-name dictionary. Lines not shown
            /// by friendly name use their site improvement or subgrade text unchanged.
            /// </summary>
            private static string GetDisplayNameKey(Dictionary<string, SiteImprovementDetailsLine> actualSiteImprovementsDictionary,
                Dictionary<string, Dictionary<string, SiteImprovementDetailsLine>>
                    displayNameToSiteImprovementOrSubgradeNameFriendlySubgradeLinesDictionary,
                SiteImprovementDetailsLine line, bool reportSiteImprovementName)
            {
                if (line.DisplayType == SiteImprovementOrSubgradeType.FriendlyName)
                {
                    // When site improvement names are reported, the key joins the site improvement
                    // and its name with a comma and no space. For site improvement S1 named Curb
                    // the key is "S1,Curb".
                    string text = reportSiteImprovementName
                        ? line.SiteImprovement + "," + line.SiteImprovementName
                        : line.SiteImprovementOrSubgrade;
                    // With friendly names only, two different site improvements can share display
                    // text. If the text is already taken by a line that does not match this one,
                    // the key falls back to the site improvement and name joined with ", ". The
                    // lookup in actualSiteImprovementsDictionary throws KeyNotFoundException if
                    // the text is a key in the display dictionary but not in that one.
                    if (!reportSiteImprovementName)
                    {
                        if (displayNameToSiteImprovementOrSubgradeNameFriendlySubgradeLinesDictionary.ContainsKey(
                            text))
                        {
                            if (!SiteImprovementDetails.IsSameLine(actualSiteImprovementsDictionary[text], line))
                            {
                                text = line.SiteImprovement + ", " + line.SiteImprovementName;
                            }
                        }
                    }
                    return text;
                }
                // Used for lines not shown by friendly name.
                return line.SiteImprovementOrSubgrade;
            }
            #endregion
        }
        #endregion
    }
}
