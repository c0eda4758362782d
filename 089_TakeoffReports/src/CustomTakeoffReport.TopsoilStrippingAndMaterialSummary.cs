/*
 * Builds the rows of two takeoff report tables: topsoil stripping areas and volumes, and a summary
 * of volumes per material. Create walks the stripping rows and the volume rows with separate
 * indices and pairs them by AOI name. Consecutive stripping rows that share an AOI are folded into
 * a combined row, which is listed alongside its members, and each emitted area row is summed into
 * a running Total through the + operator. Each row object keeps raw doubles beside display
 * strings, and Complete must run after the doubles change to refresh the text. The material table
 * is filled through Add and finished with Complete, and both tables drop their total when the
 * settings view model reports overlapping AOIs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.Alignment;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Surface;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.Units;

namespace Takeoff.Reports
{
    public partial class CustomTakeoffReport : TakeoffReport
    {
        private partial class TopsoilStrippingAreasAndVolumes
        {
            private List<TopsoilStrippingAreasAndVolume> m_AreasAndVolumes = new List<TopsoilStrippingAreasAndVolume>();
            private TableHeader m_TableHeader = m_TableHeaderData;

            /// <summary>
            /// Succeeds only when a next stripping row and a next volume row both exist and that
            /// next stripping row's AOI equals the next volume row's Name. It then hands back the
            /// rows at the current indices and advances both indices by one. When it returns false,
            /// the ref rows and indices are left untouched.
            /// </summary>
            private bool AOIIntersectsBoundary(ref IQuantitiesDataSet builder,
                                               ref int iStrip, ref QuantitiesDataSet.TopsoilStrippingRow strippingRow,
                                               ref int iVolume, ref QuantitiesDataSet.TopsoilVolumeStrippingRow volumeRow)
            {
                if (iStrip + 1 < builder.TopsoilStripping.Count)
                {
                    if (iVolume + 1 < builder.TopsoilVolumeStripping.Count)
                    {
                        if (builder.TopsoilStripping[iStrip + 1].AOI == builder.TopsoilVolumeStripping[iVolume + 1].Name)
                        {
                            strippingRow = builder.TopsoilStripping[iStrip++];
                            volumeRow = builder.TopsoilVolumeStripping[iVolume++];
                            return true;
                        }
                    }
                }

                return false;
            }

            /// <summary>
            /// The main loop runs iArea over the longer of the two row lists, while iVolume
            /// advances only when a volume row is taken. Each pass either consumes a run of
            /// same-AOI stripping rows with one volume row, or consumes one stripping row and one
            /// volume row.
            /// </summary>
            public static TopsoilStrippingAreasAndVolumes Create(Brimeto.Vce.Core.Components.Project project, IQuantitiesDataSet quantities, TakeoffReportSettings state)
            {
                TopsoilStrippingAreasAndVolumes tasav = new TopsoilStrippingAreasAndVolumes();
                tasav.Total = new TopsoilStrippingAreasAndVolume();
                tasav.Total.m_BankCut = 0.0;
                tasav.TableHeaderData.Title = Strings.TopsoilStrippingAreasAndVolumes;
                tasav.TableHeaderData.SummaryTitle = string.Empty;
                // With no stripping rows it returns before the loop, so any volume rows are
                // ignored and the table is flagged empty.
                if (quantities.TopsoilStripping.Count < 1)
                {
                    tasav.TableHeaderData.SetTableEmptyState(false);
                    return tasav;
                }

                QuantitiesDataSet.TopsoilStrippingRow strippingRow;
                QuantitiesDataSet.TopsoilVolumeStrippingRow volumeRow;
                // Using the larger count lets volume rows beyond the last stripping row still be
                // emitted, each with a null stripping row.
                int iMax = Math.Max(quantities.TopsoilStripping.Count, quantities.TopsoilVolumeStripping.Count);
                int counts = quantities.TopsoilStripping.Count, countv = quantities.TopsoilVolumeStripping.Count;
                for (int iArea = 0, iVolume = 0; iArea < iMax; iArea++)
                {
                    // if there are two AreasAndVolumes from the same boundary, combine them
                    int nextArea = iArea + 1;
                    if (nextArea < counts)
                    {
                        // Example: stripping AOIs A, A, A, B with volume names A, B. At iArea 0
                        // this branch takes volume A, emits rows 0 and 1 inside the inner loop,
                        // leaves iArea on row 2, and emits the combined row and row 2; the next
                        // pass pairs row 3 with volume B.
                        if (quantities.TopsoilStripping[iArea].AOI == quantities.TopsoilStripping[nextArea].AOI)
                        {
                            // One volume row is taken for the whole run, or null once the volume
                            // rows are used up.
                            volumeRow = iVolume < countv ? quantities.TopsoilVolumeStripping[iVolume++] : null;
                            TopsoilStrippingAreasAndVolume combined = new TopsoilStrippingAreasAndVolume(project, null, null, state);
                            // Built from no rows, so its sums start at zero; it takes the volume
                            // row's name when that is not blank, otherwise the run's AOI.
                            combined.AoiName = string.IsNullOrWhiteSpace(volumeRow?.Name) ? quantities.TopsoilStripping[iArea].AOI : volumeRow?.Name;
                            combined.m_BankCut = 0.0;
                            // Total receives the combined row while its values are still zero, and
                            // afterwards only the member rows, so the run's volume row figures are
                            // not added to Total.
                            tasav.Total += combined;
                            // Each pass emits one member row and moves iArea forward. It stops
                            // when the next row has a different AOI or none exists, leaving iArea
                            // on the run's last row; the statements after the loop emit that row,
                            // and the outer loop's increment then moves past the run.
                            for (; nextArea < counts && quantities.TopsoilStripping[iArea].AOI == quantities.TopsoilStripping[nextArea].AOI; nextArea = (++iArea) + 1)
                            {
                                var strip = quantities.TopsoilStripping[iArea];
                                var inner = new TopsoilStrippingAreasAndVolume(project, strip, null, state).
                                            Complete();
                                // The + operator keeps a name only when both sides share it
                                // ignoring case, so combined loses its name here unless it matches
                                // the member AOIs.
                                combined += inner;
                                tasav.Total += inner;
                                tasav.AreasAndVolumes.Add(inner);
                            }
                            strippingRow = quantities.TopsoilStripping[iArea];
                            var strippingInner = new TopsoilStrippingAreasAndVolume(project, strippingRow, null, state).
                                                 Complete();
                            combined += strippingInner;
                            // The combined row goes into the list before the run's last row; the
                            // later Sort decides its final place.
                            tasav.AreasAndVolumes.Add(combined.Complete());
                            tasav.AreasAndVolumes.Add(strippingInner);
                            tasav.Total += strippingInner;
                            combined.m_Thickness = 0.0;
                            combined.m_BankCut = volumeRow.BankAvailable;
                            combined.m_AdjustedVolume = volumeRow.BankContribution;
                            continue;
                        }
                    }
                    // Outside a run, one row is taken from each list while any remain; iVolume
                    // advances here even when the volume row turns out not to match.
                    strippingRow = iArea < counts ? quantities.TopsoilStripping[iArea] : null;
                    var row = iVolume < countv ? quantities.TopsoilVolumeStripping[iVolume++] : null;
                    if (strippingRow == null && row == null)
                        continue;

                    if (strippingRow != null && row != null)
                    {
                        // When the names differ, the stripping row is emitted on its own with
                        // area-based volumes, and the volume row is then emitted on its own below
                        // with zero areas.
                        if (row.Name != strippingRow.AOI)
                        {
                            var strippingInner = new TopsoilStrippingAreasAndVolume(project, strippingRow, null, state).
                                                 Complete();
                            tasav.Total += strippingInner;
                            tasav.AreasAndVolumes.Add(strippingInner);
                            strippingRow = null;
                        }
                    }

                    // When only a stripping row remains, this yields an area-times-thickness row;
                    // when paired, areas come from the stripping row and volumes from the volume
                    // row.
                    var volumeInner = new TopsoilStrippingAreasAndVolume(project, strippingRow, row, state).
                                      Complete();
                    tasav.Total += volumeInner;
                    tasav.AreasAndVolumes.Add(volumeInner);
                } // for (int iArea...
                // Sorting by SmartCompare on AoiName brings rows with the same name together,
                // which the next loop relies on.
                tasav.AreasAndVolumes.Sort();

                // if next aoi is the same as the previous, blank it out.
                string lastItem = string.Empty;
                // Walking back from the end, within each run of equal names the last row gets the
                // subtotal format, the first keeps the plain name and any rows between are
                // blanked. Example: names A, A, A at indices 0 to 2 give index 2 the subtotal text
                // and index 1 a blank, while index 0 is never changed because the loop stops at 1.
                for (int i = tasav.AreasAndVolumes.Count - 1; i > 0; i--)
                {
                    if (tasav.AreasAndVolumes[i].AoiName != tasav.AreasAndVolumes[i-1].AoiName)
                        continue;

                    // lastItem holds the last name already turned into a subtotal, telling each
                    // further equal row in that run to blank itself instead.
                    if (lastItem == tasav.AreasAndVolumes[i].AoiName)
                        tasav.AreasAndVolumes[i].AoiName = string.Empty;
                    else
                    {
                        lastItem = tasav.AreasAndVolumes[i].AoiName;
                        tasav.AreasAndVolumes[i].AoiName = string.Format(Strings.TakeoffReport_SubTotalFormat,
                                                                 tasav.AreasAndVolumes[i].AoiName);
                    }
                }

                // A null settings object or view model counts as no overlap and keeps a labelled
                // total; with overlapping AOIs reported, Total becomes null.
                if (state?.CustomTakeoffReportViewModel == null || !state.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
                    tasav.Total.AoiName = Strings.TakeoffReport_Total;
                else
                    tasav.Total = null;

                tasav.TableHeaderData.SetTableEmptyState(tasav.AreasAndVolumes.Count > 0);

                // The remainder note is added only when remaining AOI is requested and at least
                // one row exists.
                if(state.IncludeRemainingAOI && tasav.AreasAndVolumes.Count > 0)
                {
                    tasav.RemainderNotCalculatedText = Strings.TakeoffReport_TopsoilRemainderNotCalculated;
                }

                return tasav;
            } // TopsoilStrippingAreasAndVolumes Create
        } // class TopsoilStrippingAreasAndVolumes

        /// <summary>
        /// One table row that holds raw doubles for arithmetic and formatted strings for display,
        /// with AoiName also serving as the sort key.
        /// </summary>
        private class TopsoilStrippingAreasAndVolume : IComparable<TopsoilStrippingAreasAndVolume>
        {
            private string m_AoiNameText, m_ThicknessText, m_IsUsableText, m_BoundaryNameText, m_PlanimetricAreaText, m_SurfaceAreaText, m_BankCutText, m_AdjustedVolumeText;

            /// <summary>
            /// Orders rows by AoiName through SmartCompare; the Sort in Create and its subtotal
            /// labelling depend on this order.
            /// </summary>
            public int CompareTo(TopsoilStrippingAreasAndVolume obj)
            {
                return Brimeto.Sdk.UI.Compare.SmartCompare(AoiName, obj.AoiName);
            }

            public string AoiName
            {
                get { return m_AoiNameText; }
                set { m_AoiNameText = value; }
            }

            public string Thickness
            {
                get { return m_ThicknessText; }
                set { m_ThicknessText = value; }
            }

            public string IsUsable
            {
                get { return m_IsUsableText; }
                set { m_IsUsableText = value; }
            }

            public string BoundaryName
            {
                get { return m_BoundaryNameText; }
                set { m_BoundaryNameText = value; }
            }

            public string PlanimetricArea
            {
                get { return m_PlanimetricAreaText; }
                set { m_PlanimetricAreaText = value; }
            }

            public string SurfaceArea
            {
                get { return m_SurfaceAreaText; }
                set { m_SurfaceAreaText = value; }
            }
            public string BankCut
            {
                get { return m_BankCutText; }
                set { m_BankCutText = value; }
            }

            public string AdjustedVolume
            {
                get { return m_AdjustedVolumeText; }
                set { m_AdjustedVolumeText = value; }
            }


            /// <summary>
            /// Public so Create can overwrite values directly; the text properties reflect them
            /// only after Complete runs.
            /// </summary>
            public double m_Thickness, m_PlanimetricArea, m_SurfaceArea, m_BankCut, m_AdjustedVolume;

            public TopsoilStrippingAreasAndVolume()
            {
            }
            
            /// <summary>
            /// Either row may be null. Volumes come from the volume row when present; otherwise
            /// bank cut is planimetric area times thickness, and the adjusted volume applies the
            /// topsoil removal material's shrinkage.
            /// </summary>
            public TopsoilStrippingAreasAndVolume(Brimeto.Vce.Core.Components.Project project, 
                                                  QuantitiesDataSet.TopsoilStrippingRow strippingRow,
                                                  QuantitiesDataSet.TopsoilVolumeStrippingRow volumeRow,
                                                  TakeoffReportSettings state)
            {
                IsUsable = volumeRow == null ? string.Empty : volumeRow.Richness;
                if (strippingRow == null)
                {
                    // With no stripping row, the name comes from the volume row and areas and
                    // thickness are zero.
                    AoiName = volumeRow?.Name ?? string.Empty;
                    m_PlanimetricArea = 0.0;
                    m_SurfaceArea = 0.0;
                    BoundaryName = string.Empty;
                    Thickness = string.Empty;
                    m_Thickness = 0.0;
                }
                else
                {
                    AoiName = strippingRow.AOI;
                    m_PlanimetricArea = strippingRow.PlanimetricArea;
                    BoundaryName = strippingRow.Name;

                    // ParseThickness yields both display text and the numeric thickness; Complete
                    // later replaces this text with one formatted from m_Thickness.
                    Thickness = CustomTakeoffReport.ParseThickness(project, strippingRow.Thickness, strippingRow.DisplayThickness, out m_Thickness);
                    // A NaN planimetric area falls back to the row's Area value.
                    if (double.IsNaN(m_PlanimetricArea))
                        m_PlanimetricArea = strippingRow.Area;
                    m_SurfaceArea = strippingRow.SurfaceArea;
                }

                if (volumeRow == null)
                {
                    m_BankCut = m_PlanimetricArea * m_Thickness;
                }
                else
                {
                    m_BankCut = volumeRow.BankAvailable;
                    m_AdjustedVolume = volumeRow.BankContribution;
                    // Returning here skips the shrinkage step, because the volume row already
                    // supplies the adjusted volume.
                    return;
                }

                Brimeto.Vce.Data.Construction.Materials.EarthenMaterial material = Utilities.TopsoilRemovalMaterial(project, state);
                // Example: an area of 1000 times a thickness of 0.15 gives a bank cut of 150, and
                // a shrinkage of 0.9 turns that into an adjusted volume of 135; without a material
                // the adjusted volume stays 150.
                m_AdjustedVolume = m_BankCut;
                if (material != null)
                {
                    m_AdjustedVolume *= material.Shrinkage;
                }
            }

            /// <summary>
            /// Produces a new, completed object rather than changing either operand. All five
            /// doubles are summed, including thickness, while IsUsable and BoundaryName are left
            /// null.
            /// </summary>
            public static TopsoilStrippingAreasAndVolume operator +(TopsoilStrippingAreasAndVolume left,
                                                                    TopsoilStrippingAreasAndVolume right)
            {
                var outp = new TopsoilStrippingAreasAndVolume() {
                    AoiName = "",
                    m_AdjustedVolume = Utilities.Add(left.m_AdjustedVolume, right.m_AdjustedVolume),
                    m_BankCut = Utilities.Add(left.m_BankCut, right.m_BankCut),
                    m_PlanimetricArea = Utilities.Add(left.m_PlanimetricArea, right.m_PlanimetricArea),
                    m_SurfaceArea = Utilities.Add(left.m_SurfaceArea, right.m_SurfaceArea),
                    m_Thickness = Utilities.Add(left.m_Thickness, right.m_Thickness)
                };
                // The name survives only if both names are non-empty and equal under a
                // current-culture, case-insensitive comparison, and it then takes left's casing.
                if (!string.IsNullOrEmpty(left.AoiName) && !string.IsNullOrEmpty(right.AoiName))
                {
                    if (left.AoiName.Equals(right.AoiName, StringComparison.CurrentCultureIgnoreCase))
                        outp.AoiName = left.AoiName;
                }
                return outp.Complete();
            }

            /// <summary>
            /// Returns this so that construction and formatting chain in one expression; call it
            /// again after editing any double field.
            /// </summary>
            public TopsoilStrippingAreasAndVolume Complete()
            {
                Thickness = CustomTakeoffReport.Thickness(m_Thickness);
                PlanimetricArea = CustomTakeoffReport.Area(m_PlanimetricArea);
                SurfaceArea = CustomTakeoffReport.Area(m_SurfaceArea);
                AdjustedVolume = CustomTakeoffReport.Volume(m_AdjustedVolume);
                BankCut = CustomTakeoffReport.Volume(m_BankCut);
                return this;
            }
        } // class TopsoilStrippingAreasAndVolume

        /// <summary>
        /// Collects one entry per volumes-per-material row; call Add for each row, then Complete to
        /// set the total and the empty state.
        /// </summary>
        private class SummaryOfVolumesByMaterial
        {
            public List<SummaryOfMaterialVolume> Materials { get; } = new List<SummaryOfMaterialVolume>();

            public SummaryOfMaterialVolume Total { get; private set; }

            public TableHeader TableHeaderData { get; set; } = m_TableHeaderData;

            public SummaryOfVolumesByMaterial()
            {
                // The title is formatted with the header's volume abbreviation.
                TableHeaderData.Title = string.Format(Strings.SummaryOfVolumesByMaterialFmt, TableHeaderData.VolumeAbbrev);
                TableHeaderData.SummaryTitle = string.Empty;
            }

            public void Add(QuantitiesDataSet.VolumesPerMaterialRow row)
            {
                Materials.Add(new SummaryOfMaterialVolume(row));
            }

            public void Complete(TakeoffReportSettings state)
            {
                // A null settings object or view model counts as no overlap, so Totals is computed
                // over all Materials; overlapping AOIs leave Total null.
                if (state?.CustomTakeoffReportViewModel == null || !state.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
                    Total = SummaryOfMaterialVolume.Totals(Materials);
                else
                    Total = null;
                TableHeaderData.SetTableEmptyState(Materials.Count > 0);
            }
        } // class SummaryOfVolumesByMaterial
        
        private partial class SummaryOfMaterialVolume : IComparable<SummaryOfMaterialVolume>
        {
            private double m_BankCut, m_LooseHaulage, m_BankFillContribution;

            public int CompareTo(SummaryOfMaterialVolume obj)
            {
                return Brimeto.Sdk.UI.Compare.SmartCompare(MaterialName, obj.MaterialName);
            }
            public string MaterialName { get; private set; }
            public string AvailableCut { get; private set; }
            public string LooseHaulage { get; private set; }
            public string SuppliedCompactedFill { get; private set; }
            /// <summary>
            /// Starts all volumes at zero, with the name and text properties left null.
            /// </summary>
            public SummaryOfMaterialVolume()
            {
                m_BankCut = m_BankFillContribution = m_LooseHaulage = 0.0;
            }
            /// <summary>
            /// Copies the row's three volumes and formats each once here; the setters are private,
            /// so the text never changes after construction.
            /// </summary>
            public SummaryOfMaterialVolume(QuantitiesDataSet.VolumesPerMaterialRow row)
            {
                m_BankCut = row.BankCut;
                m_LooseHaulage = row.LooseHaulage;
                m_BankFillContribution = row.BankFillContribution;
                MaterialName = row.Material;
                SuppliedCompactedFill = CustomTakeoffReport.Volume(m_BankFillContribution);
                AvailableCut = CustomTakeoffReport.Volume(m_BankCut);
                LooseHaulage = CustomTakeoffReport.Volume(m_LooseHaulage);
            }
        } // class SummaryOfMaterialVolume
    } // public class CustomTakeoffReport : TakeoffReport
} // namespace Takeoff.Reports
