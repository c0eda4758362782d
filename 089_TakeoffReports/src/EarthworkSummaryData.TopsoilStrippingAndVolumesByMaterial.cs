/*
 * Builds the report tables for topsoil stripping and for volumes by material, and supplies the
 * sort order for demolition summary rows. TopsoilStrippingAreasAndVolumes.Create walks the area
 * rows and volume rows of a quantities data set side by side. It turns each matched or unmatched
 * row into a TopsoilStrippingAreasAndVolume and keeps a running total through that type's +
 * operator, then sorts the rows by AOI name and blanks repeated names. Each row holds raw doubles
 * in public m_ fields and display strings that Complete derives from them, so Complete has to run
 * after the numbers change. VolumesByMaterial collects rows through Add and needs Complete once
 * they are all added, to set its total, order and empty state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.Construction.StakingCore;
using Brimeto.Sdk.Units;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.ViewModel.Takeoff;
using Takeoff.Reports;
using static Brimeto.Sdk.UI.Compare;

namespace Takeoff.Reports
{
    public partial class EarthworkSummaryData
    {
        /// <summary>
        /// Sort with respect to Aoi name
        /// </summary>
        public partial class AoiDemolitionSummary : IComparable<AoiDemolitionSummary>
        {
            /// <summary>
            /// Orders by AOI name, then TrueImprovementName, TrueMaterialLayerName and
            /// TrueMaterialCategory, stopping at the first non-zero comparison. Ties fall to the
            /// numeric m_Thickness, where NaN sorts before any number and two NaNs are equal.
            /// Values closer than Constants.TOLERANCE also count as equal, so 0.1 against 0.1 plus
            /// half the tolerance gives 0.
            /// </summary>
            public int CompareTo(AoiDemolitionSummary other)
            {
                return SmartCompare(AoiName, other.AoiName) is int sortResult &&
                    sortResult != 0 ? sortResult :
                    (SmartCompare(TrueImprovementName, other.TrueImprovementName) is int sortResult2 &&
                    sortResult2 != 0 ? sortResult2 :
                    (SmartCompare(TrueMaterialLayerName, other.TrueMaterialLayerName) is int sortResult3 &&
                    sortResult3 != 0 ? sortResult3 :
                    (SmartCompare(TrueMaterialCategory, other.TrueMaterialCategory) is int sortResult4 &&
                    sortResult4 != 0 ? sortResult4 :
                    double.IsNaN(m_Thickness) ? (double.IsNaN(other.m_Thickness) ? 0 : -1) :
                    double.IsNaN(other.m_Thickness) ? 1 :
                    (Math.Abs(m_Thickness - other.m_Thickness) < Constants.TOLERANCE ? 0 : (m_Thickness < other.m_Thickness ? -1 : 1)))));
            }

            /// <summary>
            /// Aoi name
            /// </summary>
            public string AoiName
            {
                get => this.m_AoiName;
                set => this.m_AoiName = value;
            }

            /// <summary>
            /// Improvement name
            /// </summary>
            public string ImprovementName
            {
                get => this.m_ImprovementName;
                set => this.m_ImprovementName = value;
            }

            /// <summary>
            /// Material layer name
            /// </summary>
            public string MaterialLayerName
            {
                get => this.m_MaterialLayerName;
                set => this.m_MaterialLayerName = value;
            }

            /// <summary>
            /// Planimetric area of the improvement
            /// </summary>
            public string Area
            {
                get => this.m_AreaText;
                set => this.m_AreaText = value;
            }

            /// <summary>
            /// Material layer category
            /// </summary>
            public string MaterialCategory
            {
                get => this.m_MaterialCategory;
                set => this.m_MaterialCategory = value;
            }

            /// <summary>
            /// Material layer thickness
            /// </summary>
            public string Thickness
            {
                // CompareTo orders by the numeric m_Thickness, not this text, so changing only
                // this string does not move the row in a sort.
                get => this.m_ThicknessText;
                set => this.m_ThicknessText = value;
            }

            /// <summary>
            /// Volume = Area * Thickness
            /// </summary>
            public string Volume
            {
                get => this.m_VolumeText;
                set => this.m_VolumeText = value;
            }
        }

        /// <summary>
        /// Adds nothing to OverExcavations and only passes the string on to the base constructor.
        /// </summary>
        private class ReportOverExcavations : OverExcavations
        {
            public ReportOverExcavations(string aULEInfo)
                : base(aULEInfo)
            {
            }
        }

        private class ReportTopsoilStrippingAreasAndVolumes : TopsoilStrippingAreasAndVolumes
        {
            /// <summary>
            /// Hides the base Create with new, so which Create runs depends on the static type
            /// named at the call. It builds the base result and copies its four properties into
            /// this derived instance; the row list and total are the same objects as in the source,
            /// not copies.
            /// </summary>
            public new static ReportTopsoilStrippingAreasAndVolumes Create(Brimeto.Vce.Core.Components.Project proj, IQuantitiesDataSet qds, TakeoffReportSettings settings)
            {
                TopsoilStrippingAreasAndVolumes source = TopsoilStrippingAreasAndVolumes.Create(proj, qds, settings);

                return new ReportTopsoilStrippingAreasAndVolumes
                {
                    RemainderNotCalculatedText = source.RemainderNotCalculatedText,
                    AreasAndVolumes = source.AreasAndVolumes,
                    Total = source.Total,
                    TableHeaderData = source.TableHeaderData
                };
            }
        }

        public class TopsoilStrippingAreasAndVolumes
        {
            /// <summary>
            /// Stays null unless Create finds rows and the settings exclude the remaining AOI.
            /// </summary>
            public string RemainderNotCalculatedText
            {
                get => m_RemainderNotCalculatedText;
                set => m_RemainderNotCalculatedText = value;
            }

            /// <summary>
            /// Starts as an empty list from its field initialiser, so Create can add to it
            /// directly.
            /// </summary>
            public List<TopsoilStrippingAreasAndVolume> AreasAndVolumes
            {
                get => m_AreasAndVolumes;
                set => m_AreasAndVolumes = value;
            }

            /// <summary>
            /// Holds the running sum built by Create, but is set to null when the settings report
            /// overlapping AOIs, so readers of a result can meet a missing total.
            /// </summary>
            public TopsoilStrippingAreasAndVolume Total
            {
                get => m_Total;
                set => m_Total = value;
            }

            public TableHeader TableHeaderData
            {
                get => m_TableHeader;
                set => m_TableHeader = value;
            }

            public static TopsoilStrippingAreasAndVolumes Create(
                Brimeto.Vce.Core.Components.Project proj,
                IQuantitiesDataSet qds,
                TakeoffReportSettings settings)
            {
                // Total starts as a default instance whose doubles are all 0 and whose strings are
                // null.
                TopsoilStrippingAreasAndVolumes result = new TopsoilStrippingAreasAndVolumes
                {
                    Total = new TopsoilStrippingAreasAndVolume()
                };

                // With no area rows the table is marked empty and returned at once, even if volume
                // rows exist; the title is then left unset.
                if (qds.TopsoilStripping.Count < 1)
                {
                    result.TableHeaderData.SetTableEmptyState(false);
                    return result;
                }

                // The total's bank cut is set to NaN before any row is summed into it; each +=
                // below replaces Total with a new object built by operator+.
                result.Total.m_BankCut = Double.NaN;
                result.TableHeaderData.Title = Strings.TopsoilStrippingAreasAndVolumes;
                result.TableHeaderData.SummaryTitle = string.Empty;

                // Passed to every row so that rows built without a volume row can scale the bank
                // cut by the material's Shrinkage.
                EarthenMaterial material = Utilities.TopsoilRemovalMaterial(proj, settings);
                int area_count = qds.TopsoilStripping.Count;
                int volume_count = qds.TopsoilVolumeStripping.Count;
                // Loops over the longer list; i walks area rows while j walks volume rows on its
                // own, and j advances only when a volume row is taken.
                int total_count = Math.Max (area_count, volume_count);
                int i = 0;
                int j = 0;

                for (; i < total_count; ++i)
                {
                    int j1 = i + 1;

                    // The next area row has the same AOI, so the whole run of rows for that AOI is
                    // handled here. For areas A, A, B and volumes for A and B: at i=0 the A volume
                    // is taken (j=1), rows 0 and 1 are added from area data alone and i ends at 1.
                    // The outer step then moves to i=2, where B pairs with the B volume.
                    if (j1 < area_count && qds.TopsoilStripping[i].AOI == qds.TopsoilStripping[j1].AOI)
                    {
                        // One volume row is taken for the whole run, advancing j by one, while
                        // each area row in the run is reported from its area data alone.
                        QuantitiesDataSet.TopsoilVolumeStrippingRow volume0 = (j < volume_count) ? qds.TopsoilVolumeStripping[j++] : null;
                        TopsoilStrippingAreasAndVolume item =
                            new TopsoilStrippingAreasAndVolume(proj, null, volume0, material) { m_BankCut = Double.NaN };

                        // Moves i through the run, adding every row but the last; i stops on the
                        // run's last row, which is added just below, and the outer ++i then steps
                        // past it.
                        for (; j1 < total_count && qds.TopsoilStripping[i].AOI == qds.TopsoilStripping[j1].AOI; ++i, j1 = i + 1)
                        {
                            TopsoilStrippingAreasAndVolume aav = new TopsoilStrippingAreasAndVolume(proj, qds.TopsoilStripping[i], null, material).Complete();
                            result.Total += aav;
                            result.AreasAndVolumes.Add(aav);
                        }

                        QuantitiesDataSet.TopsoilStrippingRow area = qds.TopsoilStripping[i];
                        TopsoilStrippingAreasAndVolume theAreasAndVolume = new TopsoilStrippingAreasAndVolume(proj, area, null, material).Complete();
                        result.Total += theAreasAndVolume;
                        result.AreasAndVolumes.Add(theAreasAndVolume);
                    }
                    else
                    {
                        // Past the end of either list the missing side is null, so the tail of the
                        // longer list produces one-sided rows.
                        QuantitiesDataSet.TopsoilStrippingRow area = (i < area_count) ? qds.TopsoilStripping[i] : null;
                        QuantitiesDataSet.TopsoilVolumeStrippingRow volume = (j < volume_count) ? qds.TopsoilVolumeStripping[j++] : null;

                        if (area != null || volume != null)
                        {
                            // When both sides exist but name different AOIs, the area is reported
                            // alone first. Clearing area then makes the constructor below report
                            // the volume row alone as well.
                            if (area != null && volume != null && volume.Name != area.AOI)
                            {
                                TopsoilStrippingAreasAndVolume aav = new TopsoilStrippingAreasAndVolume(proj, area, null, material).Complete();
                                result.Total += aav;
                                result.AreasAndVolumes.Add(aav);

                                area = null;
                            }

                            TopsoilStrippingAreasAndVolume theAreasAndVolume = new TopsoilStrippingAreasAndVolume(proj, area, volume, material).Complete();
                            result.Total += theAreasAndVolume;
                            result.AreasAndVolumes.Add(theAreasAndVolume);
                        }
                    }
                }

                // Orders by AoiName through TopsoilStrippingAreasAndVolume.CompareTo; List.Sort is
                // not stable, so rows with the same AOI may change their relative order.
                result.AreasAndVolumes.Sort();

                // Walks backwards so each row is compared with its neighbour before that
                // neighbour's name is cleared; going forwards, an already cleared name would stop
                // the next match. For A, A, A the last two become empty and only the first keeps
                // A.
                for (int i1 = result.AreasAndVolumes.Count - 1; i1 > 0; --i1)
                {
                    if (result.AreasAndVolumes[i1].AoiName == result.AreasAndVolumes[i1 - 1].AoiName)
                        result.AreasAndVolumes[i1].AoiName = string.Empty;
                }

                // With overlapping AOIs the total row is dropped; otherwise it gets the total
                // label as its AOI name.
                var viewModel = settings?.CustomTakeoffReportViewModel;
                if (viewModel != null && viewModel.ContainsOverlappingAOI) // Reset Total
                    result.Total = null;
                else
                    result.Total.AoiName = Strings.TakeoffReport_Total;

                result.TableHeaderData.SetTableEmptyState(result.AreasAndVolumes.Count > 0);

                // The remainder note is added only when the table has rows.
                if (!settings.IncludeRemainingAOI && result.AreasAndVolumes.Count > 0)
                    result.RemainderNotCalculatedText = Strings.TakeoffReport_TopsoilRemainderNotCalculated;

                return result;
            }

            private string m_RemainderNotCalculatedText;
            private List<TopsoilStrippingAreasAndVolume> m_AreasAndVolumes = new List<TopsoilStrippingAreasAndVolume>();
            private TopsoilStrippingAreasAndVolume m_Total;
            /// <summary>
            /// Field initialisers run before Create sets Title on this header, so the header exists
            /// by then.
            /// </summary>
            private TableHeader m_TableHeader = EarthworkSummaryData.NewTableHeader;
        }

        /// <summary>
        /// Sort with respect to Aoi name
        /// </summary>
        public class TopsoilStrippingAreasAndVolume : IComparable<TopsoilStrippingAreasAndVolume>
        {
            /// <summary>
            /// Used by operator+ and for the starting Total; all doubles start at 0 and all strings
            /// at null until set.
            /// </summary>
            public TopsoilStrippingAreasAndVolume() { }

            /// <summary>
            /// Builds one row from an area row, a volume row, or both; a null side leaves its
            /// values NaN or empty. With no volume row, bank cut is planimetric area times
            /// thickness, scaled by the material's shrinkage: 200 by 0.15 gives 30, and a shrinkage
            /// of 0.9 gives 27. A volume row whose BankAvailable is NaN or below tolerance keeps
            /// that computed bank cut; otherwise BankAvailable is used. Where a volume row exists,
            /// BankContribution is the adjusted volume unless it is NaN or below tolerance, when
            /// the area-times-thickness product is used instead.
            /// </summary>
            public TopsoilStrippingAreasAndVolume(
                Brimeto.Vce.Core.Components.Project proj,
                QuantitiesDataSet.TopsoilStrippingRow areaRow,
                QuantitiesDataSet.TopsoilVolumeStrippingRow volumeRow,
                object topRemovalMaterial)
            {
                IsUsable = volumeRow == null ? "" : volumeRow.Richness;

                if (areaRow == null)
                {
                    AoiName = volumeRow?.Name ?? "";
                    m_PlanimetricArea = Double.NaN;
                    Thickness = "";
                    m_SurfaceArea = Double.NaN;
                    m_Thickness = Double.NaN;
                    BoundaryName = "";
                }
                else
                {
                    AoiName = areaRow.AOI;
                    BoundaryName = areaRow.Name;

                    // ValueOfThickness returns the text and writes the number into m_Thickness;
                    // Complete later replaces this text by formatting m_Thickness.
                    Thickness = EarthworkSummaryData.ValueOfThickness(proj, areaRow.Thickness, areaRow.DisplayThickness, out m_Thickness);

                    m_PlanimetricArea = areaRow.PlanimetricArea;
                    // Falls back to the row's Area when no planimetric area is recorded.
                    m_PlanimetricArea = double.IsNaN(m_PlanimetricArea) ? areaRow.Area : m_PlanimetricArea;

                    m_SurfaceArea = areaRow.SurfaceArea;
                }

                if (volumeRow == null)
                {
                    m_BankCut = m_PlanimetricArea * m_Thickness;

                    // A material that is null or not an EarthenMaterial leaves the adjusted volume
                    // equal to the bank cut.
                    if (topRemovalMaterial is EarthenMaterial material)
                        m_AdjustedVolume = m_BankCut * material.Shrinkage;
                    else
                        m_AdjustedVolume = m_BankCut;
                }
                else if (Double.IsNaN(volumeRow.BankAvailable) || volumeRow.BankAvailable < Constants.TOLERANCE)
                {
                    m_BankCut = m_PlanimetricArea * m_Thickness;
                    // With no area row, m_PlanimetricArea and m_Thickness are NaN, so this
                    // fallback product is NaN too.
                    m_AdjustedVolume = Double.IsNaN(volumeRow.BankContribution) || volumeRow.BankContribution < Constants.TOLERANCE ?
                        m_PlanimetricArea * m_Thickness : volumeRow.BankContribution;
                }
                else
                {
                    m_BankCut = volumeRow.BankAvailable;
                    m_AdjustedVolume = Double.IsNaN(volumeRow.BankContribution) || volumeRow.BankContribution < Constants.TOLERANCE ?
                         m_PlanimetricArea * m_Thickness : volumeRow.BankContribution;
                }
            }

            /// <summary>
            /// Orders by AoiName alone, so after Create's Sort the rows for one AOI sit next to
            /// each other, which the name blanking in Create relies on.
            /// </summary>
            public int CompareTo(TopsoilStrippingAreasAndVolume other)
            {
                return SmartCompare(AoiName, other.AoiName);
            }

            /// <summary>
            /// Adds each raw double with Utilities.Add, including thickness, so a total's thickness
            /// is the sum of its parts. The AOI name survives only when both sides carry the same
            /// non-empty name, ignoring case; otherwise it is empty. Complete then rebuilds the
            /// display strings from the new sums.
            /// </summary>
            public static TopsoilStrippingAreasAndVolume operator +(TopsoilStrippingAreasAndVolume left, TopsoilStrippingAreasAndVolume right)
            {
                TopsoilStrippingAreasAndVolume result = new TopsoilStrippingAreasAndVolume()
                {
                    AoiName = "",
                    m_AdjustedVolume = Utilities.Add(left.m_AdjustedVolume, right.m_AdjustedVolume),
                    m_BankCut = Utilities.Add(left.m_BankCut, right.m_BankCut),
                    m_PlanimetricArea = Utilities.Add(left.m_PlanimetricArea, right.m_PlanimetricArea),
                    m_SurfaceArea = Utilities.Add(left.m_SurfaceArea, right.m_SurfaceArea),
                    m_Thickness = Utilities.Add(left.m_Thickness, right.m_Thickness)
                };

                if (!String.IsNullOrEmpty(left.AoiName) && !String.IsNullOrEmpty(right.AoiName) && left.AoiName.Equals(right.AoiName, StringComparison.CurrentCultureIgnoreCase))
                    result.AoiName = left.AoiName;

                return result.Complete();
            }

            /// <summary>
            /// Fills in missing values, then rewrites every display string from the doubles, and
            /// returns this so it can be chained after a constructor or operator.
            /// </summary>
            public TopsoilStrippingAreasAndVolume Complete()
            {
                // A bank cut that is NaN or below tolerance is recomputed as thickness times
                // surface area, but only when both of these are known.
                if (Double.IsNaN(m_BankCut) || m_BankCut < Constants.TOLERANCE)
                {
                    if (!Double.IsNaN(m_Thickness) && !Double.IsNaN(m_SurfaceArea))
                        m_BankCut = m_Thickness * m_SurfaceArea;
                }

                // Runs after the bank cut step, so a bank cut filled just above can serve here. A
                // missing or tiny planimetric area is derived as volume divided by thickness,
                // preferring the adjusted volume: 40 over 0.2 gives 200. A thickness within
                // Z_TOLERANCE of zero is skipped, which avoids dividing by almost nothing.
                if (Double.IsNaN(m_PlanimetricArea) || m_PlanimetricArea < Constants.TOLERANCE)
                {
                    if (!Double.IsNaN(m_Thickness))
                    {
                        if (Math.Abs(m_Thickness) > Constants.Z_TOLERANCE)
                        {
                            if (!Double.IsNaN(m_AdjustedVolume))
                                m_PlanimetricArea = m_AdjustedVolume / m_Thickness;
                            else if (!Double.IsNaN(m_BankCut))
                                m_PlanimetricArea = m_BankCut / m_Thickness;
                        }
                    }
                }

                // Overwrites any Thickness text the constructor set.
                Thickness = EarthworkSummaryData.Thickness(m_Thickness);

                this.SurfaceArea = EarthworkSummaryData.Area(m_SurfaceArea);
                BankCut = EarthworkSummaryData.Volume(m_BankCut);
                PlanimetricArea = EarthworkSummaryData.Area(m_PlanimetricArea);
                AdjustedVolume = EarthworkSummaryData.Volume(m_AdjustedVolume);

                return this;
            }

            /// <summary>
            /// Display strings; except AoiName, BoundaryName and IsUsable, Complete sets them from
            /// the m_ fields below.
            /// </summary>
            public string AoiName { get; set; }
            public string Thickness { get; set; }
            public string IsUsable { get; set; }
            public string BoundaryName { get; set; }
            public string PlanimetricArea { get; set; }
            public string SurfaceArea { get; set; }
            public string BankCut { get; set; }
            public string AdjustedVolume { get; set; }

            /// <summary>
            /// Raw numbers behind the strings, where NaN marks a missing value; operator+ and
            /// Complete read and write them directly.
            /// </summary>
            public double m_Thickness;
            public double m_PlanimetricArea;
            public double m_SurfaceArea;
            public double m_BankCut;
            public double m_AdjustedVolume;
        }

        private class VolumesByMaterial
        {
            /// <summary>
            /// The title uses the header's volume abbreviation, and the field initialiser has
            /// already created that header before this body runs.
            /// </summary>
            public VolumesByMaterial()
            {
                this.TableHeaderData.Title = String.Format(Strings.SummaryOfVolumesByMaterialFmt, TableHeaderData.VolumeAbbrev);
                this.TableHeaderData.SummaryTitle = String.Empty;
            }

            public List<VolumeByMaterial> Materials
            {
                get
                {
                    return this.m_Materials;
                }
            }

            public VolumeByMaterial Total
            {
                get
                {
                    return this.m_Total;
                }
                private set
                {
                    this.m_Total = value;
                }
            }

            public TableHeader TableHeaderData
            {
                get => this.m_TableHeader;
                set => this.m_TableHeader = value;
            }


            /// <summary>
            /// Rows are appended unsorted; Complete settles their order.
            /// </summary>
            public void Add(QuantitiesDataSet.VolumesPerMaterialRow material)
            {
                this.Materials.Add(new VolumeByMaterial(material));
            }

            /// <summary>
            /// Call once after all rows are added. The total is taken from the current Materials,
            /// or left null when overlapping AOIs are reported; then the list is sorted by material
            /// name and the empty state set.
            /// </summary>
            public void Complete(TakeoffReportSettings settings)
            {
                if (settings?.CustomTakeoffReportViewModel != null &&
                    settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
                {
                    this.Total = null;
                }
                else
                {
                    this.Total = VolumeByMaterial.Totals(this.Materials);
                }

                this.Materials.Sort();
                TableHeaderData.SetTableEmptyState(this.Materials.Count > 0);
            }

            private readonly List<VolumeByMaterial> m_Materials = new List<VolumeByMaterial>();
            private VolumeByMaterial m_Total;
            private TableHeader m_TableHeader = EarthworkSummaryData.NewTableHeader;
        }

        private partial class VolumeByMaterial : IComparable<VolumeByMaterial>
        {
            /// <summary>
            /// Sorts by material name only.
            /// </summary>
            public int CompareTo(VolumeByMaterial other)
            {
                return SmartCompare(MaterialName, other.MaterialName);
            }

            /// <summary>
            /// The setters are private, so only code inside VolumeByMaterial can set these values.
            /// </summary>
            public string MaterialName
            {
                get => this.m_MaterialName;
                private set => this.m_MaterialName = value;
            }

            public string AvailableCut
            {
                get => this.m_AvailableCut;
                private set => this.m_AvailableCut = value;
            }

            public string LooseHaulage
            {
                get => this.m_LooseHaulage;
                private set => this.m_LooseHaulage = value;
            }

            public string SuppliedCompactedFill
            {
                get => this.m_SuppliedCompactedFill;
                private set => this.m_SuppliedCompactedFill = value;
            }

            private string m_MaterialName;
            private string m_AvailableCut;
            private string m_LooseHaulage;
            private string m_SuppliedCompactedFill;
            private double availableCut;
            private double looseHaulage;
            private double suppliedCompactedFill;
        }
    }
}
