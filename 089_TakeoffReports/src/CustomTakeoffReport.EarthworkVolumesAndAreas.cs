/*
 * Holds the nested row and grouping types that an earthwork takeoff report uses to hold areas and
 * volumes per AOI, per site improvement and per material. EarthworkVolumesAndAreas keeps raw
 * numbers in public fields and fills matching display strings only when Complete is called, so
 * every summing step works on numbers and formats once at the end. SiteImprovementVolumesAndAreas
 * sorts its lines, sums them into a subtotal and completes it, and
 * SiteImprovementVolumesAndAreasPerAoi groups those per AOI.
 * IndividualSiteRegionEarthworkVolumesAndAreasLine wraps MassEarthworkAreaAndVolume rows with an
 * AOI name. AppendMaterialQuantitiesDataToTable turns one AOI summary into a block of table rows,
 * adding its figures to the shared Total.
 */
using System;
using System.Collections.Generic;
using Brimeto.Sdk.Construction;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Surfaces;
using Brimeto.Vce.Mvm;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Model.AlignmentModel;

namespace Takeoff.Reports
{
    public partial class CustomTakeoffReport : TakeoffReport
    {
        #region Nested Types
        private partial class SiteRegionEarthworkSummaries
        {
            /// <summary>
            /// Text naming the cut and fill surfaces; it stays empty unless the constructor
            /// receives both surface names.
            /// </summary>
            public string SurfacesUsed
            {
                get { return m_SurfacesUsed; }
                private set { m_SurfacesUsed = value; }   // store a value of the surfaces used.
            }
            private string m_SurfacesUsed = string.Empty;

            /// <summary>
            /// Read-only reference to a list created with the object; callers add to it in place
            /// rather than replacing it.
            /// </summary>
            public List<SiteRegionEarthworkSummary> Summaries { get { return m_Summaries; } }
            List<SiteRegionEarthworkSummary> m_Summaries = new List<SiteRegionEarthworkSummary>();

            public List<MassEarthworkAreaAndVolumeEx> ExpandedSummaries { get { return m_ExpandedSummaries; } }
            List<MassEarthworkAreaAndVolumeEx> m_ExpandedSummaries = new List<MassEarthworkAreaAndVolumeEx>();

            // Property that holds the total of all volumes and areas.
            public MassEarthworkAreaAndVolume Total { get { return m_Total; } private set { m_Total = value; } }
            private MassEarthworkAreaAndVolume m_Total;

            /// <summary>
            /// TableHeaderData is already set by its property initializer when this body runs, so
            /// the title assignments below write onto that header object.
            /// </summary>
            public SiteRegionEarthworkSummaries(string cutSurfaceName, string fillSurfaceName)
            {
                TableHeaderData.Title = Strings.IndividualSiteRegionEarthworkSummary;
                TableHeaderData.SummaryTitle = String.Empty;
                // If either surface name is null, no surface text is built and SurfacesUsed keeps
                // its empty default.
                if (cutSurfaceName != null && fillSurfaceName != null)
                {
                    SurfacesUsed = string.Format(
                        Strings.TakeoffReport_MassEarthworkSurfaceNames, cutSurfaceName, fillSurfaceName);
                }
            }

            public TableHeader TableHeaderData { get; set; } = m_TableHeaderData;
        }

        /// <summary>
        /// Numeric fields are public so the + operator and copy constructors can combine them
        /// directly; the string properties stay null until Complete formats them.
        /// </summary>
        private class EarthworkVolumesAndAreas : IComparable<EarthworkVolumesAndAreas>
        {
            /// <summary>
            /// Rows sort by Name through SmartCompare; other must not be null, as its Name is read
            /// directly.
            /// </summary>
            public int CompareTo(EarthworkVolumesAndAreas other)
            {
                return Brimeto.Sdk.UI.Compare.SmartCompare(Name, other.Name);
            }

            public string Name { get; set; }

            public double m_AreaTotal = 0;
            public string AreaTotal { get; private set; }

            public double m_AreaCut = 0;
            public string AreaCut { get; private set; }

            public double m_AreaFill = 0;
            public string AreaFill { get; private set; }

            public double m_VolumeBankCut = 0;
            public string VolumeBankCut { get; private set; }

            public double m_VolumeAdjusted = 0;
            public string VolumeAdjusted { get; private set; }

            public double m_VolumeBankFill = 0;
            public string VolumeBankFill { get; private set; }

            public double m_VolumeExportImport = 0;
            public string VolumeExportImport { get; private set; }

            public double m_VolumePerOneTenth = 0;
            public string VolumePerOneTenth { get; private set; }

            public EarthworkVolumesAndAreas()
            {
            }
            /// <summary>
            /// Copies only the name and the numeric fields, not the formatted strings, so a copy
            /// needs Complete before its strings can be shown.
            /// </summary>
            public EarthworkVolumesAndAreas(EarthworkVolumesAndAreas line)
            {
                this.Name = line.Name;
                this.m_AreaTotal = line.m_AreaTotal;
                this.m_AreaCut = line.m_AreaCut;
                this.m_AreaFill = line.m_AreaFill;
                this.m_VolumeBankCut = line.m_VolumeBankCut;
                this.m_VolumeAdjusted = line.m_VolumeAdjusted;
                this.m_VolumeBankFill = line.m_VolumeBankFill;
                this.m_VolumeExportImport = line.m_VolumeExportImport;
                this.m_VolumePerOneTenth = line.m_VolumePerOneTenth;
            }

            // Used to calculate subtotals and total.
            public static EarthworkVolumesAndAreas operator +(EarthworkVolumesAndAreas left, EarthworkVolumesAndAreas right)
            {
                EarthworkVolumesAndAreas summary = new EarthworkVolumesAndAreas();

                if (string.IsNullOrEmpty(summary.Name))
                {
                    summary.Name = right.Name;
                }
                else if (right != null)
                {
                    summary.Name = "(" + left.Name + ", " + right.Name + ")";
                }

                // Each quantity is combined field by field through Utilities.Add into a new
                // object, leaving both operands unchanged.
                summary.m_AreaTotal = Utilities.Add(left.m_AreaTotal, right.m_AreaTotal);
                summary.m_AreaCut = Utilities.Add(left.m_AreaCut, right.m_AreaCut);
                summary.m_AreaFill = Utilities.Add(left.m_AreaFill, right.m_AreaFill);
                summary.m_VolumeBankCut = Utilities.Add(left.m_VolumeBankCut, right.m_VolumeBankCut);
                summary.m_VolumeAdjusted = Utilities.Add(left.m_VolumeAdjusted, right.m_VolumeAdjusted);
                summary.m_VolumeBankFill = Utilities.Add(left.m_VolumeBankFill, right.m_VolumeBankFill);
                summary.m_VolumeExportImport = Utilities.Add(left.m_VolumeExportImport, right.m_VolumeExportImport);
                summary.m_VolumePerOneTenth = Utilities.Add(left.m_VolumePerOneTenth, right.m_VolumePerOneTenth);

                return summary;
            }

            /// <summary>
            /// Fills every display string from its numeric field, areas through Area and volumes
            /// through Volume, and returns this so a call can be chained after construction or
            /// summing.
            /// </summary>
            public EarthworkVolumesAndAreas Complete()
            {
                AreaTotal = Area(m_AreaTotal);
                AreaCut = Area(m_AreaCut);
                AreaFill = Area(m_AreaFill);

                VolumeBankCut = Volume(m_VolumeBankCut);
                VolumeAdjusted = Volume(m_VolumeAdjusted);
                VolumeBankFill = Volume(m_VolumeBankFill);
                VolumeExportImport = Volume(m_VolumeExportImport);
                VolumePerOneTenth = Volume(m_VolumePerOneTenth);

                return this;
            }
        }

        /// <summary>
        /// A group of lines sharing one site improvement; Complete must run before SubTotal is
        /// read, as it is null until then.
        /// </summary>
        private class SiteImprovementVolumesAndAreas : IComparable<SiteImprovementVolumesAndAreas>
        {
            public int CompareTo(SiteImprovementVolumesAndAreas other)
            {
                return Brimeto.Sdk.UI.Compare.SmartCompare(SiteImprovementName, other.SiteImprovementName);
            }

            /// <summary>
            /// Gets or sets the name for the site improvement.  This is constant within this section.  It is sored at the first level
            /// to minimize memory.
            /// </summary>
            public string SiteImprovementName { get; private set; }

            public List<EarthworkVolumesAndAreas> VolumesAndAreas { get; set; } = new List<EarthworkVolumesAndAreas>();

            public EarthworkVolumesAndAreas SubTotal { get; private set; }

            /// <summary>
            /// The lines are sorted first so they appear in name order, then summed into a fresh
            /// zero-valued subtotal; only the subtotal is formatted here, so each line needs its
            /// own Complete call.
            /// </summary>
            public SiteImprovementVolumesAndAreas Complete()
            {
                VolumesAndAreas.Sort();

                SubTotal = new EarthworkVolumesAndAreas();

                foreach (EarthworkVolumesAndAreas line in VolumesAndAreas)
                {
                    // Each += builds a new EarthworkVolumesAndAreas, so SubTotal is replaced on
                    // every pass rather than changed in place.
                    SubTotal += line;
                }

                SubTotal.Complete();

                return this;
            }
        }

        /// <summary>
        /// Groups site-improvement subtotals under one AOI; the list is created once and exposed
        /// read-only, so callers add to it in place.
        /// </summary>
        private class SiteImprovementVolumesAndAreasPerAoi : IComparable<SiteImprovementVolumesAndAreasPerAoi>
        {
            private readonly List<SiteImprovementVolumesAndAreas> m_SiteImprovments = new List<SiteImprovementVolumesAndAreas>();

            /// <summary>
            /// AOI groups sort by AoiName through SmartCompare.
            /// </summary>
            public int CompareTo(SiteImprovementVolumesAndAreasPerAoi other)
            {
                return Brimeto.Sdk.UI.Compare.SmartCompare(AoiName, other.AoiName);
            }

            /// <summary>
            /// Gets or sets the Name of the AOI.  This is a constant for the section so it is stored in the first level to minmize memory.
            /// </summary>
            public string AoiName { get; set; }

            /// <summary>
            /// Gets the collection of SiteImprovements, one for each site impromvment that has earthwork within it in layer.
            /// That per site-improvement break is used to group the earthwks the same height into subtotals as they have the
            /// same depth of topsoil and aggregate in that site-improvement assigned to them.
            /// </summary>
            public List<SiteImprovementVolumesAndAreas> SiteImprovements => m_SiteImprovments;

        }

        /// <summary>
        /// A completed line tagged with an AOI name, built by copying an existing line's numbers.
        /// </summary>
        private class VolumesAndAreasPerAoiLine : EarthworkVolumesAndAreas
        {
            public string AoiName => m_AoiName;

            private readonly string m_AoiName;

            public VolumesAndAreasPerAoiLine(string aoiName, EarthworkVolumesAndAreas line)
                : base(line)
            {
                m_AoiName = aoiName;
                // Called in the constructor so every instance, including each one made by the +
                // operator, has its display strings set as soon as it is built.
                Complete();
            }

            // Calculate the totals across all AOIs
            public static VolumesAndAreasPerAoiLine operator +(VolumesAndAreasPerAoiLine left, VolumesAndAreasPerAoiLine right)
            {
                // The casts select the base operator, which sums the numbers; the result is
                // wrapped with an empty AOI name because a sum across AOIs belongs to none of
                // them.
                EarthworkVolumesAndAreas eva = (EarthworkVolumesAndAreas)left + (EarthworkVolumesAndAreas)right;

                return new VolumesAndAreasPerAoiLine(string.Empty, eva);
            }
        }

        private class IndividualSiteRegionEarthworkVolumesAndAreasLine : MassEarthworkAreaAndVolume
        {
            /// <summary>
            /// Builds an empty row for a heading or filler line; an empty or null Aoi leaves m_Aoi
            /// null.
            /// </summary>
            public IndividualSiteRegionEarthworkVolumesAndAreasLine(
                string Aoi,
                LinearType linearType)
            {
                Update(linearType);
                if (!string.IsNullOrEmpty(Aoi))
                {
                    m_Aoi = Aoi;
                }
            }

            // Clone the line.
            public IndividualSiteRegionEarthworkVolumesAndAreasLine(IndividualSiteRegionEarthworkVolumesAndAreasLine line)
            : base(line)
            {
                m_Aoi = line.Aoi;
            }


            /// <summary>
            /// Copies the AOI summary's figures into the row; the summary's neutral area becomes
            /// the on-grade area, and SiteImprovementName is left empty when the material name
            /// equals the AOI name, so an AOI-only row has no second label.
            /// </summary>
            public IndividualSiteRegionEarthworkVolumesAndAreasLine(
                string Aoi,
                string MaterialName,
                AoiSummary aoiSummary,
                LinearType linearType)
            {
                m_Aoi = Aoi;
                SiteImprovementName = (Aoi == MaterialName) ? string.Empty : MaterialName;

                this.m_AreaTotal = aoiSummary.m_AreaTotal;
                this.m_AreaCut = aoiSummary.m_AreaCut;
                this.m_AreaFill = aoiSummary.m_AreaFill;
                this.m_AreaOnGrade = aoiSummary.m_AreaNeutral;
                this.m_BankCut = aoiSummary.m_BankCut;
                this.m_BankFill = aoiSummary.m_BankFill;
                this.m_AdjustedVolume = aoiSummary.m_AdjustedVolume;
                this.m_ExportImport = aoiSummary.m_ExportImport;
                // Convert the distance and volume units as needed.
                Update(linearType);
            }

            // New constructor that takes AOI and MaterialName strings and a base class "MassEarthworkAreaAndVolume"
            public IndividualSiteRegionEarthworkVolumesAndAreasLine(
            string Aoi,
            string MaterialName,
            MassEarthworkAreaAndVolume line,
            LinearType linearType)
                : base(line) // call the base constructor
            {
                m_Aoi = Aoi;
                SiteImprovementName = (Aoi == MaterialName) ? string.Empty : MaterialName;
                // Convert the distance and volume units as needed.
                Update(linearType);
            }

            // Constructor that takes the AOI name and copies a "MassEarthworkAreaAndVolume" without unit conversion.
            public IndividualSiteRegionEarthworkVolumesAndAreasLine(
             string Aoi,
             string MaterialName,
             MassEarthworkAreaAndVolume line)
                 : base(line) // call the base constructor
            {
                m_Aoi = Aoi;
            }


            /// <summary>
            /// Sums both rows with MassEarthworkAreaAndVolume.Add and keeps the left row's AOI, so
            /// the running total carries the AOI of the first row it was built from.
            /// </summary>
            public static IndividualSiteRegionEarthworkVolumesAndAreasLine operator +(IndividualSiteRegionEarthworkVolumesAndAreasLine left,
                IndividualSiteRegionEarthworkVolumesAndAreasLine right)
            {
                MassEarthworkAreaAndVolume line = MassEarthworkAreaAndVolume.Add(left, right);
                return new IndividualSiteRegionEarthworkVolumesAndAreasLine(left.Aoi, left.SiteImprovementName, line);
            }

            /// <summary>
            /// Gets the name of the AOI.
            /// </summary>
            public string Aoi => m_Aoi;

            private readonly string m_Aoi;
        }

        private partial class IndividualSiteRegionEarthworkVolumesAndAreas
        {
            /// <summary>
            /// Scans the Sites list linearly and stops at the first site whose AOI equals aoi; an
            /// empty list gives false, and aoi must not be null because Equals is called on it.
            /// </summary>
            private bool ListOfAOIsForMaterialsContains(string aoi, AllIndividualSiteRegionEarthworkVolumesAndAreas allMaterialVolumesAndAreasPerAoi)
            {
                foreach (EarthworkVolumeAndAreaAoi siteItem in allMaterialVolumesAndAreasPerAoi.Sites)
                {
                    if (aoi.Equals(siteItem.AOI))
                        return true;
                }

                return false;
            }


            /// <summary>
            /// Appends the rows for the AOI at index line of summaryVolumesPerAoi: the AOI's own
            /// row, then any material rows for that AOI, then totalVolumeAndArea.
            /// MaterialQuantities_ is passed by ref so it is created on the first call and reused
            /// by the caller for later AOIs.
            /// </summary>
            private void AppendMaterialQuantitiesDataToTable(LinearType linearType, TakeoffReportSettings settings, SummaryOfAreasAndVolumes summaryVolumesPerAoi, IQuantitiesDataSet quantitiesDataSet,
                ref VolumesPerMaterialShowingAdjustedVolumes MaterialQuantities_, IndividualSiteRegionEarthworkVolumesAndAreasLine totalVolumeAndArea, int line)
            {
                bool hasMaterialQuantitiesData = false;
                string aoi = summaryVolumesPerAoi.AreaAndVolumes[line].Name;
                string MaterialName = ReportDataGenerator.RemainingAreaAoiString;

                // The material name passed here is the remaining-area label, so the row's
                // SiteImprovementName becomes that label unless the AOI name itself equals it.
                IndividualSiteRegionEarthworkVolumesAndAreasLine volumeAndAreaLine = new IndividualSiteRegionEarthworkVolumesAndAreasLine(aoi, MaterialName,
                    summaryVolumesPerAoi.AreaAndVolumes[line], linearType);
                volumeAndAreaLine.Update(linearType);

                VolumesAndAreas.Add(volumeAndAreaLine);
                // The AOI's figures join the running Total before any material rows are built, so
                // material rows never add to Total.
                Total += volumeAndAreaLine;

                // Created lazily from the data set and settings; if Create returns null the
                // material section is skipped and creation is tried again on the next call.
                if (null == MaterialQuantities_)
                {
                    MaterialQuantities_ = VolumesPerMaterialShowingAdjustedVolumes.Create(quantitiesDataSet, settings);
                }
                if (null != MaterialQuantities_)
                {
                    foreach (MaterialsPerAoi MaterialQuantities in MaterialQuantities_.MaterialsPerAOI)
                    {
                        // Only the first materials entry whose AoiName matches is used; the break
                        // below ends the search even when that entry has no materials.
                        if (MaterialQuantities.AoiName.Equals(aoi))
                        {
                            if (MaterialQuantities.Materials.Count > 0)
                            {
                                hasMaterialQuantitiesData = true;

                                // Include some quantites for material in this aoi.
                                IndividualSiteRegionEarthworkVolumesAndAreasLine aoiSummaryForMaterial =
                                    new IndividualSiteRegionEarthworkVolumesAndAreasLine(string.Empty, linearType);
                                aoiSummaryForMaterial.SiteImprovementName = Strings.TakeoffReport_RemainingMaterial;
                                VolumesAndAreas.Add(aoiSummaryForMaterial);

                                foreach (MaterialVolumesAndAreas materialItem in MaterialQuantities.Materials)
                                {
                                    aoiSummaryForMaterial = new IndividualSiteRegionEarthworkVolumesAndAreasLine(string.Empty, linearType);
                                    aoiSummaryForMaterial.SiteImprovementName = string.Format(Strings.TakeoffReport_EarthworkVolumesAndAreas_MaterialFmt, materialItem.MaterialName);
                                    // Each material row carries only two figures: available bank
                                    // cut shown as bank cut and compacted fill supplied shown as
                                    // adjusted volume; all other quantities stay at their
                                    // defaults.
                                    aoiSummaryForMaterial.m_BankCut = materialItem.m_AvailableBankCut;
                                    aoiSummaryForMaterial.m_AdjustedVolume = materialItem.m_CompactedFillSupplied;

                                    aoiSummaryForMaterial.Update(linearType);
                                    VolumesAndAreas.Add(aoiSummaryForMaterial);
                                }
                            }
                            break;
                        }
                    }
                }
                // The running total row follows the AOI's block whether or not material rows were
                // added.
                VolumesAndAreas.Add(totalVolumeAndArea);
                // Show the AOI total if material quantities were added and no AOIs overlap.
                if (hasMaterialQuantitiesData
                    && !settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
                {
                    // The total label goes in as the material name with an empty AOI, so the two
                    // differ and the label becomes the row's SiteImprovementName, restating the
                    // AOI's own figures under it.
                    string totalStr = Strings.TakeoffReport_EarthworkVolumesAndAreas_TotalFmt;
                    volumeAndAreaLine = new IndividualSiteRegionEarthworkVolumesAndAreasLine(string.Empty, totalStr, summaryVolumesPerAoi.AreaAndVolumes[line], linearType);
                    volumeAndAreaLine.Update(linearType);
                    VolumesAndAreas.Add(volumeAndAreaLine);
                    VolumesAndAreas.Add(totalVolumeAndArea);
                }
            }

        }

        #endregion Nested Types
    }
}
