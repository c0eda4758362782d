/*
 * Builds takeoff report rows for a linear improvement that has a cross-section area.
 * AddEntityQuantities adds each entity's horizontal and slope length into the inherited totals, so
 * it must run before AddQuantityToReport reads them. AddQuantityToReport then writes one design
 * row with length, area and price. When the improvement names a material that resolves to a
 * MiscMaterial, it also writes a material row whose volume is length times cross-section area.
 * Once every improvement has added its rows, AddTotalsToReport groups the detail table, sums each
 * group into total rows and posts one bid-price summary row for each non-material total.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using Brimeto.Vce.Application.UIData;
using Brimeto.Vce.AssemblyExtension;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.CoreMath.Construction.Areas;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Construction;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Units;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.ConstructionReports;

namespace Takeoff.Reports
{
    /// <summary>
    /// Each instance covers one MiscLinearWithCrossSectionArea. Its length totals come from the
    /// entities passed to AddEntityQuantities, and its cross-section area is read directly from the
    /// improvement.
    /// </summary>
    internal class LinearWithCrossSectionAreaQuantity : ImprovementQuantity
    {
        /// <summary>
        /// Source unit passed to the linear Format call on the design row; the value being
        /// formatted is the raw accumulated length.
        /// </summary>
        private const Brimeto.Vce.Interfaces.Units.LinearType BaseLinearType = (Brimeto.Vce.Interfaces.Units.LinearType)2;
        /// <summary>
        /// Target area unit used when converting the cross-section area before it is multiplied
        /// into a volume.
        /// </summary>
        private const AreaType BaseAreaType = (AreaType)3;
        /// <summary>
        /// Fixed type codes written to the material row, whose own length and area stay zero.
        /// BaseVolumeType is also the volume type on the design row.
        /// </summary>
        private const int BaseLengthType = 2;
        private const int BaseAreaTypeValue = 3;
        private const int BaseVolumeType = 3;
        /// <summary>
        /// Compared against MiscMatInfo.ReportUnit. When they are equal, the material row takes its
        /// volume from MiscMatInfo instead of formatting the computed volume.
        /// </summary>
        private const int MaterialReportUnit = 2;

        /// <summary>
        /// Same object as the Improvement passed to the base constructor, kept with its derived
        /// type so cross-section members can be reached.
        /// </summary>
        protected MiscLinearWithCrossSectionArea m_CrossSectionImprovement;

        /// <summary>
        /// Sets the inherited clipping mode to Slice after the base constructor has stored the
        /// project, improvement and layer category.
        /// </summary>
        public LinearWithCrossSectionAreaQuantity(Project project, MiscLinearWithCrossSectionArea item, LayerSurfaceCategory layerSurfaceCategory)
          : base(project, (Improvement)item, layerSurfaceCategory)
        {
            this.m_CrossSectionImprovement = item;
            this.m_ClipType = ClippingType.Slice;
        }

        public override void AddQuantityToReport(IQuantitiesDataSet data, bool isMaterial, bool isMinor, string areaOfInterestName)
        {
            // Minor quantities add no rows at all, neither the design row nor the material row.
            if (isMinor)
                return;
            QuantitiesDataSet.DesignLengthWithCrossSectionalAreaQuantitiesRow designLengthRow = data.DesignLengthWithCrossSectionalAreaQuantities.NewDesignLengthWithCrossSectionalAreaQuantitiesRow();
            designLengthRow.UserCategory = ((MaterialBase)this.m_CrossSectionImprovement).UserCategory;
            designLengthRow.AOI = areaOfInterestName;
            designLengthRow.Improvement = ((MaterialBase)this.m_CrossSectionImprovement).Name;
            designLengthRow.Material = "";
            designLengthRow.IsMaterial = false;
            designLengthRow.LayerCategory = this.GetLayerCategoryName();
            Linear linearTool = (Linear)this.m_Project.Units.Linear;
            // ShowAsSlope picks which accumulated total is reported. The same choice is made again
            // for the material row, and SlopeLengthFlag plus the label suffix record it.
            double linearValue = ((MiscBase)this.m_CrossSectionImprovement).ShowAsSlope ? this.m_SlopeLength : this.m_Length;
            // The length is formatted from the base unit into the improvement's own linear type.
            // Convert then gives the numeric value in that type, and RoundLinear combines the text
            // and the number into the stored Length. The rounded value, not the raw one, is what
            // Price multiplies below.
            string displayLength = linearTool.Format(BaseLinearType, linearValue, (IFormatProperties)linearTool.Properties, this.m_CrossSectionImprovement.LinearType);
            double length = linearTool.Convert(linearValue, this.m_CrossSectionImprovement.LinearType);
            double roundLinear = ImprovementQuantity.RoundLinear(displayLength, this.m_CrossSectionImprovement.LinearType, linearTool, length);
            string suffix = ((MiscBase)this.m_CrossSectionImprovement).ShowAsSlope ? AssemblyContext.GetResourceString("STRINGRESOURCE_SLOPELENGTH", true) : AssemblyContext.GetResourceString("STRINGRESOURCE_HORIZLENGTH", true);
            designLengthRow.DisplayLength = displayLength + " " + suffix;
            designLengthRow.Length = roundLinear;
            designLengthRow.LengthType = (int)this.m_CrossSectionImprovement.LinearType;
            designLengthRow.SlopeLengthFlag = ((MiscBase)this.m_CrossSectionImprovement).ShowAsSlope;

            Area areaTool = (Area)this.m_Project.Units.Area;
            AreaType areaType = this.m_CrossSectionImprovement.AreaType;
            // The raw cross-section area is stored. It is formatted with the improvement's area
            // type as both source and target, so it is not converted here.
            designLengthRow.Area = this.m_CrossSectionImprovement.CrossSectionArea;
            string displayArea = areaTool.Format(areaType, this.m_CrossSectionImprovement.CrossSectionArea, (AreaFormatProperties)areaTool.Properties, areaType);
            designLengthRow.DisplayArea = displayArea;
            designLengthRow.AreaType = (int)areaType;

            // The design row carries no volume; any volume goes on the material row.
            designLengthRow.Volume = 0.0;
            designLengthRow.DisplayVolume = "";
            designLengthRow.VolumeType = BaseVolumeType;

            // The bid price is looked up by the improvement's serial number and multiplied by the
            // rounded length. For example, a bid of 12.5 and a rounded length of 40 give Price 500
            // and a UnitPrice text of "12.50 / " followed by the suffix.
            SiteImprovementCost cost = new SiteImprovementCost(this.m_Project, ((MaterialBase)this.m_CrossSectionImprovement).SerialNumber);
            double dPlacedPrice = cost.BidPrice;
            string unitPriceText = string.Concat(dPlacedPrice.ToString("F2"), " / ", this.GetUnitPriceSuffix());

            designLengthRow.UnitPrice = unitPriceText;
            designLengthRow.Price = dPlacedPrice * roundLinear;
            designLengthRow.SupCFactor = "";
            designLengthRow.SupplementalAmount = 0.0;
            designLengthRow.SupplementalUnit = "";
            data.DesignLengthWithCrossSectionalAreaQuantities.Rows.Add((DataRow)designLengthRow);

            /* Accumulate the make-up unit quantities to show in the report from improvement. */
            if (m_CrossSectionImprovement.Material != 0)
            {
                // Get the Material gem for this improvement
                ConstructionMaterialCollection serials = TakeoffSettings.ProvideConstructionMaterialCollection((IProject)m_Project);
                // If there is no material collection, or the entry is missing or not a
                // MiscMaterial, the material row is skipped without error and only the design row
                // remains.
                if (serials != null)
                {
                    MiscMaterial material = serials[m_CrossSectionImprovement.Material] as MiscMaterial;
                    if (material != null)
                    {
                        QuantitiesDataSet.DesignLengthWithCrossSectionalAreaQuantitiesRow row;

                        // Create the row and some common fields
                        row = data.DesignLengthWithCrossSectionalAreaQuantities.NewDesignLengthWithCrossSectionalAreaQuantitiesRow();
                        row.UserCategory = m_CrossSectionImprovement.UserCategory;
                        row.AOI = areaOfInterestName;
                        row.Improvement = m_CrossSectionImprovement.Name;
                        row.Material = MapLayers.GetMaterialName(material);
                        row.SupplementalUnit = "";
                        row.SupplementalAmount = 0;

                        // A material row has no layer category, and its length and area are zero
                        // with fixed base types. The totals therefore show empty length and area
                        // text for material groups.
                        row.LayerCategory = "";
                        row.IsMaterial = true;

                        // Uses the unconverted accumulated length, chosen the same way as for the
                        // design row, so the volume is computed in base units.
                        double horzLengthValue = ((MiscBase)m_CrossSectionImprovement).ShowAsSlope ? m_SlopeLength : m_Length;

                        row.SlopeLengthFlag = m_CrossSectionImprovement.ShowAsSlope;
                        row.Length = 0.0;
                        row.DisplayLength = "";
                        row.LengthType = BaseLengthType;
                        row.Area = 0.0;
                        row.DisplayArea = "";
                        row.AreaType = BaseAreaTypeValue;

                        // CrossSection specifics: convert cross section area, calculate volume, calculate misc unit quantities for the material
                        double convertedArea = areaTool.Convert(areaType, m_CrossSectionImprovement.CrossSectionArea, BaseAreaType);
                        double calculatedVolume = horzLengthValue * convertedArea;

                        // MiscMatInfo supplies the unit price, price, supplemental-unit data and
                        // an alternative volume for this material at the given length, area and
                        // volume.
                        MiscMatInfo mmi = GetMiscMatInfo(material, horzLengthValue, convertedArea, calculatedVolume);

                        Volume volumeTool = (Brimeto.Vce.Units.Volume)this.m_Project.Units.Volume;

                        // In this branch the computed volume is formatted in the project's volume
                        // display type. RoundVolume, like RoundLinear, combines the text and the
                        // converted value into the stored Volume.
                        if ((int)mmi.ReportUnit != MaterialReportUnit)
                        {
                            string displayVolume = volumeTool.Format(calculatedVolume);
                            double volume = volumeTool.Convert(calculatedVolume, volumeTool.DisplayType);
                            double roundVolume = ImprovementQuantity.RoundVolume(displayVolume, volumeTool.DisplayType, volumeTool, volume);
                            row.Volume = roundVolume;
                            row.VolumeType = (int)volumeTool.DisplayType;
                            row.DisplayVolume = displayVolume;
                        }
                        else
                        {
                            // When the report unit matches MaterialReportUnit, the volume, its
                            // type and its text are taken as given by MiscMatInfo.
                            row.Volume = mmi.Volume;
                            row.VolumeType = (int)mmi.VolumeUnit;
                            row.DisplayVolume = mmi.DisplayVolume;
                        }

                        row.UnitPrice = mmi.UnitPrice;
                        row.Price = mmi.Price;
                        // A null conversion factor is stored as an empty string.
                        row.SupCFactor = null == mmi.SupplementalUnitConversionFactor ? "" : mmi.SupplementalUnitConversionFactor;
                        // The supplemental amount is appended to the volume text in parentheses. A
                        // DisplayVolume of "V" with supplemental text "S" becomes "V (S)", and the
                        // numeric amount and unit are kept for the totals.
                        if (mmi.DisplaySupplementalAmount != null)
                        {
                            row.DisplayVolume = row.DisplayVolume + " (" + mmi.DisplaySupplementalAmount + ")";
                            row.SupplementalAmount = mmi.SupplementalAmount;
                            row.SupplementalUnit = mmi.SupplementalUnit;
                        }

                        data.DesignLengthWithCrossSectionalAreaQuantities.Rows.Add((DataRow)row);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the user's supplemental unit name only when every condition holds: a material
        /// collection exists, the material supports ISupplementalUnits, its cost type is marked as
        /// user, and the name is non-empty. In every other case it falls back to the linear suffix
        /// for the improvement's length type.
        /// </summary>
        private string GetUnitPriceSuffix()
        {
            if (m_CrossSectionImprovement.Material != 0)
            {
                ConstructionMaterialCollection serials = TakeoffSettings.ProvideConstructionMaterialCollection((IProject)m_Project);
                if (serials != null)
                {
                    // Any exception during the lookup is swallowed, and the linear suffix is used
                    // instead.
                    try
                    {
                        ISupplementalUnits su = serials[m_CrossSectionImprovement.Material] as ISupplementalUnits;
                        if (su != null)
                        {
                            MaterialCost costEditable = new MaterialCost(m_Project, true, su.CostType);
                            if (costEditable.User)
                            {
                                string supplementalUnitName = su.UserUnitName;
                                if (!string.IsNullOrEmpty(supplementalUnitName))
                                {
                                    return supplementalUnitName;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return GetLinearSuffix(m_CrossSectionImprovement.LinearType);
        }

        /// <summary>
        /// Must run after every quantity has added its detail rows, because it reads the whole
        /// detail table and appends to the totals table.
        /// </summary>
        public static void AddTotalsToReport(IQuantitiesDataSet data, Project project)
        {
            // OrderedDictionary keeps the groups in the order their first row appears, so total
            // rows follow the order of the detail rows.
            OrderedDictionary dictionary = new OrderedDictionary();
            foreach (QuantitiesDataSet.DesignLengthWithCrossSectionalAreaQuantitiesRow designLengthRow in (InternalDataCollectionBase)data.DesignLengthWithCrossSectionalAreaQuantities.Rows)
            {
                // The group key joins the improvement name, the IsMaterial flag and the user
                // category, for example "Curb-False-A" and "Curb-True-A". The design row and the
                // material row of one improvement always land in separate groups.
                string index = designLengthRow.Improvement + "-" + (object)designLengthRow.IsMaterial + "-" + designLengthRow.UserCategory.ToString();
                if (dictionary.Contains(index))
                {
                    // Only length, volume, price and supplemental amount are summed. Area,
                    // material name, unit price, unit types and the other text fields keep the
                    // values from the group's first row.
                    LinearWithCrossSectionAreaQuantity.QuantityTotals withAreaQuantityTotals = (LinearWithCrossSectionAreaQuantity.QuantityTotals)dictionary[index];
                    withAreaQuantityTotals.Length += designLengthRow.Length;
                    withAreaQuantityTotals.Volume += designLengthRow.Volume;
                    withAreaQuantityTotals.Price += designLengthRow.Price;
                    withAreaQuantityTotals.SupplementalAmount += designLengthRow.SupplementalAmount;
                }
                else
                {
                    // The first row of a group seeds its totals with all of that row's values.
                    LinearWithCrossSectionAreaQuantity.QuantityTotals withAreaQuantityTotals = new LinearWithCrossSectionAreaQuantity.QuantityTotals(designLengthRow.Improvement, designLengthRow.Material, designLengthRow.UserCategory.ToString(), designLengthRow.Length, (Brimeto.Vce.Interfaces.Units.LinearType)designLengthRow.LengthType, designLengthRow.Area, (AreaType)designLengthRow.AreaType, designLengthRow.Volume, (Brimeto.Vce.Interfaces.Units.VolumeType)designLengthRow.VolumeType, designLengthRow.IsMaterial, designLengthRow.UnitPrice, designLengthRow.Price, designLengthRow.SupCFactor, designLengthRow.SupplementalAmount, designLengthRow.SupplementalUnit, designLengthRow.LayerCategory, designLengthRow.SlopeLengthFlag);
                    dictionary.Add(index, withAreaQuantityTotals);
                }
            }
            foreach (DictionaryEntry dictionaryEntry in dictionary)
            {
                LinearWithCrossSectionAreaQuantity.QuantityTotals withAreaQuantityTotals = (LinearWithCrossSectionAreaQuantity.QuantityTotals)dictionaryEntry.Value;
                QuantitiesDataSet.TotalDesignLengthWithCrossSectionalAreaQuantitiesRow areaQuantitiesRow = data.TotalDesignLengthWithCrossSectionalAreaQuantities.NewTotalDesignLengthWithCrossSectionalAreaQuantitiesRow();
                areaQuantitiesRow.UserCategory = withAreaQuantityTotals.UserCategory;
                areaQuantitiesRow.Improvement = withAreaQuantityTotals.Improvement;
                areaQuantitiesRow.Material = withAreaQuantityTotals.Material;
                areaQuantitiesRow.IsMaterial = withAreaQuantityTotals.IsMaterial;
                areaQuantitiesRow.LayerCategory = withAreaQuantityTotals.LayerCategory;
                areaQuantitiesRow.SlopeLengthFlag = withAreaQuantityTotals.SlopeLengthFlag;
                // A zero total is shown as empty text rather than a formatted zero. This is always
                // the case for material groups, whose rows set Length and Area to 0.
                if (withAreaQuantityTotals.Length == 0.0)
                {
                    areaQuantitiesRow.DisplayLength = "";
                }
                else
                {
                    Linear linear = (Linear)project.Units.Linear;
                    // The summed length is already in its stored type, so that type is passed as
                    // both the source and the target.
                    string str = linear.Format(withAreaQuantityTotals.LengthType, withAreaQuantityTotals.Length, (IFormatProperties)linear.Properties, withAreaQuantityTotals.LengthType);
                    areaQuantitiesRow.DisplayLength = str;
                }
                if (withAreaQuantityTotals.Area == 0.0)
                {
                    areaQuantitiesRow.DisplayArea = "";
                }
                else
                {
                    Area area = (Area)project.Units.Area;
                    // The area comes from the group's first row, not from a sum, and is formatted
                    // in its own type.
                    string str = area.Format(withAreaQuantityTotals.AreaType, withAreaQuantityTotals.Area, (AreaFormatProperties)area.Properties, withAreaQuantityTotals.AreaType);
                    areaQuantitiesRow.DisplayArea = str;
                }
                areaQuantitiesRow.Volume = withAreaQuantityTotals.Volume;
                areaQuantitiesRow.VolumeType = (int)withAreaQuantityTotals.VolumeType;
                if (withAreaQuantityTotals.Volume == 0.0)
                {
                    areaQuantitiesRow.DisplayVolume = "";
                }
                else
                {
                    Volume volume = (Brimeto.Vce.Units.Volume)project.Units.Volume;
                    // The summed volume is formatted in the volume type taken from the group's
                    // first row.
                    string str = volume.Format(withAreaQuantityTotals.VolumeType, withAreaQuantityTotals.Volume, (VolumeFormatProperties)volume.Properties, withAreaQuantityTotals.VolumeType);
                    areaQuantitiesRow.DisplayVolume = str;
                }
                areaQuantitiesRow.UnitPrice = withAreaQuantityTotals.UnitPrice;
                areaQuantitiesRow.Price = withAreaQuantityTotals.Price;
                areaQuantitiesRow.SupCFactor = withAreaQuantityTotals.SupCFactor;
                // The supplemental text is rebuilt from the summed amount, and only when that sum
                // is positive. A zero sum leaves the volume text without parentheses.
                if (withAreaQuantityTotals.SupplementalAmount > 0.0)
                {
                    // Add the supplemental amount to the display volume
                    areaQuantitiesRow.DisplayVolume = areaQuantitiesRow.DisplayVolume + " (" + FormatSupplementalAmount(withAreaQuantityTotals.SupplementalAmount, withAreaQuantityTotals.SupplementalUnit) + ")";
                }
                areaQuantitiesRow.SupplementalAmount = withAreaQuantityTotals.SupplementalAmount;
                areaQuantitiesRow.SupplementalUnit = withAreaQuantityTotals.SupplementalUnit;
                data.TotalDesignLengthWithCrossSectionalAreaQuantities.Rows.Add((DataRow)areaQuantitiesRow);
            }

            // Only design groups (IsMaterial false) feed the bid-price summary, with their
            // formatted total length as the quantity text.
            DataRow[] dataRowArray = data.TotalDesignLengthWithCrossSectionalAreaQuantities.Select("IsMaterial = false");
            for (int index = 0; index < dataRowArray.Length; ++index)
            {
                QuantitiesDataSet.TotalDesignLengthWithCrossSectionalAreaQuantitiesRow row = (QuantitiesDataSet.TotalDesignLengthWithCrossSectionalAreaQuantitiesRow)dataRowArray[index];
                ImprovementQuantity.AddBidPriceSummaryRow(data, ImprovementQuantity.SiteImprovementType.Miscellaneous, row.UserCategory, row.Improvement, row.DisplayLength, row.UnitPrice, row.Price, row.LayerCategory);
            }
        }

        /// <summary>
        /// Called once per entity. It adds both lengths so that either total can be reported later,
        /// depending on ShowAsSlope.
        /// </summary>
        protected override void AddEntityQuantities(TakeoffEntity entity)
        {
            this.m_Length += entity.Length;
            this.m_SlopeLength += entity.SlopeLength;
        }

        /// <summary>
        /// Mutable holder for one group's running totals, together with the descriptive fields
        /// copied from its first row.
        /// </summary>
        private class QuantityTotals
        {
            private string improvement;
            private string material;
            private string userCategory;
            private double length;
            private Brimeto.Vce.Interfaces.Units.LinearType lengthType;
            private double area;
            private AreaType areaType;
            private double volume;
            private Brimeto.Vce.Interfaces.Units.VolumeType volumeType;
            private bool isMaterial;
            private string unitPrice;
            private double price;
            private string supCFactor;
            private double supplementalAmount;
            private string supplementalUnit;
            private string layerCategoryName;
            private bool slopeLengthFlag;

            public string Improvement
            {
                get => this.improvement;
                set => this.improvement = value;
            }

            public string Material
            {
                get => this.material;
                set => this.material = value;
            }

            public string UserCategory
            {
                get => this.userCategory;
                set => this.userCategory = value;
            }

            public double Length
            {
                get => this.length;
                set => this.length = value;
            }

            public Brimeto.Vce.Interfaces.Units.LinearType LengthType
            {
                get => this.lengthType;
                set => this.lengthType = value;
            }

            public double Area
            {
                get => this.area;
                set => this.area = value;
            }

            public AreaType AreaType
            {
                get => this.areaType;
                set => this.areaType = value;
            }

            public double Volume
            {
                get => this.volume;
                set => this.volume = value;
            }

            public Brimeto.Vce.Interfaces.Units.VolumeType VolumeType
            {
                get => this.volumeType;
                set => this.volumeType = value;
            }

            public bool IsMaterial
            {
                get => this.isMaterial;
                set => this.isMaterial = value;
            }

            public string UnitPrice
            {
                get => this.unitPrice;
                set => this.unitPrice = value;
            }

            public double Price
            {
                get => this.price;
                set => this.price = value;
            }

            public string SupCFactor
            {
                get => this.supCFactor;
                set => this.supCFactor = value;
            }

            public double SupplementalAmount
            {
                get => this.supplementalAmount;
                set => this.supplementalAmount = value;
            }

            public string SupplementalUnit
            {
                get => this.supplementalUnit;
                set => this.supplementalUnit = value;
            }

        public string LayerCategory
        {
            get => this.layerCategoryName;
            set => this.layerCategoryName = value;
        }

        public bool SlopeLengthFlag
            {
                get => this.slopeLengthFlag;
                set => this.slopeLengthFlag = value;
            }

            /// <summary>
            /// Copies every argument into its property. The item argument becomes Improvement, and
            /// layerCategoryName becomes LayerCategory.
            /// </summary>
            public QuantityTotals(string item, string material, string userCategory, double length, Brimeto.Vce.Interfaces.Units.LinearType lengthType, double area, AreaType areaType, double volume, Brimeto.Vce.Interfaces.Units.VolumeType volumeType, bool isMaterial, string unitPrice, double price, string supCFactor, double supplementalAmount, string supplementalUnit, string layerCategoryName, bool slopeLengthFlag)
            {
                this.Improvement = item;
                this.Material = material;
                this.UserCategory = userCategory;
                this.Length = length;
                this.LengthType = lengthType;
                this.Area = area;
                this.AreaType = areaType;
                this.Volume = volume;
                this.VolumeType = volumeType;
                this.IsMaterial = isMaterial;
                this.UnitPrice = unitPrice;
                this.Price = price;
                this.SupCFactor = supCFactor;
                this.SupplementalAmount = supplementalAmount;
                this.SupplementalUnit = supplementalUnit;
                this.LayerCategory = layerCategoryName;
                this.SlopeLengthFlag = slopeLengthFlag;

            }
        }
    }
}
