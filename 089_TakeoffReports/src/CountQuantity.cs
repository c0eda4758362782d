/*
 * Reports a counted site improvement as a detail row and, through a static pass, as grouped totals
 * and bid price summary rows. The constructor sets clipping to center points and keeps the count
 * improvement, which supplies the name, user category and unit cost. AddQuantityToReport writes
 * one detail row per call from the inherited count. AddTotalsToReport should run after all detail
 * rows are in the dataset, since it groups them by improvement and user category into total rows.
 */
using Brimeto.Vce.UI.Document;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Data.Core.Entities;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using System;
using System.Collections.Specialized;
using Takeoff.Reports.QuantitiesDataSetTableAdapters;
using Brimeto.Vce.Core.Components;

namespace Takeoff.Reports
{
    class CountQuantity : ImprovementQuantity
    {
        protected MiscCount m_CountImprovement;

        public CountQuantity(Project project, MiscCount miscCountImprovement, Brimeto.Vce.Gem.LayerSurfaceCategory category) : base(project, miscCountImprovement, category)
        {
            m_ClipType = ClippingType.CenterPoints;
            this.m_CountImprovement = miscCountImprovement;
        }

        /// <summary>
        /// In totals-only mode no detail row is written, leaving AddTotalsToReport nothing from
        /// this quantity.
        /// </summary>
        public override void AddQuantityToReport(IQuantitiesDataSet dataset, bool bUseMaterial, bool bQuantityTotalsOnly, string sAOI)
        {
            if (bQuantityTotalsOnly == false)
            {
                QuantitiesDataSet.DesignCountQuantitiesRow newRow = dataset.DesignCountQuantities.NewDesignCountQuantitiesRow();
                newRow.Improvement = m_CountImprovement.Name;
                newRow.LayerCategory = GetLayerCategoryName();
                newRow.UserCategory = m_CountImprovement.UserCategory;
                // The inherited count is truncated to int here, while the price below uses the
                // untruncated value.
                newRow.Count = (int)m_Count;
                newRow.UnitPrice = m_CountImprovement.Cost;
                // Price is unit cost times count, e.g. cost 25.0 and count 4 give 100.0.
                newRow.Price = m_CountImprovement.Cost * m_Count;
                newRow.AOI = sAOI;

                dataset.DesignCountQuantities.Rows.Add(newRow);
            }


        }

        public static void AddTotalsToReport(IQuantitiesDataSet dataSet)
        {
            // An OrderedDictionary keeps the groups in the order their first detail row appears.
            OrderedDictionary dict = new OrderedDictionary();
            foreach (QuantitiesDataSet.DesignCountQuantitiesRow row in dataSet.DesignCountQuantities.Rows)
            {
                // Rows are grouped on improvement plus user category; layer category and unit
                // price come from the first row in each group.
                string key = row.Improvement + "~" + row.UserCategory;
                if (dict.Contains(key))
                {
                    // QuantityValues is a class, so changing this reference updates the stored
                    // group without writing it back.
                    CountQuantity.QuantityValues qvalues = (CountQuantity.QuantityValues)dict[key];
                    qvalues.Price = qvalues.Price + row.Price;
                    qvalues.Count = qvalues.Count + row.Count;
                }
                else
                {
                    CountQuantity.QuantityValues values = new CountQuantity.QuantityValues(row.Improvement, row.UserCategory, row.Count, row.UnitPrice, row.Price, row.LayerCategory);
                    dict.Add(key, values);
                }
            }

            foreach (System.Collections.DictionaryEntry row in dict)
            {

                QuantitiesDataSet.TotalDesignCountQuantitiesRow newRow = dataSet.TotalDesignCountQuantities.NewTotalDesignCountQuantitiesRow();
                CountQuantity.QuantityValues val = (CountQuantity.QuantityValues)row.Value;
                newRow.Price = val.Price;
                newRow.Improvement = val.Improvement;
                newRow.Count = val.Count;
                newRow.LayerCategory = val.LayerCategory;
                newRow.UserCategory = val.UserCategory;
                newRow.UnitPrice = val.UnitPrice;
                dataSet.TotalDesignCountQuantities.Rows.Add(newRow);

            }

            // Every total row in the table gets a summary row, including any already present
            // before this call.
            foreach (QuantitiesDataSet.TotalDesignCountQuantitiesRow row in dataSet.TotalDesignCountQuantities)
            {
                double up = row.UnitPrice;
                // The unit price is shown as currency text, e.g. 1234.5 becomes "$1,234.50".
                string sUnitPrice = up.ToString("$#,##0.00");
                ImprovementQuantity.AddBidPriceSummaryRow(dataSet, ImprovementQuantity.SiteImprovementType.Count, row.UserCategory, row.Improvement, row.Count.ToString(), sUnitPrice, row.Price, row.LayerCategory);
            }

        }

        /// <summary>
        /// Running totals for one improvement and user category pair while the detail rows are
        /// grouped.
        /// </summary>
        private class QuantityValues
        {
            public string Improvement { get; set; }
            public string UserCategory { get; set; }

            public int Count { get; set; }
            public double UnitPrice { get; set; }
            public double Price { get; set; }
            public string LayerCategory { get; set; }


            public QuantityValues(string improvement, string userCat, int count, double UnitPrice, double Price, string LayerCat)
            {
                this.Improvement = improvement;
                this.UserCategory = userCat;
                this.Count = count;
                this.UnitPrice = UnitPrice;
                this.Price = Price;
                this.LayerCategory = LayerCat;
            }
        }

        protected override void AddEntityQuantities(TakeoffEntity entity)
        {
        }

    }
}
