/*
 * Builds the demolition table of a takeoff report from existing-area quantity rows. Create turns
 * each row into a per-area summary, passing along the previous row so that blank names can inherit
 * earlier ones. Complete then sums the rows into a total, sorts them, and blanks repeated area
 * names. MaterialVolumesAndAreas adds raw material volumes with its + operator and formats them in
 * Complete. The topsoil stripping summary copies the members of the base class's Create result
 * into a new subclass instance.
 */
namespace Takeoff.Reports
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Microsoft.Reporting.WinForms;
    using Brimeto.Sdk.Core;
    using Brimeto.Sdk.UI;
    using Brimeto.Vce.Core;
    using Brimeto.Vce.Core.Components;
    using Brimeto.Vce.Core.Data;
    using Brimeto.Vce.Core.Framework;
    using Brimeto.Vce.Core.Layout;
    using Brimeto.Vce.Core.Point;
    using Brimeto.Vce.Core.UI;
    using Brimeto.Vce.ReportEngine;
    using Brimeto.Vce.Surface;
    using Brimeto.Vce.UI.ConstructionReports;


    public partial class CustomTakeoffReport : TakeoffReport
    {
   private partial class MaterialVolumesAndAreas : IComparable<MaterialVolumesAndAreas>
   {
       /// <summary>
       /// Only the name and raw numbers are stored here; the display values stay unset until
       /// Complete formats them.
       /// </summary>
       public MaterialVolumesAndAreas(QuantitiesDataSet.VolumesRow volumespercategory)
       {
           MaterialName = volumespercategory.Material;
           m_AvailableBankCut = volumespercategory.BankCut;
           m_Loosehaulage = volumespercategory.LooseHaulage;
           m_CompactedFillSupplied = volumespercategory.BankFillContribution;
       }

       public MaterialVolumesAndAreas(string name, double availableBankCut, double loosehaulage, double compactedFillSupplied)
       {
           MaterialName = name;
           m_AvailableBankCut = availableBankCut;
           m_Loosehaulage = loosehaulage;
           m_CompactedFillSupplied = compactedFillSupplied;
       }

       /// <summary>
       /// Copies the name and raw numbers through MirrorValuesOf, so a copy must also be completed
       /// before its display values are used.
       /// </summary>
       public MaterialVolumesAndAreas(MaterialVolumesAndAreas original)
       {
           MirrorValuesOf(original);
       }

       public void MirrorValuesOf(MaterialVolumesAndAreas original)
       {
           MaterialName = original.MaterialName;
           m_AvailableBankCut = original.m_AvailableBankCut;
           m_Loosehaulage = original.m_Loosehaulage;
           m_CompactedFillSupplied = original.m_CompactedFillSupplied;
       }

       /// <summary>
       /// The sum is built on a copy of left, so neither operand changes. A name that is empty on
       /// one side takes the other side's name. Two names join in brackets, so "Clay" + "Sand"
       /// gives "[Clay + Sand]". A null right name with an empty left name becomes an empty string.
       /// The three raw volumes are added field by field.
       /// </summary>
       public static MaterialVolumesAndAreas operator +(MaterialVolumesAndAreas left, MaterialVolumesAndAreas right)
       {
           MaterialVolumesAndAreas result = new MaterialVolumesAndAreas(left);

           if (string.IsNullOrEmpty(left.MaterialName))
           {
               result.MaterialName = right.MaterialName ?? string.Empty;
           }
           else
           {
               if (string.IsNullOrEmpty(right.MaterialName))
               {
                   result.MaterialName = left.MaterialName;
               }
               else
               {
                   result.MaterialName = "[" + left.MaterialName + " + " + right.MaterialName + "]";
               }
           }

           result.m_AvailableBankCut += right.m_AvailableBankCut;
           result.m_Loosehaulage += right.m_Loosehaulage;
           result.m_CompactedFillSupplied += right.m_CompactedFillSupplied;

           return result;
       }

       /// <summary>
       /// Turns each raw volume into its display form with Volume and returns this, so a sum can be
       /// formatted in one expression.
       /// </summary>
       public MaterialVolumesAndAreas Complete()
       {
           AvailableBankCut = Volume(m_AvailableBankCut);
           Loosehaulage = Volume(m_Loosehaulage);
           CompactedFillSupplied = Volume(m_CompactedFillSupplied);

           return this;
       }
   }

   private class DemolitionSummary
   {
       public List<AoiDemolitionSummary> SummaryPerAoi => this.summaryPerAoi;

       public AoiDemolitionSummary Total { get; private set; }

       public TableHeader TableHeaderData { get; set; }

       /// <summary>
       /// With no existing-area rows, the result returns before Complete with no total and no
       /// per-area rows, after SetTableEmptyState(false).
       /// </summary>
       public static DemolitionSummary Create(Project project, IQuantitiesDataSet quantities, TakeoffReportSettings settings)
       {
           DemolitionSummary result = new DemolitionSummary();
           // Title and SummaryTitle are set on the object taken from m_TableHeaderData.
           result.TableHeaderData = m_TableHeaderData;
           result.TableHeaderData.Title = Strings.DemolitionSummary;
           result.TableHeaderData.SummaryTitle = string.Empty;
           if (quantities.ExistingAreaQuantities.Rows.Count < 1)
           {
               result.TableHeaderData.SetTableEmptyState(false);
               result.Total = null;
               return result;
           }

           // The previous row is passed on so that a row with a blank improvement, layer or
           // category can take that row's true names for sorting.
           AoiDemolitionSummary previous = null;
           foreach (object item in quantities.ExistingAreaQuantities.Rows)
           {
               QuantitiesDataSet.ExistingAreaQuantitiesRow row = item as QuantitiesDataSet.ExistingAreaQuantitiesRow;
               // Entries that are not ExistingAreaQuantitiesRow instances are skipped.
               if (row == null) continue;
               AoiDemolitionSummary byRow = new AoiDemolitionSummary(project, row, previous);
               result.SummaryPerAoi.Add(byRow.Complete());
               previous = byRow;
           }

           return result.Complete(settings);
       }

       private readonly List<AoiDemolitionSummary> summaryPerAoi = new List<AoiDemolitionSummary>();

       public DemolitionSummary Complete(TakeoffReportSettings settings)
       {
           if (settings?.CustomTakeoffReportViewModel != null && settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
           {
               Total = null;
           }
           else
           {
               // Each += returns a new summary from operator +, so a name survives only if every
               // row shares it. Rows for areas "A" and "B" give an empty AoiName, which the total
               // label then replaces.
               Total = new AoiDemolitionSummary();
               foreach (AoiDemolitionSummary item in SummaryPerAoi)
               {
                   Total += item;
               }

               Total.AoiName = Strings.TakeoffReport_Total;
               Total.Complete();
           }

           // Sorting must run before the loop below, because that loop only compares each name
           // with the one just before it.
           SummaryPerAoi.Sort();

           // Because this starts empty, a first row with an empty AoiName also counts as a repeat
           // and is replaced.
           string lastAoiName = string.Empty;
           foreach (AoiDemolitionSummary item in SummaryPerAoi)
           {
               if (item.AoiName == lastAoiName)
               {
                   // don't duplicate aoi names, as they can be clumped together
                   item.AoiName = "\u0200";
               }
               else
               {
                   lastAoiName = item.AoiName;
               }
           }

           // When SetTableEmptyState returns true for the has-rows flag, no total is shown, even
           // if one was built above.
           if (TableHeaderData.SetTableEmptyState(SummaryPerAoi.Count > 0))
           {
               Total = null;
           }

           return this;
       }
   }

   /// <summary>
   /// The True* fields are sort keys that keep inherited names, while the display properties keep
   /// what the row itself holds.
   /// </summary>
   private class AoiDemolitionSummary : IComparable<AoiDemolitionSummary>
   {
       public string TrueImprovementName = string.Empty;
       public string TrueMaterialLayerName = string.Empty;
       public string TrueMaterialCategory = string.Empty;

       public AoiDemolitionSummary()
       {
           MaterialLayerName = string.Empty;
       }

       public AoiDemolitionSummary(Project project, QuantitiesDataSet.ExistingAreaQuantitiesRow row, AoiDemolitionSummary previous)
       {
           // A null row leaves every field at its default, and MaterialLayerName stays null
           // because this constructor does not chain to the parameterless one.
           if (row == null) return;
           if (!string.IsNullOrEmpty(row.DisplayArea))
           {
               // The display string comes back as the result and the numeric area as the out
               // value. A row with no display area gets zero.
               Area = Utilities.ConvertToSameUnitTypeAsString(project, row.Area, row.DisplayArea, out m_Area);
           }
           else
           {
               m_Area = 0.0d;
           }

           // Only positive volumes are kept, so a zero or negative row volume stays 0.
           if (row.Volume > 0.0d)
           {
               m_Volume = row.Volume;
           }

           if (!string.IsNullOrEmpty(row.DisplayThickness))
           {
               Thickness = Utilities.ConvertToSameUnitTypeAsString(project, 0, row.DisplayThickness, out m_Thickness);
           }
           else
           {
               m_Thickness = 0.0d;
           }

           // Rows that are not material show their improvement name in brackets, for example
           // "[Slab]".
           MaterialLayerName = !row.IsMaterial ? "[" + row.Improvement + "]"  : row.MaterialLayer;
           MaterialCategory = row.Material;
           ImprovementName = row.Improvement;
           AoiName = row.AOI;
           // A blank name falls back to the previous row's true name, so a run of rows under one
           // improvement sorts as a group. The first row has no previous row and keeps its own,
           // possibly empty, value.
           TrueMaterialLayerName = previous != null && string.IsNullOrEmpty(MaterialLayerName) ? previous.TrueMaterialLayerName : MaterialLayerName;
           TrueMaterialCategory = previous != null && string.IsNullOrEmpty(MaterialCategory) ? previous.TrueMaterialCategory : MaterialCategory;
           TrueImprovementName = previous != null && string.IsNullOrEmpty(ImprovementName) ? previous.TrueImprovementName : ImprovementName;
       }

       public double m_Area = 0.0d;
       public double m_Volume = 0.0d;
       public double m_Thickness = 0.0d;

       public string AoiName { get; set; } = string.Empty;

       public string ImprovementName { get; set; }

       public string MaterialLayerName { get; set; }

       public string Area { get; set; }

       public string MaterialCategory { get; set; }

       public string Thickness { get; set; }

       public string Volume { get; set; }

       /// <summary>
       /// Each name is kept only when both sides match and is otherwise blanked. Area and volume
       /// are summed. The True* keys are not carried into the result.
       /// </summary>
       public static AoiDemolitionSummary operator +(AoiDemolitionSummary l, AoiDemolitionSummary r)
       {
           AoiDemolitionSummary result = new AoiDemolitionSummary
           {
               AoiName = l.AoiName == r.AoiName ? l.AoiName : string.Empty,
               ImprovementName = l.ImprovementName == r.ImprovementName ? l.ImprovementName : string.Empty,
               MaterialLayerName = l.MaterialLayerName == r.MaterialLayerName ? l.MaterialLayerName : string.Empty,
               MaterialCategory = l.MaterialCategory == r.MaterialCategory ? l.MaterialCategory : string.Empty
           };

           if (l.Thickness == r.Thickness)
           {
               result.Thickness = l.Thickness;
               result.m_Thickness = l.m_Thickness;
           }
           else
           {
               // Thicknesses whose text differs still count as equal within 0.001. For example,
               // 0.1500 and 0.1504 differ by 0.0004, so the left value is kept. Otherwise the
               // thickness is cleared to zero.
               if (Math.Abs(l.m_Thickness - r.m_Thickness) < 1.0e-3)
               {
                   result.Thickness = l.Thickness;
                   result.m_Thickness = l.m_Thickness;
               }
               else
               {
                   result.Thickness = string.Empty;
                   result.m_Thickness = 0.0d;
               }
           }
           result.m_Area = Utilities.Add(l.m_Area, r.m_Area);
           result.m_Volume = Utilities.Add(l.m_Volume, r.m_Volume);

           // Complete rebuilds all three display strings from the numbers, so the thickness string
           // chosen above is reformatted from m_Thickness.
           return result.Complete();
       }

       /// <summary>
       /// Overwrites any display strings set in the constructor with values formatted from the raw
       /// numbers.
       /// </summary>
       public AoiDemolitionSummary Complete()
       {
           Thickness = CustomTakeoffReport.Thickness(m_Thickness);
           Volume = CustomTakeoffReport.Volume(m_Volume);
           Area = CustomTakeoffReport.Area(m_Area);
           return this;
       }

       /// <summary>
       /// Orders rows by displayed area name, then by the inherited improvement, layer and
       /// category, then by thickness. A NaN thickness sorts before any number, and thicknesses
       /// within 1e-6 compare equal.
       /// </summary>
       public int CompareTo(AoiDemolitionSummary other)
       {
           int aoiResult = Compare.SmartCompare(AoiName, other.AoiName);
           if (aoiResult != 0)
           {
               return aoiResult;
           }

           int improvementResult = Compare.SmartCompare(TrueImprovementName, other.TrueImprovementName);
           if (improvementResult != 0)
           {
               return improvementResult;
           }

           int materialLayerResult = Compare.SmartCompare(TrueMaterialLayerName, other.TrueMaterialLayerName);
           if (materialLayerResult != 0)
           {
               return materialLayerResult;
           }

           int materialCategoryResult = Compare.SmartCompare(TrueMaterialCategory, other.TrueMaterialCategory);
           if (materialCategoryResult != 0)
           {
               return materialCategoryResult;
           }

           if (Double.IsNaN(m_Thickness))
           {
               return Double.IsNaN(other.m_Thickness) ? 0 : -1;
           }

           if(Double.IsNaN(other.m_Thickness))
           {
               return 1;
           }

           if (Math.Abs(m_Thickness - other.m_Thickness) < 1.0e-6)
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

   private class OverexcavationSummary : OverExcavations
   {
       public OverexcavationSummary(string emptyMessage)
       : base(emptyMessage)
       {
       }
   }

   private class TopsoilStrippingAreasAndVolumesSummary : TopsoilStrippingAreasAndVolumes
   {
       /// <summary>
       /// Hides the base Create. It runs the base Create, then copies its four members onto a new
       /// subclass instance.
       /// </summary>
       public new static TopsoilStrippingAreasAndVolumesSummary Create(Project project, IQuantitiesDataSet quantities, TakeoffReportSettings settings)
       {
           TopsoilStrippingAreasAndVolumes topsoilStrippingAreasAndVolumes = TopsoilStrippingAreasAndVolumes.Create(project, quantities, settings);

           return new TopsoilStrippingAreasAndVolumesSummary
           {
               RemainderNotCalculatedText = topsoilStrippingAreasAndVolumes.RemainderNotCalculatedText,
               AreasAndVolumes = topsoilStrippingAreasAndVolumes.AreasAndVolumes,
               Total = topsoilStrippingAreasAndVolumes.Total,
               TableHeaderData = topsoilStrippingAreasAndVolumes.TableHeaderData
           };
       }
   }

   private partial class TopsoilStrippingAreasAndVolumes
   {
       public string RemainderNotCalculatedText { get; set; }

       /// <summary>
       /// The setter stores the given list itself in m_AreasAndVolumes, so the caller and this
       /// object refer to the same list.
       /// </summary>
       public List<TopsoilStrippingAreasAndVolume> AreasAndVolumes
       {
           get { return m_AreasAndVolumes; }
           set { m_AreasAndVolumes = value; }
       }

       public TopsoilStrippingAreasAndVolume Total { get; set; }

       /// <summary>
       /// Reads and writes the _tableHeaderData field directly.
       /// </summary>
       public TableHeader TableHeaderData
       {
           get { return _tableHeaderData; }
           set { _tableHeaderData = value; }
       }
   }
    }
}
