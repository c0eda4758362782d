/*
 * Builds display-ready records of earthwork statistics and of material volumes per AOI from a
 * quantities data set. EarthworkStatistic.Create turns one statistics row into formatted strings.
 * It takes the on-grade area from a precomputed breakdown when one exists, and otherwise derives
 * it from GetTotalArea minus the cut and fill areas.
 * VolumesPerMaterialShowingAdjustedVolumes.Create groups consecutive Volumes rows into
 * MaterialsPerAoi objects and completes each group. CompleteCalculations then sorts the groups,
 * flattens them into display rows with a total per AOI, and sums each material across AOIs. The
 * cross-AOI totals and their column titles are dropped when there are fewer than two AOIs or when
 * the settings report overlapping AOIs.
 */
namespace Takeoff.Reports
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using Brimeto.Sdk.UI;
    using Brimeto.Vce.Core.Components;

    /// <summary>
    /// Provides organized QuantitiesDataSet.EarthworkStatisticsRow data and
    /// other methods in a manner that is easily used to produce
    /// a report of data that EarthworkStatisticsRow typically contains.
    /// </summary>
    public partial class EarthworkSummaryData
    {
        private partial class MaterialProperties : IComparable<MaterialProperties>
        {
            public MaterialProperties(QuantitiesDataSet.EarthenMaterialsRow material)
            {
                // Copies the material's name and type, along with the bulkage, compaction and
                // shrinkage values, from the materials row.
                this.materialName = material.Name;
                this.materialType = material.Type;
                this.bulkage = material.Bulkage;
                this.compaction = material.Compaction;
                this.shrinkage = material.Shrinkage;
            }
        }

        /// <summary>
        /// Holds one AOI's earthwork statistics as already-formatted strings, so a report can show
        /// them without further conversion. Instances sort by AOI name through
        /// Compare.SmartCompare.
        /// </summary>
        private class EarthworkStatistic : IComparable<EarthworkStatistic>
        {
            /// <summary>
            /// Compare to another instance of this class
            /// </summary>
            /// <param name="other">Instance to compare to</param>
            /// <returns>Returns a number representing the comparison</returns>
            public int CompareTo(EarthworkStatistic other)
            {
                return Compare.SmartCompare(AOI, other.AOI);
            }
            private string m_aoi;
            public string AOI
            {
                get { return m_aoi; }
                set { m_aoi = value; }
            }
            private string m_avgCutDepth;
            public string AvgCutDepth
            {
                get { return m_avgCutDepth; }
                set { m_avgCutDepth = value; }
            }
            private string m_avgFillDepth;
            public string AvgFillDepth
            {
                get { return m_avgFillDepth; }
                set { m_avgFillDepth = value; }
            }
            private string m_bankCutFillRatio;
            public string BankCutFillRatio
            {
                get { return m_bankCutFillRatio; }
                set { m_bankCutFillRatio = value; }
            }
            private string m_maxCutDepthX;
            public string MaxCutDepthX
            {
                get { return m_maxCutDepthX; }
                set { m_maxCutDepthX = value; }
            }
            private string m_maxCutDepthY;
            public string MaxCutDepthY
            {
                get { return m_maxCutDepthY; }
                set { m_maxCutDepthY = value; }
            }
            private string m_maxCutDepthZ;
            public string MaxCutDepthZ
            {
                get { return m_maxCutDepthZ; }
                set { m_maxCutDepthZ = value; }
            }
            private string m_maxFillHeightX;
            public string MaxFillHeightX
            {
                get { return m_maxFillHeightX; }
                set { m_maxFillHeightX = value; }
            }
            private string m_maxFillHeightY;
            public string MaxFillHeightY
            {
                get { return m_maxFillHeightY; }
                set { m_maxFillHeightY = value; }
            }
            private string m_maxFillHeightZ;
            public string MaxFillHeightZ
            {
                get { return m_maxFillHeightZ; }
                set { m_maxFillHeightZ = value; }
            }
            private string m_totalCutArea;
            public string TotalCutArea
            {
                get { return m_totalCutArea; }
                set { m_totalCutArea = value; }
            }
            private string m_totalCutLandArea;
            public string TotalCutLandArea
            {
                get { return m_totalCutLandArea; }
                set { m_totalCutLandArea = value; }
            }
            private string m_totalFillArea;
            public string TotalFillArea
            {
                get { return m_totalFillArea; }
                set { m_totalFillArea = value; }
            }
            private string m_totalFilllandArea;
            public string TotalFilllandArea
            {
                get { return m_totalFilllandArea; }
                set { m_totalFilllandArea = value; }
            }
            private string m_totalOnGradeArea;

            public string TotalOnGradeArea
            {
                get { return m_totalOnGradeArea; }
                set { m_totalOnGradeArea = value; }
            }
            private string m_totalOnGradeLandArea;
            public string TotalOnGradeLandArea
            {
                get { return m_totalOnGradeLandArea; }
                set { m_totalOnGradeLandArea = value; }
            }
            /// <summary>
            /// Get the total area of a AOI in the data set.
            /// For the default AOI this is the area of the entire site
            /// minus the areas of the other AOIs.
            /// </summary>
            /// <param name="project"></param>
            /// <param name="qds">QuantitiesDatasSet</param>
            /// <param name="selectedOverlappingAOI"></param>
            /// <param name="defaultOverlappingAOIStr"></param>
            /// <returns>Total area of the AOI</returns>
            public static double GetTotalArea(Project project, IQuantitiesDataSet qds, string selectedOverlappingAOI, string defaultOverlappingAOIStr)
            {
                // retrieve Total area from database
                var filterExpr = string.Format("{0}='{1}'", QuantitiesDataSet.AOIDataTable.AreaColumnName,
                    selectedOverlappingAOI.Replace("'", "''"));
                // The filter matches the column named by AreaColumnName against the AOI name.
                // Single quotes are doubled so a name containing an apostrophe stays a valid
                // DataTable.Select string literal, and the resulting rows are cast to the typed
                // AOIsRow array.
                QuantitiesDataSet.AOIsRow[] arAOIs = (QuantitiesDataSet.AOIsRow[])qds.AOIs.Select(filterExpr);
                // A single matching row returns its Area directly; the summing loop below would
                // give the same value.
                if (arAOIs.Length == 1)
                {
                    return arAOIs[0].Area;
                }

                double totalArea = 0.0;
                // Several rows under the same name are summed; for example, rows of 120 and 80
                // give 200.
                if (arAOIs.Length > 0)
                {
                    for (int j = 0; j < arAOIs.Length; ++j)
                    {
                        QuantitiesDataSet.AOIsRow aoiRow = arAOIs[j];
                        // accumulate total area
                        totalArea += aoiRow.Area;
                    }
                    return totalArea;
                }

                // If the default has been selected then Get the default which is the total area of the dataset 
                // minus the area of the selected AOIs
                if (selectedOverlappingAOI == defaultOverlappingAOIStr)
                {
                    // get the surface area
                    double retVal = EarthworkSummaryData.EntireSiteSurfaceArea(project);

                    // Reached only when no AOIs row matches the name and the name equals the
                    // default string. The result is the whole site surface minus the area of every
                    // other AOI listed in EarthworkStatistics; a site of 1000 with AOIs of 300 and
                    // 200 gives 500. The recursive call receives only non-default names, so it
                    // never re-enters this branch and stops after one level. A listed AOI with no
                    // AOIs row subtracts 0.
                    foreach (QuantitiesDataSet.EarthworkStatisticsRow ewstat in qds.EarthworkStatistics)
                    {
                        // The parameter is reused as the loop variable, since its original value
                        // is no longer needed once this branch is taken.
                        selectedOverlappingAOI = ewstat.AOI;
                        if (selectedOverlappingAOI != defaultOverlappingAOIStr)
                        {
                            // subtract off the AOI area
                            retVal -= EarthworkSummaryData.EarthworkStatistic.GetTotalArea(project,
                                qds, ewstat.AOI, defaultOverlappingAOIStr);
                        }

                    }

                    // The result is not clamped here and can be negative when the AOI areas exceed
                    // the site surface; Create clamps the derived on-grade area at zero.
                    return retVal;
                }

                // A name with no AOIs row that is not the default string yields 0.
                return 0.0;

            }
            /// <summary>
            /// Creates an EarthworkSummaryData.EarthworkStatistic record using the EarthworkStatisticsRow and data contained
            /// in the IQuantitiesDataSet
            /// </summary>
            /// <param name="project">Current Project</param>
            /// <param name="stat">EarthworkStatisticsRow</param>
            /// <param name="qds">IQuantitiesDataSet</param>
            /// <param name="summaryOfAreasAndVolumes"></param>
            /// <param name="defaultOverlappingAOIStr"></param>
            public static EarthworkSummaryData.EarthworkStatistic Create(Project project, QuantitiesDataSet.EarthworkStatisticsRow stat, IQuantitiesDataSet qds, SummaryOfAreasAndVolumes summaryOfAreasAndVolumes, string defaultOverlappingAOIStr)
            {
                // The precomputed neutral area is used when the summary has an entry keyed by this
                // AOI name. Otherwise the on-grade area is the total area minus the cut and fill
                // areas, for example 500 − 320 − 250 = −70.
                double onGradeArea = 0.0;
                // first try get the area from the new Area breakdown if it's been pre-computed
                if (summaryOfAreasAndVolumes != null && summaryOfAreasAndVolumes.m_AreaAndVolumes.ContainsKey(stat.AOI))
                    onGradeArea = summaryOfAreasAndVolumes.m_AreaAndVolumes[stat.AOI].m_AreaNeutral;
                else               
                    onGradeArea = GetTotalArea(project, qds, stat.AOI, defaultOverlappingAOIStr) -
                        stat.TotalCutArea - stat.TotalFillArea;

                // Negative results, as in that example, become 0. The initializer below formats
                // values through the Distance, Coordinate, Area and LandArea helpers. The ratio
                // gets three decimals in the current culture, so 1.23456 becomes 1.235, or 1,235
                // where a comma is the decimal separator. Each of the cut, fill and on-grade areas
                // is formatted twice, once as area and once as land area.
                if (onGradeArea < 0.0)
                    onGradeArea = 0;
                // The statistics row contains the summary of earthwork statistics for an 
                // AOI.
                EarthworkSummaryData.EarthworkStatistic statisticRecord = new EarthworkStatistic()
                    {
                        AOI = stat.AOI,
                        AvgCutDepth = EarthworkSummaryData.Distance(stat.AvgCutDepth),
                        AvgFillDepth = EarthworkSummaryData.Distance(stat.AvgFillDepth),
                        BankCutFillRatio = stat.BankCutFillRatio.ToString("F3", CultureInfo.CurrentCulture),
                        MaxCutDepthX = EarthworkSummaryData.Coordinate(stat.MaxCutDepthX),
                        MaxCutDepthY = EarthworkSummaryData.Coordinate(stat.MaxCutDepthY),
                        MaxCutDepthZ = EarthworkSummaryData.Distance(stat.MaxCutDepthZ),
                        MaxFillHeightX = EarthworkSummaryData.Coordinate(stat.MaxFillHeightX),
                        MaxFillHeightY = EarthworkSummaryData.Coordinate(stat.MaxFillHeightY),
                        MaxFillHeightZ = EarthworkSummaryData.Distance(stat.MaxFillHeightZ),
                        TotalCutArea = EarthworkSummaryData.Area(stat.TotalCutArea),
                        TotalCutLandArea = EarthworkSummaryData.LandArea(stat.TotalCutArea),
                        TotalFillArea = EarthworkSummaryData.Area(stat.TotalFillArea),
                        TotalFilllandArea = EarthworkSummaryData.LandArea(stat.TotalFillArea),
                        TotalOnGradeArea = EarthworkSummaryData.Area(onGradeArea),
                        TotalOnGradeLandArea = EarthworkSummaryData.LandArea(onGradeArea),
                    };

                // For cuts and fills see if we should use blanks, N/A, or actual values
                if (stat.MaxCutDepthZ < MathConstants.Epsilon)
                {
                    // A maximum cut depth below Epsilon, which includes zero and any negative
                    // value, replaces the formatted X and Y with the not-applicable abbreviation
                    // and Z with the not-available abbreviation, overwriting the values set above.
                    statisticRecord.MaxCutDepthX = Strings.NotApplicableAbbreviation;
                    statisticRecord.MaxCutDepthY = Strings.NotApplicableAbbreviation;
                    statisticRecord.MaxCutDepthZ = Strings.NotAvailableAbbreviation;
                }

                if (stat.MaxFillHeightZ < MathConstants.Epsilon)
                {
                    // The same rule applies to the maximum fill height and its coordinates.
                    statisticRecord.MaxFillHeightX = Strings.NotApplicableAbbreviation;
                    statisticRecord.MaxFillHeightY = Strings.NotApplicableAbbreviation;
                    statisticRecord.MaxFillHeightZ = Strings.NotAvailableAbbreviation;
                }

                return statisticRecord;
            }
        }

        /// <summary>
        /// titles for columns in the Report
        /// </summary>
        public class TitleStrings
        {
            /// <summary>
            /// These titles are filled only by VolumesPerMaterialShowingAdjustedVolumes.Create, and
            /// only when the cross-AOI totals section is kept; otherwise Titles is null.
            /// </summary>
            private string m_TotalOfMaterialsString;
            public string TotalOfMaterialsString
            {
                get { return m_TotalOfMaterialsString; }
                set { m_TotalOfMaterialsString = value; }
            }
            private string m_AvailableBankCutString;
            public string AvailableBankCutString
            {
                get { return m_AvailableBankCutString; }
                set { m_AvailableBankCutString = value; }
            }
            private string m_looseHaulageString;
            public string LooseHaulageString
            {
                get { return m_looseHaulageString; }
                set { m_looseHaulageString = value; }
            }
            private string m_compactedFillSuppliedString;
            public string CompactedFillSuppliedString
            {
                get { return m_compactedFillSuppliedString; }
                set { m_compactedFillSuppliedString = value; }
            }
        }
        /// <summary>
        /// Holds the volumes-per-material table: one MaterialsPerAoi per group of Volumes rows, a
        /// flattened list of display rows, and optional totals across AOIs. Build it with Create,
        /// which fills the groups and then calls CompleteCalculations.
        /// </summary>
        public class VolumesPerMaterialShowingAdjustedVolumes
        {
            /// <summary>
            /// Contains the titles of the columns
            /// </summary>
            private TitleStrings m_titles = null;
            public TitleStrings Titles
            {
                get { return m_titles; }
                set { m_titles = value; }
            }
            /// <summary>
            /// Null until CompleteCalculations assigns it, and set back to null by either method
            /// when totals must not be shown.
            /// </summary>
            private MaterialsPerAoi m_Totals = null;
            public MaterialsPerAoi Totals
            {
                get { return m_Totals; }
                private set { m_Totals = value; }
            }
            /// <summary>
            /// Grouped source data, with one entry per run of Volumes rows that share the same AOI.
            /// </summary>
            private readonly List<EarthworkSummaryData.MaterialsPerAoi> m_MaterialsPerAOI = new List<EarthworkSummaryData.MaterialsPerAoi>();
            public List<EarthworkSummaryData.MaterialsPerAoi> MaterialsPerAOI
            {
                get { return m_MaterialsPerAOI; }
            }

            /// <summary>
            /// Flattened display rows rebuilt by CompleteCalculations. The list is cleared first,
            /// so repeated calls do not duplicate rows.
            /// </summary>
            private readonly List<AoiMaterialVolumesAndAreas> m_MaterialsPerAOIList = new List<EarthworkSummaryData.AoiMaterialVolumesAndAreas>();
            public List<AoiMaterialVolumesAndAreas> MaterialsPerAoiList
            {
                get { return m_MaterialsPerAOIList; }
            }

            /// <summary>
            /// Starts from m_DataSetTableHeader, whose VolumeAbbrev Create also inserts into the
            /// table title.
            /// </summary>
            private TableHeader m_TableHeaderData = m_DataSetTableHeader;
            public TableHeader TableHeaderData
            {
                get { return m_TableHeaderData; }
                set { m_TableHeaderData = value; }
            }
            public void Add(MaterialsPerAoi entry)
            {
                // Null entries are ignored, and an entry that List.Contains already finds in the
                // list is not added a second time.
                if (entry != null)
                {
                    if (MaterialsPerAOI.Contains(entry) == false)
                    {
                        MaterialsPerAOI.Add(entry);
                    }
                }
            }
            public static VolumesPerMaterialShowingAdjustedVolumes Create(IQuantitiesDataSet qds, TakeoffReportSettings settings)
            {
                string aoiName = null;
                var v = new VolumesPerMaterialShowingAdjustedVolumes();
                v.TableHeaderData.SummaryTitle = string.Empty;
                v.TableHeaderData.Title = string.Format(Strings.VolumesPerMaterialShowingAdjustedVolumesFmt, m_DataSetTableHeader.VolumeAbbrev);
                MaterialsPerAoi materials = null;
                // Rows are grouped by runs: a new group starts whenever a row's AOI differs from
                // the previous row's. Rows of one AOI must therefore be contiguous, or that AOI
                // gets more than one group. Each group is completed with the settings just before
                // the next group starts.
                foreach (QuantitiesDataSet.VolumesRow volume in qds.Volumes)
                {
                    if (aoiName == null || aoiName != volume.AOI)
                    {
                        if (materials != null)
                        {
                            materials.Complete(settings);
                        }
                        materials = new MaterialsPerAoi(volume);
                        v.Add(materials); // Always add this if it does not exist, we'll remove it if it has no records and we are not displaying the totals
                        aoiName = volume.AOI;
                    }
                    // After the first iteration this check always passes, because a group was just
                    // created for the first row.
                    if (materials != null)
                    {
                        materials.Materials.Add(new MaterialVolumesAndAreas(volume).Complete());
                    }
                }
                // The last group has no AOI change after it, so it is completed here. With an
                // empty Volumes table no group is ever created.
                if (materials != null)
                {
                    materials.Complete(settings);
                }
                // Runs on the completed groups; the Totals it builds may be discarded just below.
                v.CompleteCalculations(settings);

                // only display the Totals section if there is more than one aoi, and the overlap mode indicates we should.
                if (v.MaterialsPerAOI.Count < 2 || (settings?.CustomTakeoffReportViewModel != null && settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI))
                {
                    // Fewer than two AOIs, or overlapping AOIs, removes both the totals and their
                    // titles. An empty Volumes table always ends here with both set to null.
                    v.Totals = null;
                    v.Titles = null;
                }
                else
                {
                    // Set the title strings
                    v.Titles = new TitleStrings() { TotalOfMaterialsString = Strings.TakeoffReport_TotalOfMaterials, AvailableBankCutString = Strings.TakeoffReport_AvailableBankCut, LooseHaulageString = Strings.TakeoffReport_LooseHaulage, CompactedFillSuppliedString = Strings.TakeoffReport_CompactedFillSupplied };
                }
                
                return v;

            }
            public VolumesPerMaterialShowingAdjustedVolumes CompleteCalculations(TakeoffReportSettings settings)
            {
                // The groups are sorted by AOI name first, so the flattened rows appear in report
                // order.
                MaterialsPerAOI.Sort();
                AoiMaterialVolumesAndAreas overallTotals = new AoiMaterialVolumesAndAreas();
                var taggedAsEmpty = true;
                var m = new Dictionary<string, MaterialVolumesAndAreas>();
                MaterialsPerAoiList.Clear();
                foreach (var item in MaterialsPerAOI)
                {
                    // taggedAsEmpty only marks the first AOI. Before every later AOI, the same
                    // default-constructed overallTotals instance is added as a row between blocks,
                    // and nothing is ever accumulated into it.
                    if (taggedAsEmpty == false)
                    {
                        MaterialsPerAoiList.Add(overallTotals);
                    }
                    else
                    {
                        taggedAsEmpty = false;
                    }
                    string aoiName = item.AoiName;


                    AoiMaterialVolumesAndAreas aoiTotals = new AoiMaterialVolumesAndAreas();


                    // For AOI A with Clay and Sand and AOI B with Clay, the rows become A/Clay,
                    // blank/Sand, A's Total, separator, B/Clay, B's Total.
                    foreach (var melement in item.Materials)
                    {
                        var material = melement;
                        var aoiMaterial = new AoiMaterialVolumesAndAreas(aoiName, material);
                        // Each material row is added into the AOI total before its own Complete
                        // call.
                        aoiTotals += aoiMaterial;
                        aoiMaterial.Complete();
                        MaterialsPerAoiList.Add(aoiMaterial);
                        aoiName = string.Empty; // to display the name of the AOI for the first material of the aoi

                        MaterialVolumesAndAreas totals = null;
                        // m keys the cross-AOI totals by material name, so Clay from A and from B
                        // is summed into one entry. Only the available bank cut, loose haulage and
                        // compacted fill supplied values are accumulated.
                        if (m.ContainsKey(material.MaterialName) == true)
                        {
                            totals = m[material.MaterialName];
                        }
                        else
                        {
                            totals = new MaterialVolumesAndAreas() { MaterialName = material.MaterialName };
                            m.Add(material.MaterialName, totals);
                        }
                        totals.m_AvailableBankCut += material.m_AvailableBankCut;
                        totals.m_Loosehaulage += material.m_Loosehaulage;
                        totals.m_CompactedFillSupplied += material.m_CompactedFillSupplied;
                    }

                    // The AOI total is completed and relabelled only after all its materials are
                    // summed, and it closes the AOI's block of rows.
                    aoiTotals.Complete();
                    aoiTotals.MaterialName = Strings.TakeoffReport_Total;
                    MaterialsPerAoiList.Add(aoiTotals);

                }

                // no totals across the aois when they overlap
                if ((settings?.CustomTakeoffReportViewModel != null) &&  (settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI))
                {
                    Totals = null;
                }
                else
                {
                    // Each per-material sum is completed and added to a fresh MaterialsPerAoi, in
                    // the dictionary's enumeration order. That object is then completed with the
                    // settings and labelled with the total-of-materials string.
                    Totals = new MaterialsPerAoi();
                    foreach (var mvd in m.Values)
                    {
                        mvd.Complete();
                        Totals.Materials.Add(mvd);
                    }
                    Totals.Complete(settings);
                    Totals.AoiName = Strings.TakeoffReport_TotalOfMaterials;
                }

                // The empty state depends on whether any AOI group exists, not on how many
                // flattened rows were produced.
                TableHeaderData.SetTableEmptyState(MaterialsPerAOI.Count > 0);

                // Returns this so calls can be chained; Create does not use the returned value.
                return this;
              
            }
        }
        /// <summary>
        /// Contains data for a specific AOI
        /// </summary>
        /// <remarks>does not add the AOI to summary data, that must be done externally</remarks>
        public partial class MaterialsPerAoi : IComparable<EarthworkSummaryData.MaterialsPerAoi>
        {
            /// <summary>
            /// Used to sort these objects by AoiName
            /// </summary>
            /// <param name="other"></param>
            /// <returns></returns>
            public int CompareTo(MaterialsPerAoi other)
            {
                // CompleteCalculations sorts the groups by this AOI name order.
                return Compare.SmartCompare(AoiName, other.AoiName);
            }
            private string m_AoiName;
            public string AoiName
            {
                get { return m_AoiName; }
                set { m_AoiName = value; }
            }
            /// <summary>
            /// Contains the material details for the AoiName
            /// </summary>
            private readonly List<MaterialVolumesAndAreas> m_materials = new List<MaterialVolumesAndAreas>();
            /// <summary>
            /// The list instance never changes; callers add materials through this property.
            /// </summary>
            public List<MaterialVolumesAndAreas> Materials
            {
                get { return m_materials; }
            }
            private MaterialVolumesAndAreas m_Total = null;
            public MaterialVolumesAndAreas Total
            {
                get { return m_Total; }
                // Only members of this class can assign Total.
                private set { m_Total = value; }
            }
            /// <summary>
            /// Used for the cross-AOI totals, whose AoiName is assigned afterwards.
            /// </summary>
            public MaterialsPerAoi()
            {
            }
            public MaterialsPerAoi(QuantitiesDataSet.VolumesRow row)
            {
                // Only the AOI name is taken from the row; Create adds the row's material figures
                // separately.
                AoiName = row.AOI;
            }
        }
    }


}
