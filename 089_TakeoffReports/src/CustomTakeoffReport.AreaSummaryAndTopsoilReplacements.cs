using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Reporting.WinForms;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.DiskIfc;
using Brimeto.Vce.Interfaces.Reports;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Utilities.ConstructionReports;
using Brimeto.Vce.ViewModel;

namespace Takeoff.Reports
{
    public partial class CustomTakeoffReport : TakeoffReport
    {

        internal partial class TableHeader
        {
            private string _standardColumnCount = string.Empty;
            private string _autoscreenToken = TakeoffReportConstants.TakeoffReport_AutoscreenToken;
            private string m_TitleBodyColSpan1 = string.Empty;
            private string m_TitleBodyColSpan1WithNote = string.Empty;
            private string m_TitleBodyColSpan2 = string.Empty;
            private string m_TitleBodyColSpan2WithNote = string.Empty;
            private string m_TitleBodyNote = string.Empty;
            private string m_TitleBodyNoTitle = string.Empty;

            public TableHeader(string areaAbbrev, string areaLandAbbrev, string lengthAbbrev, string shortLengthAbbrev,
                string volumeAbbrev)
            {
                this.AreaAbbrev = areaAbbrev;
                AreaLandAbbrev = areaLandAbbrev;
                LengthAbbrev = lengthAbbrev;
                ShortLengthAbbrev = shortLengthAbbrev;
                VolumeAbbrev = volumeAbbrev;
            }

            public bool SetTableEmptyState(bool isTableEmpty)
            {
                TableRequestedButEmptyString = isTableEmpty
                    ? Strings.TakeoffReport_ThisTableIsEmpty
                    : null;
                return isTableEmpty;
            }
        }

        internal class SummaryOfAreasAndVolumes
        {
            internal SortedDictionary<string, AoiSummary> m_AreaAndVolumes { get; }

            public List<AoiSummary> AreaAndVolumes { get; }
            public AoiSummary Total { get; private set; }
            public TableHeader TableHeaderData { get; set; }

            public SummaryOfAreasAndVolumes()
            {
                m_AreaAndVolumes = new SortedDictionary<string, AoiSummary>();
                AreaAndVolumes = new List<AoiSummary>();

                TableHeaderData = m_TableHeaderData;
                TableHeaderData.Title = string.Format(Strings.SummaryOfAreasAndVolumesFmt, TableHeaderData.AreaAbbrev, TableHeaderData.VolumeAbbrev);
                TableHeaderData.SetTableEmptyState(false);
                TableHeaderData.SummaryTitle = string.Empty;
            }

            public void Add(AoiSummary aoiSummary)
            {
                m_AreaAndVolumes.Add(aoiSummary.Name, aoiSummary);
            }

            public int Count()
            {
                return this.m_AreaAndVolumes.Count;
            }

            public void Update(IQuantitiesDataSet aoiCalculationData, QuantitiesDataSet.AOIsRow aoiData)
            {
                if (m_AreaAndVolumes.ContainsKey(aoiData.Name))
                {
                    m_AreaAndVolumes[aoiData.Name].Include(aoiData);
                    m_AreaAndVolumes[aoiData.Name].m_AreaNeutral = m_AreaAndVolumes[aoiData.Name].m_AreaTotal -
                                                                   m_AreaAndVolumes[aoiData.Name].m_AreaCut -
                                                                   m_AreaAndVolumes[aoiData.Name].m_AreaFill;
                    if (m_AreaAndVolumes[aoiData.Name].m_AreaNeutral < 0)
                    {
                        m_AreaAndVolumes[aoiData.Name].m_AreaNeutral = 0;
                    }
                }
                else
                {
                    AoiSummary aoiSummary = new AoiSummary(aoiCalculationData, aoiData);
                    m_AreaAndVolumes.Add(aoiData.Name, aoiSummary);
                }
            }

            public void FinalizeContents(LinearType linearType, TakeoffReportSettings takeoffReportSettings)
            {
                Total = new AoiSummary();

                foreach (AoiSummary aoiSummary in m_AreaAndVolumes.Values)
                {
                    aoiSummary.FinalizeValues(linearType);
                    AreaAndVolumes.Add(aoiSummary);
                    Total.m_AdjustedVolume = Total.m_AdjustedVolume.Add(aoiSummary.m_AdjustedVolume);
                    Total.m_AreaBoundaryCount += aoiSummary.m_AreaBoundaryCount;
                    Total.m_AreaCut = Total.m_AreaCut.Add(aoiSummary.m_AreaCut);
                    Total.m_AreaFill = Total.m_AreaFill.Add(aoiSummary.m_AreaFill);
                    Total.m_AreaNeutral = Total.m_AreaNeutral.Add(aoiSummary.m_AreaNeutral);
                    Total.m_AreaTotal = Total.m_AreaTotal.Add(aoiSummary.m_AreaTotal);
                    Total.m_BankCut = Total.m_BankCut.Add(aoiSummary.m_BankCut);
                    Total.m_BankFill = Total.m_BankFill.Add(aoiSummary.m_BankFill);
                    Total.m_ExportImport = Total.m_ExportImport.Add(aoiSummary.m_ExportImport);
                }

                Total.FinalizeValues(linearType);
                Total.Name = Strings.TakeoffReport_Total;
                
                // Remove empty AOIs
                for (int j = AreaAndVolumes.Count - 1; j >= 0; j--)
                {
                    if (AreaAndVolumes[j].isEmpty())
                    {
                        AreaAndVolumes.RemoveAt(j);
                    }
                }

                AreaAndVolumes.Sort();

                if (takeoffReportSettings?.CustomTakeoffReportViewModel != null &&
                    takeoffReportSettings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
                {
                    Total = null;
                }
            }
        }

        /// <summary>
        /// Put topsoil properties into a table.  These usually come from the material category type
        /// </summary>
        private class TopsoilMaterialProperty : IComparable<TopsoilMaterialProperty>
        {
            private readonly string m_Name;
            private readonly string m_RichnessGrade;
            private readonly string m_DensityShrinkagePercentage;
            private readonly string m_DensityHaulingBulkagePercentage;
            private readonly string m_DensityHaulingCompactionPercentage;
            private readonly string m_Circumstance;

            public TopsoilMaterialProperty(QuantitiesDataSet.TopsoilMaterialsRow topsoilMaterialsRow)
            {
                m_Name = topsoilMaterialsRow.Name;
                m_RichnessGrade = topsoilMaterialsRow.HasErrors ? Strings.Takeoff_Unusable : Strings.Takeoff_Usable;
                this.m_DensityHaulingBulkagePercentage = topsoilMaterialsRow.Bulkage;
                m_Circumstance = topsoilMaterialsRow.Type;
                m_DensityHaulingCompactionPercentage = topsoilMaterialsRow.Compaction;
                m_DensityShrinkagePercentage = topsoilMaterialsRow.Shrinkage;
            }

            public int CompareTo(TopsoilMaterialProperty other)
            {
                return Brimeto.Sdk.UI.Compare.SmartCompare(Name, other.Name);
            }

            public string Name => m_Name;

            public string RichnessGrade => m_RichnessGrade;

            public string DensityShrinkagePercentage => m_DensityShrinkagePercentage;

            public string DensityHaulingBulkagePercentage => m_DensityHaulingBulkagePercentage;

            public string DensityHaulingCompactionPercentage => m_DensityHaulingCompactionPercentage;

            public string Circumstance => m_Circumstance;
        }

        /// <summary>
        /// Summarize  a collection of Topsoil AOIs for a specific Topsoil table
        /// </summary>
        private class TopsoilReplacementsSummary : TopsoilReplacements
        {
            /// <summary>
            /// Summarize the topsoil that is to be stripped and replaced
            /// </summary>
            /// <param name="quantitiesDataSet">The source to get topsoil volume info for each AOI </param>
            /// <returns>A summarization of the topsoil information</returns>
            public static TopsoilReplacementsSummary Create(IQuantitiesDataSet quantitiesDataSet, TakeoffReportSettings takeoffReportSettings)
            {
                var topsoilReplacements = TopsoilReplacements.Create(quantitiesDataSet, takeoffReportSettings);

                var emptyReplacementSummary = new TopsoilReplacementsSummary
                {
                    AoiData = topsoilReplacements.AoiData,
                    Total = topsoilReplacements.Total,
                    TableHeaderData = topsoilReplacements.TableHeaderData,
                    RemainderNotCalculatedText = topsoilReplacements.RemainderNotCalculatedText
                };

                return emptyReplacementSummary;
            }
        }

        /// <summary>
        /// Summarize one or more AOIs topsoil that is to be stripped and replaced
        /// </summary>
        private class TopsoilReplacements
        {
            public List<TopsoilReplacment> AoiData
            {
                get => m_AoiData;
                set => m_AoiData = value;
            }

            public TopsoilReplacment Total
            {
                get => m_Total;
                set => m_Total = value;
            }

            private TopsoilReplacment m_Total;
            public TableHeader TableHeaderData { get => m_TableHeaderData; set => m_TableHeaderData = value; }

            public string RemainderNotCalculatedText
            {
                get => m_RemainderNotCalculatedText;
                set => m_RemainderNotCalculatedText = value;
            }

            private string m_RemainderNotCalculatedText;

            /// <summary>
            /// Summarize the topsoil that is to be stripped and replaced
            /// </summary>
            /// <param name="quantitiesDataSet">The source to get topsoil volume info for each AOI </param>
            /// <returns>A summarization of the topsoil information</returns>
            public static TopsoilReplacements Create(IQuantitiesDataSet quantitiesDataSet, TakeoffReportSettings takeoffReportSettings)
            {
                int count = Math.Max(quantitiesDataSet?.TopsoilVolumeReplacement?.Rows.Count ?? 0, 0);
                count = quantitiesDataSet?.TopsoilVolumeStripping?.Rows != null
                    ? Math.Max(count, quantitiesDataSet.TopsoilVolumeStripping.Rows.Count)
                    : count;
                count = quantitiesDataSet?.TopsoilVolumeExcess?.Rows != null
                    ? Math.Max(count, quantitiesDataSet.TopsoilVolumeExcess.Rows.Count)
                    : count;

                var emptyContent = new TopsoilReplacements();

                emptyContent.TableHeaderData.SetTableEmptyState(count <= 0);
                emptyContent.TableHeaderData.SummaryTitle = string.Empty;
                emptyContent.TableHeaderData.Title = Strings.TopsoilReplacement;

                if (count <= 0)
                {
                    return emptyContent;
                }

                for (int i = 0; i < count; i++)
                {
                    var stripping = i < quantitiesDataSet.TopsoilVolumeStripping.Count ? quantitiesDataSet.TopsoilVolumeStripping[i] : null;
                    var replacement = i < quantitiesDataSet.TopsoilVolumeReplacement.Count ? quantitiesDataSet.TopsoilVolumeReplacement[i] : null;
                    var excess = i < quantitiesDataSet.TopsoilVolumeExcess.Count ? quantitiesDataSet.TopsoilVolumeExcess[i] : null;
                    emptyContent.AoiData.Add(new TopsoilReplacment(stripping, replacement, excess).Complete());
                }

                if (takeoffReportSettings.IncludeRemainingAOI && emptyContent.AoiData.Count > 0)
                {
                    emptyContent.RemainderNotCalculatedText = Strings.TakeoffReport_TopsoilRemainderNotCalculated;
                }

                if (emptyContent.AoiData.Count <= 0)
                {
                    emptyContent = new TopsoilReplacements();
                    emptyContent.TableHeaderData.SetTableEmptyState(true);
                    emptyContent.TableHeaderData.SummaryTitle = string.Empty;
                    emptyContent.TableHeaderData.Title = Strings.TopsoilReplacement;
                    return emptyContent;
                }

                return emptyContent.Complete(takeoffReportSettings);
            }

            public TopsoilReplacements Complete(TakeoffReportSettings takeoffReportSettings)
            {
                AoiData.Sort();

                if (takeoffReportSettings?.CustomTakeoffReportViewModel != null &&
                    takeoffReportSettings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
                {
                    Total = null;
                }
                else
                {
                    Total = new TopsoilReplacment();
                    foreach (TopsoilReplacment replacment in this.AoiData)
                    {
                        Total += replacment;
                    }
                    Total.Name = Strings.TakeoffReport_Total;
                    Total.Complete();
                }

                return this;
            }

            private List<TopsoilReplacment> m_AoiData = new List<TopsoilReplacment>();
            private TableHeader m_TableHeaderData = CustomTakeoffReport.m_TableHeaderData;
        }

        /// <summary>
        /// Volumes of topsoil for a single AOI to be stripped off the surface and replaced 
        /// </summary>
        private partial class TopsoilReplacment : IComparable<TopsoilReplacment>
        {
            public int CompareTo(TopsoilReplacment other)
            {
                return Brimeto.Sdk.UI.Compare.SmartCompare(Name, other.Name);
            }
            /// <summary>
            /// The name of the AOI that this topsoil data is for.
            /// </summary>
            public string Name { get => m_Name; set => m_Name = value; }

            /// <summary>
            /// The bank volume of this topsoil to remove, ie, the amount as it currently exist in the ground
            /// </summary>
            public string StrippingBankCut { get => m_StrippingBankCutString; set => m_StrippingBankCutString = value; }
            /// <summary>
            /// The volume of topsoil to remove adjusted for shrinkage when in the ground so it will haul out as specified by the BulkageFactor
            /// </summary>
            public string StrippingAdjustVolume { get => m_StrippingAdjustVolumeString; set => m_StrippingAdjustVolumeString = value; }
            /// <summary>
            /// The volume of topsoil, adjusted for Bulkage, that is needed as fill to replace the previously cut topsoild
            /// </summary>
            public string ReplacementBankFill { get => m_ReplacementBankFillString; set => m_ReplacementBankFillString = value; }

            /// <summary>
            /// The volume of topsoil that needs to be exported ( taken ) or imported ( brought in) to fill the AOI back to the
            /// original surface level.
            /// </summary>
            public string ReplacementExportImport { get => m_ReplacementExportImportString; set => m_ReplacementExportImportString = value; }

            /// <summary>
            /// The bank volume of topsoil that needs to be filled into the AOI so that the AOI will match the original
            /// surface elevation that existed before topsoil stripping.
            /// </summary>
            public string ExcessBankFill { get => m_ExcessBankFillString; set => m_ExcessBankFillString = value; }

            /// <summary>
            /// The volume of topsoil that needs to be exported ( taken ) or imported ( brought in) to fill the AOI back to the
            /// original surface level. If there is no fill needed, ie, the existing ground level is at the topsoil replaced level,
            /// then no export or import is needed and that value will be zero.
            /// </summary>
            public string ExcessImportExport { get => m_ExcessImportExportString; set => m_ExcessImportExportString = value; }


            private string m_Name;
            public double m_StrippingBankCut = Double.MaxValue;
            public double m_StrippingAdjustVolume = Double.MaxValue;
            private string m_StrippingBankCutString;
            private string m_StrippingAdjustVolumeString;

            public double m_ReplacementBankFill = Double.MaxValue;
            public double m_ReplacementExportImport = Double.MaxValue;

            public double m_ExcessBankFill = Double.MaxValue;
            public double m_ExcessImportExport = Double.MaxValue;
            private string m_ReplacementBankFillString;
            private string m_ReplacementExportImportString;
            private string m_ExcessBankFillString;
            private string m_ExcessImportExportString;
        }
    }
}
