/*
 * Collects over-excavation entries for one report table and builds their total row. Rows are added
 * one at a time from quantities rows. Complete then sorts them by AOI, sets the header's empty
 * state and, unless the report's custom settings flag overlapping AOIs, sums them into a total
 * entry, so it should run after the last Add.
 */
using Brimeto.Vce.Core.Components.ConstructionReports;

namespace Takeoff.Reports
{
    public partial class EarthworkSummaryData
    {
        public class OverExcavations
        {
            private string volumeAbbreviation;

            private readonly System.Collections.Generic.List<OverExcavate> overexcavations = new System.Collections.Generic.List<OverExcavate>();

            private OverExcavate total;

            /// <summary>
            /// Starts from the header held in m_DataSetTableHeader; the constructor then writes the
            /// title and summary title onto it.
            /// </summary>
            private TableHeader tableHeaderData = EarthworkSummaryData.m_DataSetTableHeader;

            public string VolumeAbbreviation
            {
                get
                {
                    return volumeAbbreviation;
                }
                set
                {
                    volumeAbbreviation = value;
                }
            }

            public System.Collections.Generic.List<OverExcavate> Overexcavations
            {
                get
                {
                    return overexcavations;
                }
            }

            public OverExcavate Total
            {
                get
                {
                    return total;
                }
                private set
                {
                    total = value;
                }
            }

            public TableHeader TableHeaderData
            {
                get
                {
                    return tableHeaderData;
                }
                set
                {
                    tableHeaderData = value;
                }
            }

            public OverExcavations(string volumeAbrev)
            {
                TableHeaderData.Title = Strings.Title_Overexcavate;
                VolumeAbbreviation = volumeAbrev;
                TableHeaderData.SummaryTitle = Strings.Title_OverexcavationSummary;
            }

            public void Add(QuantitiesDataSet.OverexcavateRow row)
            {
                // Notes are passed as null, which the entry stores as an empty string.
                Overexcavations.Add(new OverExcavate(row.AOI, row.Depth, row.Area, row.Volume, null));
            }

            public OverExcavations Complete(TakeoffReportSettings settings)
            {
                Overexcavations.Sort();
                TableHeaderData.SetTableEmptyState(Overexcavations.Count > 0);
                // When the settings report overlapping AOIs, Total is null and no total row is
                // produced; null settings or a null view model fall through to computing the
                // total.
                if (settings?.CustomTakeoffReportViewModel != null && settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
                {
                    Total = null;
                }
                else
                {
                    // The total starts with volume and area at zero, so an empty list gives
                    // zeroes; its depth starts as NaN.
                    Total = new OverExcavate(Strings.TakeoffReport_Total, double.NaN, 0.0, 0.0, null);
                    foreach (OverExcavate overexcavation in Overexcavations)
                    {
                        if (!double.IsNaN(overexcavation.m_Volume))
                        {
                            Total.m_Volume += overexcavation.m_Volume;
                        }
                        // Volume is summed over every entry that has a number, but area and depth
                        // only over entries with no material name: volumes 10 and 5 with areas 100
                        // (no material) and 40 (material "Clay") give a total volume of 15 and an
                        // area of 100.
                        if (!double.IsNaN(overexcavation.m_Area) && string.IsNullOrWhiteSpace(overexcavation.MaterialName))
                        {
                            Total.m_Area += overexcavation.m_Area;
                        }
                        if (!double.IsNaN(overexcavation.m_Depth) && string.IsNullOrWhiteSpace(overexcavation.MaterialName))
                        {
                            Total.m_Depth += overexcavation.m_Depth;
                        }
                    }
                    Total.Update();
                }
                return this;
            }
        }
    }
}
