/*
 * Collects mass earthwork areas and volumes by area of interest (AOI) and by site, and prepares
 * them for display. One path, formed by AllIndividualSiteRegionEarthworkVolumesAndAreas and
 * EarthworkVolumeAndAreaAoi, takes dataset rows through Add. It groups them first by AOI and then
 * by base name in dictionaries, and on Complete sorts each level and completes every site. The
 * other path, formed by the private AoiData, DataTable, DataRow and MassData classes, keeps
 * numeric totals as doubles, sums them with + operators and turns them into display strings only
 * when Complete runs. In both paths Complete has to follow the last Add, because sorting,
 * subtotals, totals and formatted text are produced there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.DesignElements;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Interfaces.Materials;
using Brimeto.Vce.Interfaces.Units;

namespace Takeoff.Reports
{
    /// <summary>
    /// This class is used to report mass earthwork data from the TakeoffComputeHandler to the UI
    /// </summary>
    public partial class EarthworkSummaryData
    {
        #region Classes for data based on individual sites (no materials in computed data)

        /// <summary>
        /// Volumes and areas for a single site improvement
        /// </summary>
        public partial class IndividualSiteRegionEarthworkVolumesAndAreasLine : MassEarthworkAreaAndVolume
        {
            /// <summary>
            /// Create a new instance
            /// </summary>
            /// <param name="aoi">the AOI</param>
            /// <param name="site">the site</param>
            /// <param name="line">the volumes and areas</param>
            /// <param name="shortUnits">Short length units to use.</param>
            public IndividualSiteRegionEarthworkVolumesAndAreasLine(string aoi, string site, MassEarthworkAreaAndVolume line, LinearType shortUnits)
                : base(line)
            {
                // The AOI, the units and the site name are assigned before Update runs, so
                // anything Update derives from them sees the new values.
                m_Aoi = aoi;
                ShortLengthUnitsToUse = shortUnits;
                SiteImprovementName = site;
                Update();
            }

            /// <summary>
            /// Create a new instance
            /// </summary>
            /// <param name="aoi">the AOI</param>
            /// <param name="site">The site</param>
            /// <param name="line">the volumes and areas</param>
            public IndividualSiteRegionEarthworkVolumesAndAreasLine(string aoi, string site, MassEarthworkAreaAndVolume line)
                : base(line)
            {
                // This overload takes only the AOI from its own parameters and does not call
                // Update; every other value comes from the base constructor given line.
                m_Aoi = aoi;
            }

            /// <summary>
            /// Add two volumes and areas together into a new one.
            /// </summary>
            /// <param name="left">The left</param>
            /// <param name="right">The right</param>
            /// <returns>a combined object</returns>
            public static IndividualSiteRegionEarthworkVolumesAndAreasLine operator +(IndividualSiteRegionEarthworkVolumesAndAreasLine left, IndividualSiteRegionEarthworkVolumesAndAreasLine right)
            {
                // Casting both operands to the base type routes the sum through
                // MassEarthworkAreaAndVolume.Add. The result is built with the three-argument
                // constructor from the left operand's AOI, so Update is not called on it, and a
                // sum of lines from two AOIs carries the left one's AOI.
                MassEarthworkAreaAndVolume newLine = MassEarthworkAreaAndVolume.Add((MassEarthworkAreaAndVolume)left, (MassEarthworkAreaAndVolume)right);
                return new IndividualSiteRegionEarthworkVolumesAndAreasLine(left.Aoi, left.SiteImprovementName, newLine);
            }
        }
        #endregion

        #region Classes for mass earthworks UI (computed)
        /// <summary>
        /// A DataRow tagged with an AOI name. The constructor copies the numeric values of row and
        /// then calls Complete, so the display strings are filled as soon as the object exists.
        /// </summary>
        private class AoiDataRow : DataRow
        {
            private readonly string m_aoiName;

            public string AoiName
            {
                get { return m_aoiName; }
            }

            public AoiDataRow(string aoiName, DataRow row)
                : base(row)
            {
                m_aoiName = aoiName;
                Complete();
            }

            public static AoiDataRow operator +(AoiDataRow left, AoiDataRow right)
            {
                // The sum goes through the base DataRow operator, and the combined row gets an
                // empty AOI name, so it carries no single AOI label.
                DataRow combined = (DataRow)left + (DataRow)right;
                return new AoiDataRow(string.Empty, combined);
            }
        }

        /// <summary>
        /// Holds the site tables of one AOI. Instances sort by AOI name through
        /// Compare.SmartCompare.
        /// </summary>
        private class AoiData : IComparable<AoiData>
        {
            private string _aoi;
            /// <summary>
            /// The list is readonly: callers add tables through SiteImprovements but cannot replace
            /// the list itself.
            /// </summary>
            private readonly List<DataTable> _siteInfo = new List<DataTable>();

            public int CompareTo(AoiData other)
            {
                return Compare.SmartCompare(AoiName, other.AoiName);
            }

            public string AoiName
            {
                get { return _aoi; }
                set { _aoi = value; }
            }

            public List<DataTable> SiteImprovements
            {
                get { return _siteInfo; }
            }
        }

        /// <summary>
        /// One site improvement's rows together with their subtotal. Tables sort by site
        /// improvement name through Compare.SmartCompare.
        /// </summary>
        private class DataTable : IComparable<DataTable>
        {
            private string m_name;
            private DataRow _subTotal;
            private List<DataRow> _data = new List<DataRow>();

            public int CompareTo(DataTable other)
            {
                return Compare.SmartCompare(SiteImprovementName, other.SiteImprovementName);
            }

            public string SiteImprovementName
            {
                get { return m_name; }
                private set { m_name = value; }
            }

            public List<DataRow> VolumesAndAreas
            {
                get { return _data; }
                set { _data = value; }
            }

            public DataRow SubTotal
            {
                get { return _subTotal; }
                private set { _subTotal = value; }
            }

            /// <summary>
            /// Sorts the rows by name, then rebuilds SubTotal from a fresh empty DataRow, so
            /// calling Complete again recomputes the subtotal instead of adding onto the old one.
            /// With no rows, the subtotal stays the empty row: null name and all values zero, then
            /// formatted.
            /// </summary>
            public DataTable Complete()
            {
                VolumesAndAreas.Sort();
                SubTotal = new DataRow();
                
                foreach (DataRow data in VolumesAndAreas)
                {
                    // Each += creates a new DataRow rather than changing SubTotal. The operator
                    // takes its name from the right operand, so the subtotal ends up named after
                    // the last row in sorted order. Example: rows A and B give empty + A named A,
                    // then that + B named B.
                    SubTotal += data;
                }
                // Turns the summed numbers into display text. Without this call the subtotal's
                // string properties would stay null.
                SubTotal.Complete();
                return this;
            }
        }

        /// <summary>
        /// Keeps each quantity twice: a public double used for arithmetic and a string with a
        /// private setter that holds its display text. The strings are filled only by Complete, so
        /// a row read before Complete has null text.
        /// </summary>
        private class DataRow : IComparable<DataRow>
        {
            private string m_name;
            private string m_areaTotal;
            private string m_areaCut;
            private string m_areaFill;
            private string m_volumeBankCut;
            private string m_volumeAdjusted;
            private string m_volumeBankFill;
            private string m_volumeExportImport;
            private string m_volumePerOneTenth;

            /// <summary>
            /// Every numeric field starts at zero, so a new DataRow is the starting value when rows
            /// are summed.
            /// </summary>
            public double m_AreaTotal = 0.0;
            public double m_AreaCut = 0.0;
            public double m_AreaFill = 0.0;

            public double m_VolumeBankCut = 0.0;
            public double m_VolumeAdjusted = 0.0;
            public double m_VolumeBankFill = 0.0;
            public double m_VolumeExportImport = 0.0;
            public double m_VolumePerOneTenth = 0.0;

            /// <summary>
            /// Rows sort by Name through Compare.SmartCompare, and this is the order
            /// DataTable.Complete produces.
            /// </summary>
            public int CompareTo(DataRow other)
            {
                return Compare.SmartCompare(Name, other.Name);
            }

            public string Name
            {
                get { return m_name; }
                set { m_name = value; }
            }

            public string AreaTotal
            {
                get { return m_areaTotal; }
                private set { m_areaTotal = value; }
            }

            public string AreaCut
            {
                get { return m_areaCut; }
                private set { m_areaCut = value; }
            }

            public string AreaFill
            {
                get { return m_areaFill; }
                private set { m_areaFill = value; }
            }

            public string VolumeBankCut
            {
                get { return m_volumeBankCut; }
                private set { m_volumeBankCut = value; }
            }

            public string VolumeAdjusted
            {
                get { return m_volumeAdjusted; }
                private set { m_volumeAdjusted = value; }
            }

            public string VolumeBankFill
            {
                get { return m_volumeBankFill; }
                private set { m_volumeBankFill = value; }
            }

            public string VolumeExportImport
            {
                get { return m_volumeExportImport; }
                private set { m_volumeExportImport = value; }
            }

            public string VolumePerOneTenth
            {
                get { return m_volumePerOneTenth; }
                private set { m_volumePerOneTenth = value; }
            }

            public DataRow()
            {
            }

            /// <summary>
            /// Copies the name and all eight numeric values but none of the display strings. A copy
            /// needs its own Complete call before its text can be read.
            /// </summary>
            public DataRow(DataRow row)
            {
                Name = row.Name;
                m_AreaTotal = row.m_AreaTotal;
                m_VolumeAdjusted = row.m_VolumeAdjusted;
                m_VolumePerOneTenth = row.m_VolumePerOneTenth;
                m_VolumeExportImport = row.m_VolumeExportImport;
                m_VolumeBankFill = row.m_VolumeBankFill;
                m_VolumeBankCut = row.m_VolumeBankCut;
                m_AreaFill = row.m_AreaFill;
                m_AreaCut = row.m_AreaCut;
            }

            /// <summary>
            /// Builds a new row and leaves both operands unchanged. The new row has no name yet, so
            /// the IsNullOrEmpty branch is always taken and the sum takes the right operand's name.
            /// </summary>
            public static DataRow operator +(DataRow left, DataRow right)
            {
                DataRow result = new DataRow();

                if(string.IsNullOrEmpty(result.Name))
                {
                    result.Name = right.Name;
                }
                else
                {
                    if(right != null)
                    {
                        result.Name = "Sub-Total(" + left.Name + " + " + right.Name + ")";
                    }
                }

                // All eight values are combined field by field through Utilities.Add. The result's
                // display strings stay unset until Complete is called on it.
                result.m_AreaTotal = Utilities.Add(left.m_AreaTotal, right.m_AreaTotal);
                result.m_VolumeBankFill = Utilities.Add(left.m_VolumeBankFill, right.m_VolumeBankFill);
                result.m_AreaFill = Utilities.Add(left.m_AreaFill, right.m_AreaFill);

                result.m_VolumeExportImport = Utilities.Add(left.m_VolumeExportImport, right.m_VolumeExportImport);
                result.m_VolumeBankCut = Utilities.Add(left.m_VolumeBankCut, right.m_VolumeBankCut);
                result.m_VolumeAdjusted = Utilities.Add(left.m_VolumeAdjusted, right.m_VolumeAdjusted);
                result.m_AreaCut = Utilities.Add(left.m_AreaCut, right.m_AreaCut);
                result.m_VolumePerOneTenth = Utilities.Add(left.m_VolumePerOneTenth, right.m_VolumePerOneTenth);
                return result;
            }

            /// <summary>
            /// Converts each numeric value to its display text, areas through Area and volumes
            /// through Volume. It returns this so calls can be chained, as in DataTable.Complete.
            /// Calling it again after the numbers change refreshes the text.
            /// </summary>
            public DataRow Complete()
            {
                AreaTotal = Area(m_AreaTotal);
                AreaFill = Area(m_AreaFill);
                VolumeAdjusted = Volume(m_VolumeAdjusted);
                VolumePerOneTenth = Volume(m_VolumePerOneTenth);
                VolumeBankFill = Volume(m_VolumeBankFill);
                VolumeBankCut = Volume(m_VolumeBankCut);
                VolumeExportImport = Volume(m_VolumeExportImport);
                AreaCut = Area(m_AreaCut);

                return this;
            }
        }

        /// <summary>
        /// The computed mass earthwork table. It holds the per-AOI Data summaries, a flat list of
        /// per-site lines for the expanded view, and a grand total that Complete fills.
        /// </summary>
        private class MassData
        {
            private MassEarthworkAreaAndVolume m_total;
            private readonly List<Data> _summaries = new List<Data>();
            private readonly List<ExpandedSummaryLine> _expandedSummaries = new List<ExpandedSummaryLine>();

            public string SurfacesUsed { get; private set; } = string.Empty;
            public List<Data> Summaries
            {
                get { return _summaries; }
            }

            public List<ExpandedSummaryLine> ExpandedSummaries
            {
                get { return _expandedSummaries; }
            }

            public MassEarthworkAreaAndVolume Total
            {
                get { return m_total; }
                private set { m_total = value; }
            }

            /// <summary>
            /// The header starts from MassEarthworkTableHeader, and the constructor then overwrites
            /// its Title and SummaryTitle.
            /// </summary>
            public TableHeader TableHeaderData { get; set; } = MassEarthworkTableHeader;

            public MassData(string surface1, string surface2)
            {
                TableHeaderData.Title = Strings.IndividualSiteRegionEarthworkSummary;
                TableHeaderData.SummaryTitle = string.Empty;

                // The surfaces caption is formatted only when both names are non-null; otherwise
                // SurfacesUsed stays empty.
                if (surface1 != null && surface2 != null)
                {
                    SurfacesUsed = string.Format(Strings.TakeoffReport_MassEarthworkSurfaceNames, surface1, surface2);
                }
            }

            /// <summary>
            /// Appends the AOI summary plus one expanded line per site. Only the first site's line
            /// carries the AOI name, so it appears once at the head of its group. Example: AOI
            /// "North" with sites S1 and S2 gives ("North", S1) and ("", S2). An AOI with no sites
            /// adds a summary but no expanded lines.
            /// </summary>
            public void Add(Data aoi)
            {
                Summaries.Add(aoi);
                string name = aoi.AoiName;
                foreach (MassEarthworkAreaAndVolume site in aoi.SiteImprovements)
                {
                    ExpandedSummaries.Add(new ExpandedSummaryLine(name, site));
                    name = string.Empty;
                }
            }

            public MassData Complete(LinearType shortLengthUnitsToUse, TakeoffReportSettings settings)
            {
                // The header's empty state is set from whether any summary has been added.
                TableHeaderData.SetTableEmptyState(Summaries.Count > 0);

                // When the custom report view model reports overlapping AOIs, Total is set to null
                // instead of being summed. Null settings, or a null view model, fall through to
                // the summing branch.
                if (settings?.CustomTakeoffReportViewModel != null && settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
                {
                    Total = null;
                }
                else
                {
                    // Data.Total receives the units, every summary and the settings, which may be
                    // null here.
                    Total = Data.Total(shortLengthUnitsToUse, Summaries, settings);
                }

                return this;
            }
        }
        #endregion
        #region Classes for the mass earthworks UI (not computed)

        /// <summary>
        /// All of the volumes and areas for the given data 
        /// </summary>
        public partial class AllIndividualSiteRegionEarthworkVolumesAndAreas
        {
            /// <summary>
            /// The surfaces used during this calculation.
            /// </summary>
            public string SurfacesUsed { get; private set; } = string.Empty;
            /// <summary>
            /// m_sites keeps AOI groups in first-seen order until Complete sorts them. m_lookup
            /// maps each AOI name to that same instance, so all rows for one AOI land in one group.
            /// Both are updated together when an AOI first appears.
            /// </summary>
            private readonly List<EarthworkVolumeAndAreaAoi> m_sites = new List<EarthworkVolumeAndAreaAoi>();
            private Dictionary<string, EarthworkVolumeAndAreaAoi> m_lookup = new Dictionary<string, EarthworkVolumeAndAreaAoi>();

            /// <summary>
            /// All of the volumes and areas for the given data 
            /// </summary>
            public List<EarthworkVolumeAndAreaAoi> Sites
            {
                get { return m_sites; }
            }

            /// <summary>
            /// Create a new instance
            /// </summary>
            /// <param name="surface1">first surface name</param>
            /// <param name="surface2">second surface name</param>
            public AllIndividualSiteRegionEarthworkVolumesAndAreas(string surface1, string surface2)
            {
                if(surface1 != null && surface2 != null)
                {
                    SurfacesUsed = string.Format(Strings.TakeoffReport_MassEarthworkSurfaceNames, surface1, surface2);
                }
            }

            /// <summary>
            /// Add a row to the internal tables.
            /// </summary>
            /// <param name="row">Information to add.</param>               
            /// <param name="isBankOnly"></param>
            /// <param name="shortLengthUnitsToUse">Short length units to use.</param>
            public void Add(QuantitiesDataSet.IndividualRegionMassEarthworksRow row, bool isBankOnly, LinearType shortLengthUnitsToUse)
            {
                // Rows are grouped by row.AOI: the first row for an AOI creates and registers its
                // group, and later rows reuse it. Because row.AOI is a Dictionary key, a null
                // value makes the lookup throw ArgumentNullException.
                EarthworkVolumeAndAreaAoi aoi;
                // is this a site we've seen before?
                if(m_lookup.ContainsKey(row.AOI))
                {
                    aoi = m_lookup[row.AOI];
                }
                else
                {
                    aoi = new EarthworkVolumeAndAreaAoi(row.AOI);
                    Sites.Add(aoi);
                    m_lookup.Add(row.AOI, aoi);
                }
                // The AOI group decides which site the row belongs to. isBankOnly and the units
                // are passed through unchanged.
                aoi.Add(row, isBankOnly, shortLengthUnitsToUse);
            }

            /// <summary>
            /// Add a row to the internal tables.
            /// </summary>
            /// <param name="row">Information to add.</param>
            /// <param name="volumesPerAOIDataTable">Data table.</param>
            /// <param name="isBankOnly"></param>
            /// <param name="shortLengthUnitsToUse">Short length units to use.</param>
            public void Add(QuantitiesDataSet.VolumesRow row, QuantitiesDataSet.VolumesPerAOIDataTable volumesPerAOIDataTable, bool isBankOnly, LinearType shortLengthUnitsToUse)
            {
                // Groups rows by AOI in the same way as the other overload, but the AOI group also
                // receives the per-AOI volumes table.
                EarthworkVolumeAndAreaAoi aoi;
                // is this a site we've seen before?
                if(m_lookup.ContainsKey(row.AOI))
                {
                    aoi = m_lookup[row.AOI];
                }
                else
                {
                    aoi = new EarthworkVolumeAndAreaAoi(row.AOI);
                    Sites.Add(aoi);
                    m_lookup.Add(row.AOI, aoi);
                }

                aoi.Add(row, volumesPerAOIDataTable, isBankOnly, shortLengthUnitsToUse);
            }
            /// <summary>
            /// Complete the process
            /// </summary>
            /// <param name="shortLengthUnitsToUse">Short length units to use.</param>
            /// <param name="settings">Takeoff report settings.</param>
            /// <returns>a reference to this instance</returns>
            public AllIndividualSiteRegionEarthworkVolumesAndAreas Complete(LinearType shortLengthUnitsToUse, TakeoffReportSettings settings)
            {
                // Sorting is done here, after all rows are added, with AOI names compared through
                // Compare.SmartCompare. Each AOI then sorts and completes its own sites, so the
                // whole tree ends up ordered from the top down.
                m_sites.Sort();
                foreach(EarthworkVolumeAndAreaAoi site in Sites)
                {
                    site.Complete(shortLengthUnitsToUse, settings);
                }
                return this;
            }
        }

        /// <summary>
        /// The volumes and areas for one site improvement
        /// </summary>
        public class EarthworkVolumeAndAreaAoi : IComparable<EarthworkVolumeAndAreaAoi>
        {
            /// <summary>
            /// Set once by the constructor and used as the sort key.
            /// </summary>
            private string m_aoi;

            /// <summary>
            /// Compare the two sites for sorting
            /// </summary>
            /// <param name="other">The instance to compare to this one</param>
            /// <returns>less than zero if this instance preceeds other instance, zero if they occur in the same position in the sort order, and greather than zero if this instance follows the other</returns>
            public int CompareTo(EarthworkVolumeAndAreaAoi other)
            {
                return Compare.SmartCompare(AOI, other.AOI);
            }

            /// <summary>
            /// The name of the AOI.
            /// </summary>
            public string AOI
            {
                get { return m_aoi; }
                private set { m_aoi = value; }
            }
            /// <summary>
            /// m_sites keeps site groups in insertion order until Complete sorts them. m_lookup
            /// maps the grouping key, derived from the row's base name, to its group.
            /// </summary>
            private readonly List<EarthworkVolumeAndAreaSite> m_sites = new List<EarthworkVolumeAndAreaSite>();
            private Dictionary<string, EarthworkVolumeAndAreaSite> m_lookup = new Dictionary<string, EarthworkVolumeAndAreaSite>();

            /// <summary>
            /// Volumes and areas for each site
            /// </summary>
            public List<EarthworkVolumeAndAreaSite> SiteImprovements
            {
                get { return m_sites; }
            }

            /// <summary>
            /// Create a new instance
            /// </summary>
            /// <param name="aoi">the site name</param>
            public EarthworkVolumeAndAreaAoi(string aoi)
            {
                AOI = aoi;
            }

            /// <summary>
            /// Add a row to the internal tables.
            /// </summary>
            /// <param name="row">Information to add.</param>         
            /// <param name="isBankOnly"></param>
            /// <param name="shortLengthUnitsToUse">Short length units to use.</param>
            public void Add(QuantitiesDataSet.IndividualRegionMassEarthworksRow row, bool isBankOnly, LinearType shortLengthUnitsToUse)
            {
                // Rows are grouped by row.BaseName. When the base name equals Strings.FaceName,
                // the group is named after row.SiteImprovement and gets true as its second
                // argument. The key is still the base name, so all such rows in one AOI share one
                // group named after the first of them. Example: face rows for site improvements
                // P1, then P2, both go to a group labelled P1.
                EarthworkVolumeAndAreaSite site;
                if(m_lookup.ContainsKey(row.BaseName))
                {
                    site = m_lookup[row.BaseName];
                }
                else
                {
                    if (row.BaseName == Strings.FaceName)
                    {
                        site = new EarthworkVolumeAndAreaSite(row.SiteImprovement, true);
                    }
                    else
                    {
                        site = new EarthworkVolumeAndAreaSite(row.BaseName, false);
                    }
                    if (m_lookup.ContainsKey(row.BaseName))
                    {
                        m_lookup.Remove(row.BaseName);
                    }
                    m_lookup.Add(row.BaseName, site);
                    SiteImprovements.Add(site);
                }
                // The site's Add can return null, and then nothing further happens. Otherwise the
                // returned record is updated with the short length units.
                MassEarthworkAreaAndVolume record = site.Add(row, isBankOnly, shortLengthUnitsToUse);  
                if (record == null) return;
                record.Update(shortLengthUnitsToUse);
            }

            /// <summary>
            /// Add a row to the internal tables.
            /// </summary>
            /// <param name="row">Information to add.</param>
            /// <param name="volumesPerAOIDataTable">Data table.</param>
            /// <param name="isBankOnly"></param>
            /// <param name="shortLengthUnitsToUse">Short length units to use.</param>
            public void Add(QuantitiesDataSet.VolumesRow row, QuantitiesDataSet.VolumesPerAOIDataTable volumesPerAOIDataTable, bool isBankOnly, LinearType shortLengthUnitsToUse)
            {
                EarthworkVolumeAndAreaSite site;
                // An empty base name is replaced by a resource string before grouping, so all rows
                // in one AOI with an empty base name collect under that single label.
                string baseName = row.BaseName;
                if (baseName == string.Empty)
                {
                    baseName = AssemblyContext.GetResourceString(MaterialsReportResourcesNames.AssembliesRecords_RawMMR, true);
                }
                if(m_lookup.ContainsKey(baseName))
                {
                    site = m_lookup[baseName];
                }
                else
                {
                    site = new EarthworkVolumeAndAreaSite(baseName, false);
                    if (m_lookup.ContainsKey(baseName))
                    {
                        m_lookup.Remove(baseName);
                    }
                    m_lookup.Add(baseName, site);
                    SiteImprovements.Add(site);
                }

                // Unlike the other overload, site.Add here also receives the per-AOI volumes
                // table. A null result is skipped in the same way.
                MassEarthworkAreaAndVolume record = site.Add(row, volumesPerAOIDataTable, isBankOnly, shortLengthUnitsToUse);
                if (record == null) return;
                record.Update(shortLengthUnitsToUse);
            }

            /// <summary>
            /// Complete the process
            /// </summary>
            /// <param name="shortLengthUnitsToUse">Short length units to use.</param>
            /// <param name="settings">Takeoff report settings.</param>
            /// <returns>a reference to this instance</returns>
            public EarthworkVolumeAndAreaAoi Complete(LinearType shortLengthUnitsToUse, TakeoffReportSettings settings)
            {
                // Sites are sorted with EarthworkVolumeAndAreaSite's own comparison, then each is
                // completed with the same units and settings.
                SiteImprovements.Sort();
                foreach(EarthworkVolumeAndAreaSite site in SiteImprovements)
                {
                    site.Complete(shortLengthUnitsToUse, settings);
                }

                return this;
            }
        }

        /// <summary>
        /// One AOI's volumes and areas
        /// </summary>
        private partial class Data : IComparable<Data>
        {
            /// <summary>
            /// Backing fields for AoiName, whose setter is private, and for a
            /// MassEarthworkAreaAndVolume total. MassData reads AoiName and SiteImprovements from
            /// these objects and passes its whole list of them to Data.Total.
            /// </summary>
            private string m_aoi;
            private MassEarthworkAreaAndVolume m_total;

            #region Public Properties

            /// <summary>
            /// The name of the AOI.
            /// </summary>
            public string AoiName
            {
                get { return m_aoi; }
                private set { m_aoi = value; }
            }
            #endregion
        }
        #endregion
    }
}
