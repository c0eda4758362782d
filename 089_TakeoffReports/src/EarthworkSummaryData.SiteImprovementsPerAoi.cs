/*
 * Aggregates site improvement takeoff lines per area of interest (AOI) and summarizes each AOI's
 * earthwork areas and volumes for the takeoff report. ComputeSiteImprovementForAoi is fed one line
 * per call and adds it into running per-site-improvement totals. A current category carried in its
 * ref parameter also groups the line into per-category totals. SiteImprovementDetailsForAOI sums a
 * site line and its children into an AOI total and builds one
 * SiteImprovementDetailsForSiteImprovement group per site line, and Complete calls finish the
 * unit-dependent values. AoiSummary gathers raw numbers from dataset rows into its m_ fields,
 * derives the neutral area, and FinalizeValues turns them into display strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Interfaces.Construction;
using Brimeto.Vce.Interfaces.Geometry;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.ViewModel;

namespace Takeoff.Reports
{
    public partial class EarthworkSummaryData
    {
        #region Site Improvement Quantities Report

        /// <summary>
        /// Aggregates the quantities for each site improvement per area of interest.
        /// </summary>
        public partial class SiteImprovementDetails
        {
            /// <summary>
            /// Important note!  Since AOIs can only contain SITE IMPROVEMENT (i.e. not subgrade) quantities, site 
            /// improvement categories are also custom Earthwork-Surveyor specific table categories.  Ensure that
            /// all custom table categories are ACTUALLY categories and not site improvements, or this will include
            /// incorrect data.
            /// </summary>
            /// <param name="currentCategories">The ''category'' we exist in based on the input line item.</param>
            /// <param name="currentAoi">The current AOI we are processing.  Required in the situation of a single AOI,
            /// but with Remianing Parcel on.</param>
            /// <returns>The input line item.</returns>
            private static SiteImprovementDetailsLine ComputeSiteImprovementForAoi(
                Dictionary<string, SiteImprovementDetailsLine> siteImprovementsInAois,
                List<SiteImprovementDetailsLine> allSiteImprovementsInAoi,
                Dictionary<string, Dictionary<string, SiteImprovementDetailsLine>> siteImprovementsInCategoriesInAois,
                Dictionary<string, SiteImprovementDetailsLine> currentAoiCategories,
                ref Dictionary<string, SiteImprovementDetailsLine> currentCategories,
                SiteImprovementDetailsLine currentAoi,
                bool useSpec)
            {
                // A material category line opens a category and becomes the current one through
                // the ref parameter. Later non-category lines are grouped under it until the next
                // category line, so callers must pass lines in report order.
                if (currentAoi.DisplayType == SiteImprovementOrSubgradeType.MaterialCategory)
                {

                    allSiteImprovementsInAoi.Add(currentAoi);
                    // GetCategory supplies the key, and the branch below depends on whether any
                    // AOI has already registered that key in siteImprovementsInCategoriesInAois.
                    string newCategory = GetCategory(currentAoiCategories, siteImprovementsInCategoriesInAois, currentAoi, useSpec);
                    //if the category does not exist, then create one
                    if (!siteImprovementsInCategoriesInAois.ContainsKey(newCategory))
                    {
                        // The first time a category appears, the line itself is stored as its
                        // running total. A fresh empty dictionary is registered for the category
                        // and also handed back to the caller as the current one.
                        currentAoiCategories.Add(newCategory, currentAoi);
                        currentCategories = new Dictionary<string, SiteImprovementDetailsLine>();
                        siteImprovementsInCategoriesInAois.Add(newCategory, currentCategories);
                    }
                    else
                    {
                        // When a category repeats, for example the same material category in a
                        // second AOI, this line is added to the existing total and the dictionary
                        // already gathered for it is reused. Items from both AOIs then merge under
                        // one key.
                        currentAoiCategories[newCategory] += currentAoi;
                        currentCategories = siteImprovementsInCategoriesInAois[newCategory];
                    }
                }
                else if (currentCategories != null)
                {
                    // Reached only for non-category lines that follow some category line. Before
                    // the first category line, currentCategories is null and the item is counted
                    // only in siteImprovementsInAois below.
                    if (currentCategories.ContainsKey(currentAoi.SiteImprovementOrSubgrade))
                    {
                        currentCategories[currentAoi.SiteImprovementOrSubgrade] += currentAoi;
                    }
                    else
                    {
                        // A first occurrence is stored as a new SiteImprovementDetailsLine built
                        // from the input rather than the input itself, and later += updates
                        // replace that dictionary entry.
                        currentCategories.Add(currentAoi.SiteImprovementOrSubgrade,
                            new SiteImprovementDetailsLine(currentAoi));
                    }
                }

                // The entry is to be added in either case
                string category = currentAoi.SiteImprovementOrSubgrade;
                // Every line, category or not, is summed under its SiteImprovementOrSubgrade name,
                // so lines with the same name in different AOIs end up in one entry.
                if (siteImprovementsInAois.ContainsKey(currentAoi.SiteImprovementOrSubgrade))
                    siteImprovementsInAois[category] += currentAoi;
                else
                    siteImprovementsInAois.Add(currentAoi.SiteImprovementOrSubgrade, new SiteImprovementDetailsLine(currentAoi));

                // The input is returned as given, and all results come back through the
                // dictionaries, the list and the ref parameter.
                return currentAoi;
            }
        }

        /// <summary>
        /// Holds site improvement detailed quantities aggregated for each AOI.
        /// </summary>
        public class SiteImprovementDetailsForAOI
        {
            /// <summary>
            /// Label of incoming subtotal child lines. Add keeps those children out of the sums,
            /// because the AOI totals are rebuilt from the individual entries.
            /// </summary>
            private readonly string entryOrg = $"{TakeoffSummaryLine.OriginalDesignStrOriginal}{Strings.TakeoffReport_SubTotal}";
            /// <summary>
            /// Label of incoming total lines; Add ignores a site line that carries it.
            /// </summary>
            private readonly string totalOrg =
                $"{TakeoffSummaryLine.OriginalDesignStrOriginal}{Strings.TakeoffReport_Total}";
            public string AOI { get; set; } = string.Empty;
            private SiteImprovementDetailsLine total;

            public SiteImprovementDetailsLine Total { get { return total; } set { total = value; } }

            /// <summary>
            /// Receives every child of every added site line, subtotal lines included, in the order
            /// they were added.
            /// </summary>
            public List<SiteImprovementDetailsLine> Details { get; private set; } =
                new List<SiteImprovementDetailsLine>();

            /// <summary>
            /// Holds one group per accepted site line, and each group contains only that line's
            /// non-subtotal children.
            /// </summary>
            public List<SiteImprovementDetailsForSiteImprovement> SiteImprovements { get; set; } =
                new List<SiteImprovementDetailsForSiteImprovement>();

            public SiteImprovementDetailsForAOI(string aoi, LinearType shortLengthUnitsToUse)
            {

                AOI = aoi;
                // The running total starts from a line built from the AOI name and the short
                // length unit.
                Total = new SiteImprovementDetailsLine(aoi,  shortLengthUnitsToUse);
            }

            public void Add(SiteImprovementDetailsLine site, LinearType shortLengthUnitsToUse)
            {
                //skip totals, they are handled on add here
                if (site.SiteImprovementOrSubgrade == this.totalOrg)
                    return;

                // The site line's own quantities go into the AOI total before any of its children
                // do.
                Total += site;

                //site line item is added calculated for each merged aoi site
                SiteImprovementDetailsForSiteImprovement line =
                    new SiteImprovementDetailsForSiteImprovement(site.SiteImprovement, shortLengthUnitsToUse);

                // A site line with no children still produces a group, whose subtotal stays empty.
                if (site.Children.Count > 0)
                {
                    foreach (SiteImprovementDetailsLine entry in site.Children)
                    {
                        Details.Add(entry);

                        //with the change to the logic on calculating quantities, and the domain
                        //knowledge that the incoming subtotals are always the right number, we just
                        //need to bypass their aggregation to be the correct number for the AOI,
                        //totals are also still calcualted above, as well.
                        if (entry.SiteImprovementOrSubgrade != this.entryOrg)
                        {
                            // Only non-subtotal children reach the AOI total and the group. For a
                            // site with entries of 2 and 3 plus a subtotal child of 5, the group
                            // subtotal becomes 5, not 10.
                            Total += entry;

                            line.Add(entry);
                        }
                    }
                }

                // Each group is completed before it is appended, so every stored group already has
                // its subtotal updated for the given units.
                line.Complete(shortLengthUnitsToUse);
                SiteImprovements.Add(line);
            }

            public SiteImprovementDetailsForAOI Complete(LinearType shortLengthUnitsToUse)
            {
                // Updates the accumulated total for the given unit, so call it after the last Add.
                // It returns this so it can be chained.
                Total.Update(shortLengthUnitsToUse);

                return this;
            }
        }


        public class SiteImprovementDetailsForSiteImprovement
        {
            public string SiteImprovement { get; set; }
            public SiteImprovementDetailsLine SubTotal { get; set; }
            public List<SiteImprovementDetailsLine> Entries { get; set; } = new List<SiteImprovementDetailsLine>();

            public SiteImprovementDetailsForSiteImprovement(string siteImprovement, LinearType shortLengthUnitsToUse)
            {
                SiteImprovement = siteImprovement;
                // The subtotal gets the same label string that SiteImprovementDetailsForAOI
                // filters out as entryOrg.
                SubTotal = new SiteImprovementDetailsLine($"{TakeoffSummaryLine.OriginalDesignStrOriginal}{Strings.TakeoffReport_SubTotal}",
                    shortLengthUnitsToUse);

            }

            public void Add(SiteImprovementDetailsLine entry)
            {
                // Each Add both sums the entry into the subtotal and appends it, so Entries and
                // SubTotal stay in step.
                SubTotal += entry;
                Entries.Add(entry);
            }

            public SiteImprovementDetailsForSiteImprovement Complete(LinearType shortLengthUnitsToUse)
            {
                // Updates the subtotal for the given unit and returns this for chaining.
                SubTotal.Update( shortLengthUnitsToUse);

                return this;
            }
        }
        #endregion

        public partial class AoiSummary : IComparable<AoiSummary>
        {
            /// <summary>
            /// Set only by the VolumesPerAOIRow constructor, and isEmpty never reports a remaining
            /// area as empty.
            /// </summary>
            public bool m_IsRemainingArea;
            public int m_AreaBoundaryCount = 0;
            /// <summary>
            /// These are the raw numeric values. The string properties below hold their display
            /// forms and stay null until FinalizeValues runs.
            /// </summary>
            public double m_AreaTotal = 0.0;
            public double m_AreaCut = 0.0;
            public double m_AreaFill = 0.0;
            public double m_AreaNeutral = 0.0;
            public double m_BankCut = 0.0;
            public double m_AdjustedVolume = 0.0;
            public double m_BankFill = 0.0;
            public double m_ExportImport = 0.0;
            private string name;
            private string areaBoundaryCount;
            private string areaTotal;
            private string areaCut;
            private string areaFill;
            private string areaNeutral;
            private string bankCut;
            private string adjustedVolume;
            private string bankFill;
            private string exportImport;
            private string volPerOneTenth;
            public int CompareTo(AoiSummary other)
            {
                // Orders summaries by Name alone, through Compare.SmartCompare.
                return Compare.SmartCompare(Name, other.Name);
            }
            public string Name { get { return name; } set { name = value; } }
            public string AreaBoundaryCount { get { return areaBoundaryCount; } set { areaBoundaryCount = value; } }
            public string AreaTotal { get { return areaTotal; } private set { areaTotal = value; } }
            public string AreaCut { get { return areaCut; } set { areaCut = value; } }
            public string AreaFill { get { return areaFill; } set { areaFill = value; } }
            public string AreaNeutral { get { return areaNeutral; } set { areaNeutral = value; } }
            public string BankCut { get { return bankCut; } private set { bankCut = value; } }
            public string AdjustedVolume { get { return adjustedVolume; } private set { adjustedVolume = value; } }
            public string BankFill { get { return bankFill; } private set { bankFill = value; } }
            public string ExportImport { get { return exportImport; } private set { exportImport = value; } }
            public string VolumePerOneTenth { get { return volPerOneTenth; } private set { volPerOneTenth = value; } }

            public AoiSummary()
            {

            }

            /// <summary>
            /// The order matters: Include(data) sets Name and the area total, which the statistics
            /// lookup needs for its filter and for deriving the neutral area.
            /// </summary>
            public AoiSummary(IQuantitiesDataSet qds, QuantitiesDataSet.AOIsRow data)
            {
                Include(data);
                Include(qds);
            }

            public AoiSummary(IQuantitiesDataSet qds, QuantitiesDataSet.VolumesPerAOIRow volPerRow,
                LinearType ShortLengthUnitsToUse)
            {
                Name = volPerRow.AOI;
                // Fills the volumes and area total before the statistics lookup derives the
                // neutral area from that area.
                Include(volPerRow, ShortLengthUnitsToUse);
                Include(qds);
                m_AreaTotal = volPerRow.Area;
                // Marks the remaining-area summary by matching its name against a localized
                // resource string.
                m_IsRemainingArea = (Name == AssemblyContext.GetResourceString("Endorphin_AreaName", true));
            }
            public void FinalizeValues(LinearType shortLengthUnitsToUse)
            {
                // A boundary count of zero or less is shown as "--" instead of a number.
                AreaBoundaryCount = (m_AreaBoundaryCount < 1 ? "--" : m_AreaBoundaryCount.ToString(CultureInfo.CurrentCulture));
                AreaTotal = Area(m_AreaTotal);
                // A neutral area that is effectively zero is re-derived from the other areas and
                // clamped at zero. For example, total 100, cut 40 and fill 70 give -10, which
                // becomes 0.
                if (m_AreaNeutral < 0.0001)
                    m_AreaNeutral = Math.Max(0.0, m_AreaTotal - m_AreaCut - m_AreaFill);
                AreaCut = Area(m_AreaCut);
                BankCut = Volume(m_BankCut);
                // Derived from the area total and the short length unit, not from any stored
                // volume.
                VolumePerOneTenth = EarthworkSummaryData.VolumePerOneTenth(shortLengthUnitsToUse, m_AreaTotal);
                AreaFill = Area(m_AreaFill);
                AreaNeutral = Area(m_AreaNeutral);
                AdjustedVolume = Volume(m_AdjustedVolume);
                BankFill = Volume(m_BankFill);
                ExportImport = Volume(m_ExportImport);
            }
            public bool isEmpty()
            {
                //We don't care if the empty total value is not 0.
                if (m_IsRemainingArea)
                    return false;
                // An AOI counts as empty only when its boundary count is zero, every area is
                // within 0.0001 of zero and every volume is within Constants.MinimumNonZeroVolume.
                if (m_AreaBoundaryCount != 0)
                    return false;
                if (Math.Abs(m_AreaTotal) > 0.0001)
                    return false;
                if (Math.Abs(m_AreaCut) > 0.0001)
                    return false;
                if (Math.Abs(m_AreaFill) > 0.0001)
                    return false;
                if (Math.Abs(m_AreaNeutral) > 0.0001)
                    return false;
                if (Math.Abs(m_BankCut) > Constants.MinimumNonZeroVolume)
                    return false;
                if (Math.Abs(m_AdjustedVolume) > Constants.MinimumNonZeroVolume)
                    return false;
                if (Math.Abs(m_BankFill) > Constants.MinimumNonZeroVolume)
                    return false;
                if (Math.Abs(m_ExportImport) > Constants.MinimumNonZeroVolume)
                    return false;
                return true;
            }
            public void Include(QuantitiesDataSet.AOIsRow data)
            {
                // Name and boundary count are always overwritten. The area total is replaced only
                // when it is NaN or below Constants.MinimumNonZeroVolume, so an area already set
                // is kept.
                Name = data.Name;
                // Sometimes data.Area is NaN, likely a bug in CW
                if (double.IsNaN(m_AreaTotal) || m_AreaTotal < Constants.MinimumNonZeroVolume)
                    m_AreaTotal = data.Area;
                m_AreaBoundaryCount = data.BoundaryCount;
            }

            public void Include(QuantitiesDataSet.VolumesPerAOIRow volPerRow, LinearType ShortLengthUnitsToUse)
            {
                // The adjusted volume comes from BankFillContribution and the export/import value
                // from BankExcess; each call overwrites all five fields.
                m_BankCut = volPerRow.BankCut;
                m_AreaTotal = volPerRow.Area;
                m_BankFill = volPerRow.BankFillRequired;
                m_AdjustedVolume = volPerRow.BankFillContribution;
                m_ExportImport = volPerRow.BankExcess;
            }

            #region IncludeSummaryData
            private void Include(IQuantitiesDataSet qds)
            {
                // Single quotes are doubled to escape them in DataTable.Select filter syntax, so
                // Lot 'A' becomes Aoi = 'Lot ''A'''. Name must be set before this call.
                string filter = "Aoi = '" + Name.Replace("'", "''") + "'";
                QuantitiesDataSet.EarthworkStatisticsRow[] rows = (QuantitiesDataSet.EarthworkStatisticsRow[])qds.EarthworkStatistics
                    .Select(filter);
                if (rows.Length > 0)
                {
                    // Only the first matching statistics row is used. A null cut or fill column
                    // leaves the current value, and with no match both keep their values.
                    QuantitiesDataSet.EarthworkStatisticsRow row = rows[0];
                    if (!row.IsTotalCutAreaNull())
                        m_AreaCut = row.TotalCutArea;
                    if (!row.IsTotalFillAreaNull())
                        m_AreaFill = row.TotalFillArea;
                }
                // The neutral area is what is left of the total after cut and fill, never
                // negative. For example, total 50, cut 20 and fill 10 give 20.
                m_AreaNeutral = Math.Max(0.0, m_AreaTotal - m_AreaCut - m_AreaFill);
            }
            #endregion
        }

    }
}
