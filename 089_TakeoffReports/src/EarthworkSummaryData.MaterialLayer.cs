/*
 * Represents one material layer row of the earthwork summary, keeping numeric area, thickness and
 * volume alongside their formatted display strings. A layer is built either by copying another
 * layer or from a quantities row; in the second case, empty improvement, layer and category values
 * are inherited from the previous layer. Add accumulates another layer's area and volume into this
 * one and blanks the display strings, so Complete has to run afterwards to format them again.
 */
using System;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Units;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Components.ConstructionReports;
using Brimeto.Vce.Core.Components.ConstructionReports.Extensions;

namespace Takeoff.Reports
{
    public partial class EarthworkSummaryData
    {
        private partial class MaterialLayer : IComparable<EarthworkSummaryData.MaterialLayer>
        {
            public MaterialLayer(EarthworkSummaryData.MaterialLayer source)
            {
                // Copies the names and numeric values from source; Duplicate already formats the
                // strings, and the following Complete call formats them again as unplanned.
                Duplicate(source);
                Complete(false);
            }

            public MaterialLayer(Project project, QuantitiesDataSet.ExistingAreaQuantitiesRow row, EarthworkSummaryData.MaterialLayer previous)
            {
                // A null row returns before anything is set or formatted.
                if (row == null)
                {
                    return;
                }
                m_Area = row.Area / EarthworkSummaryData.sColUnitSquareYardMultiplier;
                Area = row.DisplayArea;
                // An empty display area gives NaN, which Complete later renders as an empty
                // string; otherwise the numeric area is parsed from the display text through
                // ValueOfArea.
                if (string.IsNullOrEmpty(Area))
                {
                    m_Area = double.NaN;
                }
                else
                {
                    EarthworkSummaryData.ValueOfArea(project, double.NaN, Area, out m_Area);
                }
                m_Volume = row.Volume;
                MaterialName = row.MaterialLayer;
                Thickness = EarthworkSummaryData.ValueOfThickness(project, double.NaN, row.DisplayThickness, out m_Thickness);
                if (string.IsNullOrEmpty(MaterialName))
                {
                    // Falls back to the improvement name when the row has no layer name.
                    MaterialName = string.Concat("", row.Improvement, "");
                }
                Category = row.Material;
                Aoi = row.AOI;
                // Empty values carry forward from the previous layer: if previous.TrueImprovement
                // is "Road" and this row's Improvement is empty, TrueImprovement becomes "Road";
                // with no previous layer, the row value is kept even when it is empty.
                TrueImprovement = (previous != null && string.IsNullOrEmpty(row.Improvement)) ? previous.TrueImprovement : row.Improvement;
                TrueMaterialLayerName = (previous != null && string.IsNullOrEmpty(row.MaterialLayer)) ? previous.TrueMaterialLayerName : row.MaterialLayer;
                TrueMaterialCategory = (previous != null && string.IsNullOrEmpty(Category)) ? previous.TrueMaterialCategory : Category;
                Complete(false);
            }

            public EarthworkSummaryData.MaterialLayer Add(EarthworkSummaryData.MaterialLayer other)
            {
                // Returns this so calls can be chained; the display strings stay empty until
                // Complete is called.
                m_Area = Utilities.Add(m_Area, other.m_Area, default(bool?));
                m_Volume = Utilities.Add(m_Volume, other.m_Volume, default(bool?));
                Area = "";
                Volume = "";
                return this;
            }

            public void Duplicate(EarthworkSummaryData.MaterialLayer source)
            {
                MaterialName = source.MaterialName;
                Category = source.Category;
                Aoi = source.Aoi;
                TrueMaterialLayerName = source.TrueMaterialLayerName;
                TrueMaterialCategory = source.TrueMaterialCategory;
                TrueImprovement = source.TrueImprovement;
                m_Area = source.m_Area;
                m_Thickness = source.m_Thickness;
                m_Volume = source.m_Volume;
                Complete(false);
            }

            public EarthworkSummaryData.MaterialLayer Complete(bool isPlanned = false)
            {
                if (double.IsNaN(m_Area))
                {
                    Area = "";
                }
                else
                {
                    // With isPlanned, the formatted area is wrapped in the planned-area text;
                    // otherwise it is shown as is.
                    Area = isPlanned ? string.Format(Strings.TakeoffReport_PlannedArea, EarthworkSummaryData.Area(m_Area)) : EarthworkSummaryData.Area(m_Area);
                }
                // A negative volume is shown as an empty string rather than a number.
                Volume = m_Volume < 0.0 ? "" : EarthworkSummaryData.Volume(m_Volume);
                Thickness = EarthworkSummaryData.Thickness(m_Thickness);
                return this;
            }
        }
    }
}
