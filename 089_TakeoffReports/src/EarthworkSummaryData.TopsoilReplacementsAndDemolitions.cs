/*
 * Builds the report rows for two Earthwork Summary sections: topsoil replacement quantities and
 * existing in-ground improvement demolitions. TopsoilReplacment rows are built from dataset rows,
 * summed with the + operator into an optional total, and turned into display strings by Complete.
 * ExistingDemolitionSummary.Create walks the existing area quantity rows and adds one
 * ExistingDemolitionItem per row through ExistingDemolition.Add, building each item with the one
 * made before it. It then blanks repeated AOI names and groups the items into MaterialLayer
 * totals. Both sections skip totals when the report settings say there are no overlapping AOIs,
 * and both take their table header from EarthworkSummaryData.m_DataSetTableHeader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.Units;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;

namespace Takeoff.Reports
{
    /// <summary>
    /// Provides access to the data and logic behind
    /// producing the Earthwork Summary.
    /// </summary>
    public partial class EarthworkSummaryData
    {
        #region Topsoil Replacements


        /// <summary>
        /// Displays summary of topsoil replacement quantities for a given 
        /// replacement type.
        /// </summary>
        public partial class TopsoilReplacements
        {
            /// <summary>
            /// Holds TopsoilReplacment rows, which order by AOI, site improvement and material name
            /// through TopsoilReplacment.CompareTo.
            /// </summary>
            private List<EarthworkSummaryData.TopsoilReplacment> m_AoiData = new List<EarthworkSummaryData.TopsoilReplacment>();
            /// <summary>
            /// Taken from EarthworkSummaryData.m_DataSetTableHeader when the instance is created.
            /// </summary>
            private TableHeader m_TableHeaderData = EarthworkSummaryData.m_DataSetTableHeader;

            /// <summary>
            /// Complete the calucations by summing summary and child amounts.
            /// </summary>
            /// <param name="settings">Home settings.  Used to determine if the section
            /// should be available.</param>
            /// <returns>An instance of this with the summary completed.</returns>
            public TopsoilReplacements Complete(TakeoffReportSettings settings)
            {
                // 
                // AOI data sort.
                // 
                AoiData.Sort();

                // 
                // Only generate totals if the user has ran replacement calculations,
                // and we have at least 2 AOIs.
                // 
                if (settings != null
                    && settings.CustomTakeoffReportViewModel != null
                    && settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI == false)
                {
                    // When settings and its view model are present and report no overlapping AOIs,
                    // the section gets no totals row. A null settings or view model falls through
                    // to the else branch and builds totals.
                    Total = null;
                }
                else
                {
                    // A fresh instance starts every numeric field at Utilities.OneMillion. Each +=
                    // replaces Total with a new instance from the + operator instead of changing
                    // it in place, so with no rows the total keeps those starting values.
                    Total = new TopsoilReplacment();
                    foreach (TopsoilReplacment topsoil in AoiData)
                    {
                        Total += topsoil;
                    }

                    // The + operator leaves the name fields empty, so the total's labels are set
                    // here, after summing.
                    Total.SiteImprovementName = Strings.TakeoffReport_Total;
                    Total.AoiName = Strings.TakeoffReport_AoiTotal;
                    // The display strings are filled in only by Complete, so it has to run after
                    // the last addition.
                    Total.Complete();
                }

                // Returns the same instance so the call can be chained.
                return this;
            }

        }
        /// <summary>
        /// View wrapper around the beans that hide some of the 
        /// 'live' properties of the com interface type.
        /// </summary>
        /// <remarks>May need to lift this code and create seperate classes
        /// for materials as rate is the only 'live' property they have.</remarks>
        public class TopsoilReplacment : IComparable<TopsoilReplacment>
        {

            /// <summary>
            /// Name fields start as empty strings, which the parameterless constructor and the +
            /// operator keep.
            /// </summary>
            private string m_AoiName = string.Empty;
            private string m_SiteImprovement = string.Empty;
            private string m_MaterialName = string.Empty;

            /// <summary>
            /// Replacement area
            /// </summary>
            public double m_ReplacementArea = Utilities.OneMillion;

            /// <summary>
            /// Replacement sloping area
            /// </summary>
            public double m_ReplacementSlopingArea = Utilities.OneMillion;

            /// <summary>
            /// Replacement depth
            /// </summary>
            public double m_ReplacementDepth = Utilities.OneMillion;

            /// <summary>
            /// Replacement bank fill
            /// </summary>
            public double m_ReplacementBankFill = Utilities.OneMillion;

            /// <summary>
            /// Replacement export/import
            /// </summary>
            public double m_ReplacementExportImport = Utilities.OneMillion;

            /// <summary>
            /// Excess bank fill
            /// </summary>
            public double m_ExcessBankFill = Utilities.OneMillion;

            /// <summary>
            /// Excess export/import
            /// </summary>
            public double m_ExcessImportExport = Utilities.OneMillion;

            /// <summary>
            /// Replacement bank fill
            /// </summary>
            private string m_ReplacementBankFillString;

            /// <summary>
            /// Replacement export/import
            /// </summary>
            private string m_ReplacementExportImportString;

            /// <summary>
            /// Excess bank fill
            /// </summary>
            private string m_ExcessBankFillString;

            /// <summary>
            /// Excess export/import
            /// </summary>
            private string m_ExcessImportExportString;
            /// <summary>
            /// Replacement bankfill string value
            /// </summary>
            public string ReplacementBankFill
            {
                // Holds the text that Complete produces from m_ReplacementBankFill. It stays null
                // until Complete runs, and the same holds for the other three string properties.
                get { return m_ReplacementBankFillString; }
                set { m_ReplacementBankFillString = value; }
            }

            /// <summary>
            /// Replacement export/import string value
            /// </summary>
            public string ReplacementExportImport
            {
                get { return m_ReplacementExportImportString; }
                set { m_ReplacementExportImportString = value; }
            }

            /// <summary>
            /// Excess bank fill string value
            /// </summary>
            public string ExcessBankFill
            {
                get { return m_ExcessBankFillString; }
                set { m_ExcessBankFillString = value; }
            }

            /// <summary>
            /// Excess export/import string value
            /// </summary>
            public string ExcessImportExport
            {
                get { return m_ExcessImportExportString; }
                set { m_ExcessImportExportString = value; }
            }

            /// <summary>
            /// Orders rows by AOI name, then site improvement name, then material name, each
            /// through Compare.SmartCompare; a later key only decides ties. A null other throws
            /// NullReferenceException because its properties are read directly.
            /// </summary>
            public int CompareTo(TopsoilReplacment other)
            {
                int result = Compare.SmartCompare(this.AoiName, other.AoiName);
                if (result == 0)
                {
                    result = Compare.SmartCompare(this.SiteImprovementName, other.SiteImprovementName);
                    if (result == 0)
                    {
                        result = Compare.SmartCompare(this.MaterialName, other.MaterialName);
                    }
                }

                return result;
            }

            public string AoiName
            {
                get { return m_AoiName; }
                set { m_AoiName = value; }
            }

            public string SiteImprovementName
            {
                get { return m_SiteImprovement; }
                set { m_SiteImprovement = value; }
            }

            public string MaterialName
            {
                get { return m_MaterialName; }
                set { m_MaterialName = value; }
            }

            public TopsoilReplacment()
            {
            }

            /// <summary>
            /// Copies the three names and the four volume doubles only. The area and depth fields
            /// keep their OneMillion starting values, and the display strings stay null until
            /// Complete is called on the copy.
            /// </summary>
            public TopsoilReplacment(TopsoilReplacment other)
            {
                AoiName = other.AoiName;
                SiteImprovementName = other.SiteImprovementName;
                MaterialName = other.MaterialName;
                m_ReplacementBankFill = other.m_ReplacementBankFill;
                m_ReplacementExportImport = other.m_ReplacementExportImport;
                m_ExcessBankFill = other.m_ExcessBankFill;
                m_ExcessImportExport = other.m_ExcessImportExport;
            }

            /// <summary>
            /// Constructor that takes dataset objects and extracts data for the report
            /// </summary>
            /// <param name="aoiName">Aoi name</param>
            /// <param name="siteImprovement">Site Improvement</param>
            /// <param name="materialName">Material name</param>
            /// <param name="planarArea">Planar Area</param>
            /// <param name="surfaceArea">Surface area</param>
            /// <param name="depth">Depth</param>
            /// <param name="replacementVolume">Calculated volume data</param>
            /// <param name="excessVolume">Excess volume data</param>
            public TopsoilReplacment(string aoiName, string siteImprovement, string materialName, double planarArea, double surfaceArea, double depth, QuantitiesDataSet.TopsoilVolumeReplacementRow replacementVolume, QuantitiesDataSet.TopsoilVolumeExcessRow excessVolume)
            {
                AoiName = aoiName;
                SiteImprovementName = siteImprovement;
                MaterialName = materialName;
                m_ReplacementArea = planarArea;
                m_ReplacementSlopingArea = surfaceArea;
                m_ReplacementDepth = depth;

                // A missing replacement row counts as zero bank fill and zero import/export
                // instead of keeping the OneMillion starting value.
                if (replacementVolume != null)
                {
                    m_ReplacementBankFill = replacementVolume.BankRequired;
                    m_ReplacementExportImport = replacementVolume.BankExcessDeficit;
                }
                else
                {
                    m_ReplacementBankFill = 0.0;
                    m_ReplacementExportImport = 0.0;
                }

                if (excessVolume != null)
                {
                    m_ExcessBankFill = excessVolume.BankRequired;
                    m_ExcessImportExport = excessVolume.BankExcessDeficit;
                }
                else
                {
                    // Without an excess row, the excess import/export falls back to the
                    // replacement import/export set above, so the order of the two blocks matters.
                    // For example, a replacement BankExcessDeficit of 12.5 with no excess row
                    // gives 0 excess bank fill and 12.5 excess import/export.
                    m_ExcessBankFill = 0.0;
                    m_ExcessImportExport = m_ReplacementExportImport;
                }
            }

            /// <summary>
            /// Fills the four display strings from their doubles through Volume and returns this
            /// for chaining. Area and depth get no display string here.
            /// </summary>
            public TopsoilReplacment Complete()
            {
                ReplacementBankFill = Volume(m_ReplacementBankFill);
                ReplacementExportImport = Volume(m_ReplacementExportImport);
                ExcessBankFill =Volume(m_ExcessBankFill);
                ExcessImportExport = Volume(m_ExcessImportExport);
                return this;
            }

            /// <summary>
            /// Builds a new row whose six fields are each combined from both sides by
            /// Utilities.Add; neither operand is changed. Names are left empty and
            /// m_ReplacementDepth keeps its starting value. A null operand throws
            /// NullReferenceException.
            /// </summary>
            public static TopsoilReplacment operator +(TopsoilReplacment left, TopsoilReplacment right)
            {
                return new TopsoilReplacment()
                {
                    m_ReplacementBankFill = Utilities.Add(left.m_ReplacementBankFill, right.m_ReplacementBankFill),
                    m_ReplacementExportImport = Utilities.Add(left.m_ReplacementExportImport, right.m_ReplacementExportImport),
                    m_ReplacementArea = Utilities.Add(left.m_ReplacementArea, right.m_ReplacementArea),
                    m_ReplacementSlopingArea = Utilities.Add(left.m_ReplacementSlopingArea, right.m_ReplacementSlopingArea),
                    m_ExcessBankFill = Utilities.Add(left.m_ExcessBankFill, right.m_ExcessBankFill),
                    m_ExcessImportExport = Utilities.Add(left.m_ExcessImportExport, right.m_ExcessImportExport)
                };
            }

        }
        #endregion

        #region Existing Material Demolition

      

        /// <summary>
        /// View wrapper around the beans that hide some of the 
        /// 'live' properties of the com interface type.
        /// </summary>
        private class ExistingDemolitionSummary
        {
            /// <summary>
            /// Holds the per-row items and is set once in Create through the private setter.
            /// </summary>
            private ExistingDemolition m_ExistingDemolition;
            public ExistingDemolition ExistingDemolitions
            {
                get { return this.m_ExistingDemolition; }
                private set { this.m_ExistingDemolition = value; }
            }

            /// <summary>
            /// Grouped totals. The list starts empty, stays empty on the early returns in Create,
            /// and is set to null when the settings report no overlapping AOIs.
            /// </summary>
            private List<MaterialLayer> m_Totals = new List<MaterialLayer>();
            public List<MaterialLayer> Totals
            {
                get { return this.m_Totals; }
                private set { this.m_Totals = value; }
            }

            private TableHeader m_TableHeaderData = EarthworkSummaryData.m_DataSetTableHeader;
            public TableHeader TableHeaderData
            {
                get { return this.m_TableHeaderData; }
                set { this.m_TableHeaderData = value; }
            }
            /// <summary>
            /// created from dataset
            /// </summary>
            /// <param name="project"></param>
            /// <param name="data"></param>
            /// <param name="settings"></param>
            /// <returns></returns>
            public static ExistingDemolitionSummary Create(Project project, IQuantitiesDataSet data, TakeoffReportSettings settings)
            {
                // Starts with an empty ExistingDemolition, so callers get a usable summary even
                // when the dataset has no rows.
                var summary = new ExistingDemolitionSummary()
                {
                    ExistingDemolitions = new ExistingDemolition(),
                };
                // The title is written onto the header object that TableHeaderData holds, and
                // SummaryTitle is cleared to an empty string.
                summary.TableHeaderData.Title = Strings.ExistingInGroundImprovementDemolitions;
                summary.TableHeaderData.SummaryTitle = string.Empty;


                // A null data, a null ExistingAreaQuantities table or a null Rows gives null. A
                // null or zero-row result returns the summary before any item, total or
                // empty-state call is made.
                var materials = (data != null && data.ExistingAreaQuantities != null && data.ExistingAreaQuantities.Rows != null) ? data.ExistingAreaQuantities.Rows : null;
                if (materials == null || data.ExistingAreaQuantities.Rows.Count < 1)
                {
                    // nothing else to do
                    return summary;
                }

                // Carries the item built from the previous accepted row, so each new item is
                // constructed with its predecessor; the first item gets null.
                ExistingDemolitionItem existingDemolitionAoi = null;


                foreach (var row in data.ExistingAreaQuantities.Rows)
                {
                    // Rows that are not ExistingAreaQuantitiesRow are skipped and do not reset the
                    // predecessor.
                    var currExMaterialAreaQuantity = row as QuantitiesDataSet.ExistingAreaQuantitiesRow;
                    if (currExMaterialAreaQuantity == null)
                        continue;

                    existingDemolitionAoi = summary.ExistingDemolitions.Add(project, currExMaterialAreaQuantity,
                                                                               existingDemolitionAoi);
                }

                // If every row was skipped, there is nothing to blank or total.
                if (summary.ExistingDemolitions.ExistingDemolitions.Count < 1)
                {
                    // nothing else to do
                    return summary;
                }
                // Runs before totals and blanks repeated display AOI names. The totals key uses
                // only material name, category and thickness, so the blanking does not change the
                // grouping.
                summary.ExistingDemolitions.Complete();
                #region Totals
                //
                // Totals
                //
                // If user has not run the multiple AOI but only has one AOI then cover crop is the same value as the sum of successions
                // in other word there's no need to have totals section since there'll be no other AOI
                if (settings != null
                    && settings.CustomTakeoffReportViewModel != null
                    && settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI == false)
                {
                    // Null rather than an empty list marks that no totals table applies.
                    summary.Totals = null;
                }
                else
                {
                    // SortedDictionary keeps the totals ordered by key under the default string
                    // comparer, so Totals come out in key order rather than row order.
                    var totalsLookupTable = new SortedDictionary<string, MaterialLayer>();

                    foreach (ExistingDemolitionItem existingDemolitionItem in summary.ExistingDemolitions.ExistingDemolitions)
                    {
                        // Items group by their display material name, category and thickness
                        // strings joined with semicolons. For example, two items with material
                        // Asphalt, category Paving and thickness 4 in share the key
                        // Asphalt;Paving;4 in and add into one total, while a different thickness
                        // string starts a new one.
                        string lookupKey = existingDemolitionItem.MaterialName + ";" +
                                           existingDemolitionItem.Category + ";" +
                                           existingDemolitionItem.Thickness;
                        if (totalsLookupTable.ContainsKey(lookupKey))
                        {
                            totalsLookupTable[lookupKey].Add(existingDemolitionItem);
                        }
                        else
                        {
                            // The first item with a key seeds a new MaterialLayer, and later items
                            // with that key go to its Add.
                            var total = new MaterialLayer(existingDemolitionItem);
                            totalsLookupTable.Add(lookupKey, total);
                        }
                    }

                    // Removes anything already in the list before refilling it from the grouped
                    // totals.
                    summary.Totals.Clear();
                    foreach (var totalsRow in totalsLookupTable.Values)
                    {
                        // Each total is completed as it is copied into Totals.
                        summary.Totals.Add(totalsRow.Complete());
                    }
                }
                #endregion

                // Because of the early returns above, this line is only reached when there is at
                // least one item.
                summary.TableHeaderData.SetTableEmptyState(summary.ExistingDemolitions.ExistingDemolitions.Count > 0);

                return summary;
            }
        }

        private class ExistingDemolition
        {
            /// <summary>
            /// Readonly list that is filled only through Add, in row order; Complete depends on
            /// that order.
            /// </summary>
            private readonly List<ExistingDemolitionItem> m_ExistingDemolitions = new List<ExistingDemolitionItem>();
            public List<ExistingDemolitionItem> ExistingDemolitions
            {
                get { return this.m_ExistingDemolitions; }
            }

            /// <summary>
            /// Returns the new item so the caller can pass it as priorItem for the next row.
            /// </summary>
            public ExistingDemolitionItem Add(Project project, QuantitiesDataSet.ExistingAreaQuantitiesRow r, ExistingDemolitionItem priorItem)
            {
                // build our new item;
                ExistingDemolitionItem newItem = new ExistingDemolitionItem(project, r, priorItem);

                ExistingDemolitions.Add(newItem);

                return newItem;
            }

            /// <summary>
            /// Sort and format the data.
            /// 
            /// - Remove duplicate AOI names for display, 
            ///     this occurs as database stores aoi name per record, and
            ///     we load all records.
            /// </summary>
            public void Complete()
            {
                // 
                // Remove duplicate AOI names
                // 
                string prevRecord = string.Empty;
                // Only consecutive repeats are blanked, checked against the last non-null name
                // seen. For example, names A, A, B, A become A, empty, B, A. Names A, null, A
                // become A, empty, empty, because a null is blanked without updating the previous
                // name.
                for (int idx = 0; idx < ExistingDemolitions.Count; idx = idx + 1)
                {
                    ExistingDemolitionItem exDemo = ExistingDemolitions[idx];
                    if (exDemo.AoiName == null)
                    {
                        exDemo.AoiName = string.Empty;
                        continue;
                    }

                    // A name that is already empty matches the starting empty previous value and
                    // simply stays empty.
                    if (exDemo.AoiName.Equals(prevRecord))
                    {
                        exDemo.AoiName = string.Empty;
                    }
                    else
                    {
                        prevRecord = exDemo.AoiName;
                    }
                }
            }
        }

        /// <summary>
        /// This class represents an existing improvement to be placed into
        /// the existing ground improvement takeoff.
        /// </summary>
        private class ExistingDemolitionItem : MaterialLayer, IComparable<ExistingDemolitionItem>
        {


            /// <summary>
            /// Kept separately from the inherited Aoi; CompareTo sorts on this name first.
            /// </summary>
            private string m_AoiName;
            public string AoiName
            {
                get { return m_AoiName; }
                set { m_AoiName = value; }
            }

            /// <summary>
            /// Sets only the AOI name, so every inherited value keeps MaterialLayer's field
            /// defaults.
            /// </summary>
            public ExistingDemolitionItem(string name)
            {
                AoiName = name;
            }


            /// <summary>
            /// The base constructor gets the project, the row and the predecessor; only the AOI
            /// name is taken from the row here.
            /// </summary>
            public ExistingDemolitionItem(Project project, QuantitiesDataSet.ExistingAreaQuantitiesRow q, ExistingDemolitionItem priorItem)
                : base(project, q, priorItem)
            {
                AoiName = q.AOI;
            }

            /// <summary>
            /// The base constructor copies the summary's values, including its AoiName into the
            /// inherited Aoi, while this AOI name is left empty.
            /// </summary>
            public ExistingDemolitionItem(AoiDemolitionSummary prior)
                : base(prior)
            {
                AoiName = "";
            }


            /// <summary>
            /// Orders by this AOI name first, then falls back to MaterialLayer.CompareTo, which
            /// compares the inherited Aoi and the remaining keys.
            /// </summary>
            public int CompareTo(ExistingDemolitionItem other)
            {
                // 
                // Sort by material name
                // 
                int result;

                result = Compare.SmartCompare(AoiName, other.AoiName);
                if (result != 0)
                {
                    return result;
                }

                return base.CompareTo(other);
            }
        }

        /// <summary>
        /// This class represents an existing improvement to be placed into
        /// the existing ground improvement takeoff.
        /// </summary>
        private partial class MaterialLayer : IComparable<MaterialLayer>
        {
            /// <summary>
            /// Numeric values start at Utilities.OneMillion, and the display strings below start as
            /// Strings.NotAvailable. A layer built with the parameterless constructor therefore
            /// shows that text until its strings are set.
            /// </summary>
            public double m_Area = Utilities.OneMillion;
            public double m_Thickness = Utilities.OneMillion;
            public double m_Volume = Utilities.OneMillion;
            /// <summary>
            /// CompareTo sorts on these True fields, not on the display Category or MaterialName.
            /// </summary>
            public string TrueMaterialLayerName = string.Empty;
            public string TrueMaterialCategory = string.Empty;
            public string TrueImprovement = string.Empty;

            private string m_AoiName = Strings.NotAvailable;
            public string Aoi
            {
                get { return m_AoiName; }
                set { m_AoiName = value; }
            }

            private string m_MatLayerName = Strings.NotAvailable;
            public string MaterialName
            {
                get { return m_MatLayerName; }
                set { m_MatLayerName = value; }
            }

            private string m_AreaString = Strings.NotAvailable;
            public string Area
            {
                get { return m_AreaString; }
                private set { m_AreaString = value; }
            }

            private string m_MaterialCategory = Strings.NotAvailable;
            public string Category
            {
                get { return m_MaterialCategory; }
                set { m_MaterialCategory = value; }
            }

            private string m_ThicknessString = Strings.NotAvailable;
            public string Thickness
            {
                get { return m_ThicknessString; }
                private set { m_ThicknessString = value; }
            }

            private string m_VolumeString = Strings.NotAvailable;
            public string Volume
            {
                get { return m_VolumeString; }
                private set { m_VolumeString = value; }
            }

            public MaterialLayer()
            {
            }

            /// <summary>
            /// Copies every value from the summary. The Strings.NotAvailable and empty-string
            /// assignments below are all overwritten by the later copies, so the result matches the
            /// summary field for field.
            /// </summary>
            public MaterialLayer(AoiDemolitionSummary summary)
            {
                m_Area = summary.m_Area;
                m_Thickness = summary.m_Thickness;
                m_Volume = summary.m_Volume;
                TrueMaterialLayerName = string.Empty;
                TrueMaterialCategory = string.Empty;
                TrueImprovement = string.Empty;

                Aoi = Strings.NotAvailable;
                MaterialName = Strings.NotAvailable;
                Area = Strings.NotAvailable;
                Category = Strings.NotAvailable;
                Thickness = Strings.NotAvailable;
                Volume = Strings.NotAvailable;


                Volume = summary.Volume;
                Thickness = summary.Thickness;
                m_Thickness = summary.m_Thickness;
                m_Volume = summary.m_Volume;
                TrueImprovement = summary.TrueImprovementName;
                Category = summary.MaterialCategory;
                TrueMaterialLayerName = summary.TrueMaterialLayerName;
                Area = summary.Area;
                TrueMaterialCategory = summary.TrueMaterialCategory;
                MaterialName = summary.MaterialLayerName;
                Aoi = summary.AoiName;
            }

            /// <summary>
            /// Sorts by Aoi, then improvement, then material layer name, then material category,
            /// and finally by thickness with a tolerance.
            /// </summary>
            public int CompareTo(MaterialLayer other)
            {
                int result = Compare.SmartCompare(Aoi, other.Aoi);
                if (result != 0)
                {
                    return result;
                }

                result = Compare.SmartCompare(TrueImprovement, other.TrueImprovement);
                if (result != 0)
                {
                    return result;
                }

                result = Compare.SmartCompare(TrueMaterialLayerName, other.TrueMaterialLayerName);
                if (result != 0)
                {
                    return result;
                }

                result = Compare.SmartCompare(TrueMaterialCategory, other.TrueMaterialCategory);
                if (result != 0)
                {
                    return result;
                }

                // Thicknesses within 0.0001 of each other count as equal. For example, 0.1 and
                // 0.10005 differ by 0.00005 and return 0, while 0.1 against 0.2 returns -1 below.
                if (Math.Abs(m_Thickness - other.m_Thickness) < 0.0001)
                {
                    return 0;
                }

                if (m_Thickness < other.m_Thickness)
                {
                    return -1;
                }

                return 1;
            }
     

        }

        #endregion
    }
}
