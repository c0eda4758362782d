/*
 * Totals takeoff quantities for one miscellaneous material and layer surface category, prices
 * them, and builds cost summary tables in the quantities dataset. CreateQuantity picks a subclass
 * from the material's runtime type. AddQuantities counts countable entities and hands line
 * entities to the abstract AddEntityQuantities, and Reset zeroes the protected totals.
 * GetMiscMatInfo converts totals to the cost's report unit, snaps them to their displayed text,
 * and derives the supplemental amount, price and unit-price text. The static
 * AddMaterialCostSummary reads priced rows already in three total tables, merges them by key, and
 * appends rows to three summary tables.
 */
using System;
using System.Collections;
using System.Data;
using Brimeto.Vce.Core.Components;
using System.Collections.Specialized;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Interfaces.Construction;
using Brimeto.Vce.Units;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Data.Measure;

namespace Takeoff.Reports
{
    /// <summary>
    /// Improvement quantity.
    /// </summary>
    abstract class ImprovementQuantity : QuantityBase
    {
        #region Protected Data

        /// <summary>
        /// Area quantity.
        /// </summary>
        protected double m_Area;

        /// <summary>
        /// Surface area quantity.
        /// </summary>
        protected double m_SurfaceArea;

        /// <summary>
        /// Length quantity.
        /// </summary>
        protected double m_Length;

        /// <summary>
        /// Slope length quantity.
        /// </summary>
        protected double m_SlopeLength;

        /// <summary>
        /// Volume quantity.
        /// </summary>
        protected double m_Volume;

        /// <summary>
        /// Count quantity.
        /// </summary>
        protected uint m_Count;

        /// <summary>
        /// Miscellaneous material.
        /// </summary>
        protected MaterialBase m_Improvement;

        /// <summary>
        /// Layer category.
        /// </summary>
        protected LayerSurfaceCategory m_LayerCategory;

        #endregion Protected Data

        #region MaterialType

        /// <summary>
        /// Material type.
        /// </summary>
        public enum MaterialType
        {
            /// <summary>
            /// These numeric values are stored as plain ints in the Type columns of the summary
            /// rows. AddMaterialCostSummary casts a table's MaterialType column back to this enum,
            /// so the numbers must stay stable. Undefined (0) makes FormatQuantityValueString
            /// return an empty value text.
            /// </summary>
            Undefined = 0,
            Length = 1,
            Area = 2,
            Volume = 3
        }
        #endregion MaterialType
        #region Protected Methods

        /// <summary>
        /// Add quantities of specified entity to self.
        /// </summary>
        /// <param name="ent">Entity.</param>
        protected abstract void AddEntityQuantities(TakeoffEntity ent);

        #endregion Protected Methods

        #region Public Methods

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="project">Project.</param>
        /// <param name="improvement">Miscellaneous material.</param>
        /// <param name="layerCategory">Layer surface category.</param>
        public ImprovementQuantity(
            Project project,
            MaterialBase improvement,
            LayerSurfaceCategory layerCategory)
            : base(project)
        {
            // The material and category are kept for the life of the object. Reset clears only the
            // numeric totals and leaves these two fields as they are.
            m_Improvement = improvement;
            m_LayerCategory = layerCategory;
        }

        /// <summary>
        /// Get layer category name.
        /// </summary>
        /// <returns>Layer category name.</returns>
        protected string GetLayerCategoryName()
        {
            // Maps the stored category to its localized label through the assembly's resource
            // strings. A category value outside the five listed cases yields an empty string
            // instead of throwing.
            switch (m_LayerCategory)
            {
                case LayerSurfaceCategory.Sculpted:
                    return AssemblyContext.GetResourceString("Reports_Text_Sculpted");
                case LayerSurfaceCategory.Constructed:
                    return AssemblyContext.GetResourceString("Reports_Text_Constructed");
                case LayerSurfaceCategory.Natural:
                    return AssemblyContext.GetResourceString("Reports_Text_Natural");
                case LayerSurfaceCategory.Combined:
                    return AssemblyContext.GetResourceString("Reports_Text_Combined");
                case LayerSurfaceCategory.Virtual:
                    return AssemblyContext.GetResourceString("Reports_Text_Virtual");
                default:
                    return "";
            }
        }

        /// <summary>
        /// Round off length.
        /// </summary>
        /// <param name="display">Display length as string.</param>
        /// <param name="displayType">Display units type.</param>
        /// <param name="units">Units.</param>
        /// <param name="length">Length.</param>
        /// <returns>Rounded length.</returns>
        public static double RoundLinear(
            string display,
            LinearType displayType,
            Linear units,
            double length)
        {
            // Empty display text skips parsing and returns the incoming length unchanged.
            // Otherwise the formatted text is parsed back, so the result equals the value as shown
            // rather than the full-precision input. For example, if Format rendered 12.3456 as
            // text reading 12.35, the parse returns 12.35.
            if (display.Length != 0)
            {
                LinearType type = LinearType.Undefined;
                LinearType parsedType;
                // The foot kind is swapped only when the display type is one of the two foot types
                // and differs from the current FootType. For example, with FootType
                // InternationalFoot and display USSurveyFoot, feet are read as survey feet during
                // the parse. A metric display type leaves FootType alone. The swap changes the
                // units object itself, so any code sharing it sees the swapped FootType until the
                // finally block restores it.
                if (displayType != units.FootType &&
                    (displayType == LinearType.InternationalFoot || displayType == LinearType.USSurveyFoot))
                {
                    type = units.FootType;
                    units.FootType = displayType;
                }
                try
                {
                    // The display type serves as both the expected input type and the output type,
                    // so the parsed number stays in the unit that was displayed. The reported
                    // parsed type is not used.
                    length = units.Parse(display, displayType, displayType,
                     out parsedType, null);
                }
                catch (ArgumentOutOfRangeException)
                {
                    // Each of the three handled parse failures falls back to the unrounded length.
                    // Any other exception type propagates to the caller, after the finally block
                    // has run.
                    return length;
                }
                catch (UnitsException)
                {
                    return length;
                }
                catch (FormatException)
                {
                    return length;
                }
                finally
                {
                    // This runs on the normal path, on early returns and on unhandled exceptions.
                    // The FootType is therefore always put back whenever it was changed. Undefined
                    // marks that no swap happened.
                    if (type != LinearType.Undefined)
                    {
                        units.FootType = type;
                    }
                }
            }
            return length;
        }

        /// <summary>
        /// Round off area.
        /// </summary>
        /// <param name="display">Display area as string.</param>
        /// <param name="displayType">Display units type.</param>
        /// <param name="units">Units.</param>
        /// <param name="area">Area.</param>
        /// <returns>Rounded area.</returns>
        public static double RoundArea(
            string display,
            AreaType displayType,
            Area units,
            double area)
        {
            // Unlike RoundLinear, this has no empty-text check and no unit-kind swap. Empty or
            // unparsable text reaches Parse directly. If Parse throws one of the three listed
            // exception types, the incoming area is returned unchanged.
            try
            {
                // The parsed type is an out value that is not used. Only the numeric result
                // replaces area.
                AreaType type = AreaType.Undefined;
                area = units.Parse(display, displayType, displayType,
                 out type, null);
            }
            catch (ArgumentOutOfRangeException)
            {
                return area;
            }
            catch (UnitsException)
            {
                return area;
            }
            catch (FormatException)
            {
                return area;
            }
            return area;
        }

        /// <summary>
        /// Round off volume.
        /// </summary>
        /// <param name="display">Display volume as string.</param>
        /// <param name="displayType">Display units type.</param>
        /// <param name="units">Units.</param>
        /// <param name="volume">Volume.</param>
        /// <returns>Rounded volume.</returns>
        public static double RoundVolume(
            string display,
            VolumeType displayType,
            Volume units,
            double volume)
        {
            // Mirrors RoundArea for volumes. The formatted text is parsed back in its own volume
            // type, and the three handled exception types leave the incoming volume as the result.
            try
            {
                VolumeType type = VolumeType.Undefined;
                volume = units.Parse(display, displayType, displayType,
                 out type, null);
            }
            catch (ArgumentOutOfRangeException)
            {
                return volume;
            }
            catch (UnitsException)
            {
                return volume;
            }
            catch (FormatException)
            {
                return volume;
            }
            return volume;
        }

        /// <summary>
        /// Get linear suffix.
        /// </summary>
        /// <param name="type">Linear type.</param>
        /// <returns>Linear suffix.</returns>
        protected string GetLinearSuffix(Brimeto.Vce.Interfaces.Units.LinearType type)
        {
            // All three suffix helpers pass the project held by the base class, so the suffix text
            // follows that project's unit settings.
            return UnitsHelper.GetLinearSuffix(m_Project, type);
        }

        /// <summary>
        /// Get area suffix.
        /// </summary>
        /// <param name="type">Area type.</param>
        /// <returns>Area suffix.</returns>
        protected string GetAreaSuffix(AreaType type)
        {
            return UnitsHelper.GetAreaSuffix(m_Project, type);
        }

        /// <summary>
        /// Get volume suffix.
        /// </summary>
        /// <param name="type">Volume type.</param>
        /// <returns>Volume suffix.</returns>
        protected string GetVolumeSuffix(VolumeType type)
        {
            return UnitsHelper.GetVolumeSuffix(m_Project, type);
        }
        #endregion Public Methods

        #region Static Methods

        /// <summary>
        /// Create quantity for specified miscellaneous material.
        /// </summary>
        /// <param name="project">Project.</param>
        /// <param name="improvement">Miscellaneous material.</param>
        /// <param name="layerCategory">Layer surface category.</param>
        /// <returns>Quantity.</returns>
        public static ImprovementQuantity CreateQuantity(
            Project project,
            MaterialBase improvement,
            LayerSurfaceCategory layerCategory)
        {
            // Checks run in a fixed order: count material, plain linear material, then linear
            // material with cross-section area. The first successful cast decides the subclass.
            // Any other material, including a null argument, makes the method return null, so
            // callers must check the result.
            MiscCount mc = improvement as MiscCount;
            if (mc != null)
            {
                return new CountQuantity(project, mc, layerCategory);
            }
            MiscLinear ml = improvement as MiscLinear;
            if (ml != null)
            {
                return new LinearQuantity(project, ml, layerCategory, 0);
            }
            MiscLinearWithCrossSectionArea mlwcsa = improvement as MiscLinearWithCrossSectionArea;
            if (mlwcsa != null)
            {
                return new LinearWithCrossSectionAreaQuantity(project, mlwcsa, layerCategory);
            }
            return null;
        }
        #endregion Static Methods
        #region Public Methods

        /// <summary>
        /// Add quantity to report dataset.
        /// </summary>
        /// <param name="dsQuantities">The dataset to add data to.</param>
        /// <param name="groupByMaterial">Flag indicating to group by miscellaneous material.</param>
        /// <param name="groupByMaterialCategory">Flag indicating to group by miscellaneous material category.</param>
        /// <param name="groupString">String to identify what to group by.</param>
        public virtual void AddQuantityToReport(IQuantitiesDataSet dsQuantities,
                                                bool groupByMaterial,
                                                bool groupByMaterialCategory,
                                                string groupString)
        {
        }
        /// <summary>
        /// Format supplemental unit conversion factor string.
        /// </summary>
        /// <param name="Factor">Conversion factor.</param>
        /// <param name="UserUnitName">User unit name.</param>
        /// <returns>Formatted supplemental amount.</returns>
        public static string FormatSupplementalAmount(double Factor, string UserUnitName)
        {
            // Formats with two decimals in the current culture and keeps the trailing space. For
            // example, Factor 3.456 and unit "bags" give "(3.46 bags) ".
            return string.Format(
                "({0:F2} {1}) ", Factor, UserUnitName);
        }

        /// <summary>
        /// Get label of report unit.
        /// </summary>
        /// <param name="cost">Material cost.</param>
        /// <returns>Unit label.</returns>
        private string GetReportUnitLabel(MaterialCost cost)
        {
            // Uses the cost's own unit types (CostAreaType and the like), not the report types.
            // The result is the label after "/" in the unit price. Units other than area, length
            // or volume produce an empty label.
            string retString = "";
            switch (cost.MaterialUnit)
            {
                case MaterialUnit.Area:
                    retString = GetAreaSuffix(cost.CostAreaType);
                    break;
                case MaterialUnit.Length:
                    retString = GetLinearSuffix(cost.CostLinearType);
                    break;
                case MaterialUnit.Volume:
                    retString = GetVolumeSuffix(cost.CostVolumeType);
                    break;
                default:
                    break;
            }
            return retString;
        }

        /// <summary>
        /// Get miscellaneous material report information.
        /// </summary>
        /// <param name="material">Material.</param>
        /// <param name="length">Length.</param>
        /// <param name="area">Area.</param>
        /// <param name="volume">Volume.</param>
        /// <returns>Miscellaneous material report information.</returns>
        protected MiscMatInfo GetMiscMatInfo(
            MiscMaterial material,
            double length,
            double area,
            double volume)
        {
            // determine display format for quantities
            MaterialCost cost = new MaterialCost(m_Project, true, material.CostType);
            // Only the unit object for the chosen ReportUnit is assigned. The later price switch
            // branches on the same ReportUnit, so it only reads the object assigned here. For any
            // other unit, both switches fall to default and all three objects stay null.
            Area AreaUnit = null;
            Linear LinearUnit = null;
            Volume VolumeUnit = null;
            // MiscMatInfo is a struct, so the caller receives a copy. Fields for units other than
            // ReportUnit keep their default values.
            MiscMatInfo matInfo = new MiscMatInfo();
            matInfo.ReportUnit = cost.MaterialUnit;

            // because the user is not able to specify a display format for the miscellaneous
            // material, we should use the currently selected project units. The Ceiling() value
            // is used instead of just the Round() value.
            string userUnitLabel = "";

            // Each branch follows the same steps: convert the raw quantity to the cost's report
            // type, take the ceiling when the cost neither rounds nor uses a user unit, format the
            // value, then parse the formatted text back.
            switch (matInfo.ReportUnit)
            {
                // area
                case MaterialUnit.Area:
                    {
                        // The project's area unit object is cast to the concrete Area type because
                        // its Convert, Format, Parse and Properties members are used here and in
                        // the price step.
                        AreaUnit = (Area)m_Project.Units.Area;
                        matInfo.AreaUnit = cost.ReportAreaType;
                        matInfo.Area = AreaUnit.Convert(area, matInfo.AreaUnit);
                        // Ceiling applies only when both Round and User are false. For example,
                        // 10.2 becomes 11, while a rounding cost keeps 10.2 and lets the display
                        // precision decide.
                        if (cost.Round == false && cost.User == false)
                            matInfo.Area = Math.Ceiling(matInfo.Area);
                        matInfo.DisplayArea = AreaUnit.Format(matInfo.AreaUnit,
                                matInfo.Area,
                                AreaUnit.Properties,
                                matInfo.AreaUnit);
                        // Re-parsing the display text keeps the numeric Area equal to what the
                        // report shows. Price and supplemental amount are computed from this
                        // snapped value.
                        matInfo.Area = RoundArea(matInfo.DisplayArea, matInfo.AreaUnit, AreaUnit, matInfo.Area);
                        // This suffix is the report-unit label used later in the supplemental
                        // conversion-factor text.
                        userUnitLabel = GetAreaSuffix(matInfo.AreaUnit);
                    }
                    break;

                // length
                case MaterialUnit.Length:
                    {

                        // The length branch repeats the area steps with the project's linear unit
                        // object and the cost's report linear type.
                        LinearUnit = (Linear)m_Project.Units.Linear;
                        matInfo.LengthUnit = cost.ReportLinearType;
                        matInfo.Length = LinearUnit.Convert(length, matInfo.LengthUnit);
                        if (cost.Round == false && cost.User == false)
                            matInfo.Length = Math.Ceiling(matInfo.Length);
                        matInfo.DisplayLength = LinearUnit.Format(matInfo.LengthUnit,
                         matInfo.Length, LinearUnit.Properties, matInfo.LengthUnit);
                        // RoundLinear may briefly swap the linear unit's foot kind to match
                        // LengthUnit, so feet in the display text are read as the displayed foot
                        // kind.
                        matInfo.Length = RoundLinear(matInfo.DisplayLength, matInfo.LengthUnit, LinearUnit, matInfo.Length);
                        userUnitLabel = GetLinearSuffix(matInfo.LengthUnit);
                    }
                    break;

                // volume
                case MaterialUnit.Volume:
                    {
                        // The volume branch repeats the area steps with the project's volume unit
                        // object and the cost's report volume type.
                        VolumeUnit = (Volume)m_Project.Units.Volume;
                        matInfo.VolumeUnit = cost.ReportVolumeType;
                        matInfo.Volume = VolumeUnit.Convert(volume, matInfo.VolumeUnit);
                        if (cost.Round == false && cost.User == false)
                            matInfo.Volume = Math.Ceiling(matInfo.Volume);
                        matInfo.DisplayVolume = VolumeUnit.Format(matInfo.VolumeUnit,
                         matInfo.Volume, VolumeUnit.Properties, matInfo.VolumeUnit);
                        matInfo.Volume = RoundVolume(matInfo.DisplayVolume, matInfo.VolumeUnit, VolumeUnit, matInfo.Volume);
                        userUnitLabel = GetVolumeSuffix(matInfo.VolumeUnit);
                    }
                    break;
                // otherwise anything else will remain unchanged
                default:
                    break;
            }

            // fSupAmount stays 0 when the block below is skipped. A user-unit cost would then get
            // a price of 0.
            double fSupAmount = 0;
            // Supplemental values are computed when the cost uses a user unit or when the material
            // names a user unit, even for an ordinary cost.
            if (cost.User == true || !(material.UserUnitName == null || material.UserUnitName.Length == 0))
            {
                // Picks the already snapped report-unit quantity. For an unhandled ReportUnit it
                // stays 0, which gives a supplemental amount of 0.
                double matvalue = 0;
                switch (matInfo.ReportUnit)
                {
                    case MaterialUnit.Area:
                        matvalue = matInfo.Area;
                        break;
                    case MaterialUnit.Length:
                        matvalue = matInfo.Length;
                        break;
                    case MaterialUnit.Volume:
                        matvalue = matInfo.Volume;
                        break;
                    default:
                        break;
                }

                // For example, Area 11 with UnitConversionFactor 0.5 gives 5.5, and a non-rounding
                // cost lifts it to 6. This ceiling depends only on Round, unlike the quantity
                // ceilings, which also check User.
                fSupAmount = matvalue * material.UnitConversionFactor;
                if (cost.Round == false) fSupAmount = Math.Ceiling(fSupAmount);

                // When Reciprocal is false, the factor text reads "<user unit> = <factor to two
                // decimals> <report label>". For example, "bag = 2.00 ft".
                string sUserUnit = material.UserUnitName;
                //set the supplemental unit conversion factor display string
                if (cost.Reciprocal == false)
                    matInfo.SupplementalUnitConversionFactor = string.Format("{0} = {1:F2} {2}", material.UserUnitName, material.UnitConversionFactor, userUnitLabel);
                else
                {
                    // When Reciprocal is set, the factor text puts the report label first, and any
                    // factor with magnitude above 1 is inverted. For example, 4 shows as 0.25 and
                    // 0.5 stays 0.5. The inversion changes only the text; fSupAmount still uses
                    // the original factor.
                    double dF = material.UnitConversionFactor;
                    if (Math.Abs(dF) > 1.0)
                    {
                        dF = 1.0 / dF;
                    }
                    matInfo.SupplementalUnitConversionFactor = string.Format("{0} = {1:F2} {2}", userUnitLabel, dF, material.UserUnitName);
                }
                // The numeric amount, its parenthesized text and the unit name are stored together
                // for the report rows.
                matInfo.SupplementalAmount = fSupAmount;
                matInfo.DisplaySupplementalAmount = FormatSupplementalAmount(fSupAmount, sUserUnit);
                matInfo.SupplementalUnit = sUserUnit;
            }

            string strDisplayUnit = "";
            // For a user-unit cost, the price is the supplemental amount times the material cost.
            // For example, 6 units at 2.5 gives 15. The unit label becomes the user unit name.
            if (cost.User == true)
            {
                strDisplayUnit = material.UserUnitName;
                matInfo.Price = (fSupAmount * material.Cost);
            }
            else  // cost
            {
                // For an ordinary cost, the snapped report-unit quantity is converted into the
                // cost's own unit type before multiplying. For example, a converted value of 9
                // with Cost 2 gives Price 18. An unhandled unit leaves matCost at 0.
                double matCost = 0;
                strDisplayUnit = GetReportUnitLabel(cost);

                switch (matInfo.ReportUnit)
                {
                    case MaterialUnit.Area:
                        {
                            AreaType areaType = cost.CostAreaType;
                            // AreaUnit is non-null here because the earlier switch took the same
                            // Area case. This holds for the length and volume branches as well.
                            matCost = AreaUnit.Convert(matInfo.AreaUnit, matInfo.Area, areaType);
                        }
                        break;
                    case MaterialUnit.Length:
                        {
                            LinearType linearType = cost.CostLinearType;
                            matCost = LinearUnit.Convert(matInfo.LengthUnit, matInfo.Length, linearType);
                        }
                        break;
                    case MaterialUnit.Volume:
                        {
                            VolumeType volumeType = cost.CostVolumeType;
                            matCost = VolumeUnit.Convert(matInfo.VolumeUnit, matInfo.Volume, volumeType);
                        }
                        break;
                    default:
                        break;
                }
                matInfo.Price = (matCost * material.Cost);
            }
            // The unit price is the material cost in the current culture's currency format, then "
            // / ", then the unit label. For example, in a US culture, 2.5 with "ft" gives "$2.50 /
            // ft".
            double dCost = material.Cost;
            matInfo.UnitPrice = dCost.ToString("C");
            matInfo.UnitPrice += " / ";
            matInfo.UnitPrice += strDisplayUnit;
            return matInfo;
        }

        #endregion Public Methods
        #region Protected Methods

        /// <summary>
        /// Add quantities of specified entity to self.
        /// </summary>
        /// <param name="ent">Entity.</param>
        protected override void AddQuantities(TakeoffEntity ent)
        {
            // Counting happens before the line check, so every countable entity raises the count
            // even when it is not a line.
            if (ent.CanCount())
            {
                m_Count += 1;
            }
            if (!ent.IsLine)
            {
                // Non-line entities stop here and contribute nothing beyond the count.
                return;
            }
            AddEntityQuantities(ent);
        }

        /// <summary>
        /// Reset quantity.
        /// </summary>
        public override void Reset()
        {
            // Clears the base-class state, zeroes every total, and resets each collected entity.
            // The material and layer category are kept, so the same object can be filled again.
            base.Reset();
            m_Count = 0;
            m_Area = 0;
            m_SurfaceArea = 0;
            m_Length = m_SlopeLength = m_Volume = 0;
            // Entities is the base-class collection; each entity is reset in index order.
            for (int idx = 0; idx < Entities.Count; ++idx)
            {
                Entities[idx].Reset();
            }
        }

        #endregion Protected Methods

        #region Public Properties

        /// <summary>
        /// Miscellaneous material.
        /// </summary>
        public MaterialBase Improvement => m_Improvement;

        /// <summary>
        /// Count quantity.
        /// </summary>
        public uint Count => m_Count;

        #endregion Public Properties

        #region Static Public Methods

        #region SiteImprovementType

        /// <summary>
        /// Site Improvement Type
        /// </summary>
        public enum SiteImprovementType
        {
            /// <summary>
            /// Area
            /// </summary>
            Area = 1,

            /// <summary>
            /// Length
            /// </summary>
            Length = 2,

            /// <summary>
            /// Count
            /// </summary>
            Count = 3,

            /// <summary>
            /// Miscellaneous (the linear items with a cross-section area)
            /// </summary>
            Miscellaneous = 4
        }
        #endregion SiteImprovementType

        /// <summary>
        /// Creates a row in the BidPriceSummary table, fills every column, and appends it. The
        /// improvement type is stored as its int value. No duplicate check is made, so each call
        /// adds a row.
        /// </summary>
        protected static void AddBidPriceSummaryRow(
            IQuantitiesDataSet dataCollection,
            SiteImprovementType SiteImprovementType,
            string UserCategory,
            string Improvement,
            string Value,
            string UnitPrice,
            double Price,
            string LayerCategory)
        {
            QuantitiesDataSet.BidPriceSummaryRow bidPriceRow = dataCollection.BidPriceSummary.NewBidPriceSummaryRow();
            bidPriceRow.Type = (int)SiteImprovementType;
            bidPriceRow.UserCategory = UserCategory;
            bidPriceRow.Improvement = Improvement;
            bidPriceRow.Value = Value;
            bidPriceRow.UnitPrice = UnitPrice;
            bidPriceRow.Price = Price;
            bidPriceRow.LayerCategory = LayerCategory;
            dataCollection.BidPriceSummary.Rows.Add(bidPriceRow);
        }

        /// <summary>
        /// Appends one MaterialCostSummary row. An empty SupCFactor is shown as "N/A". SupCFactor
        /// must not be null, since its Length is read.
        /// </summary>
        private static void AddMaterialCostSummaryRow(
            IQuantitiesDataSet dataCollection,
            MaterialType Type,
            string UserCategory,
            string Material,
            string Value,
            string SupCFactor,
            string UnitPrice,
            double Price)
        {
            QuantitiesDataSet.MaterialCostSummaryRow materialCostRow = dataCollection.MaterialCostSummary.NewMaterialCostSummaryRow();
            materialCostRow.Type = (int)Type;
            materialCostRow.UserCategory = UserCategory;
            materialCostRow.Material = Material;
            materialCostRow.Value = Value;
            if (SupCFactor.Length == 0)
            {
                materialCostRow.SupCFactor = "N/A";
            }
            else
            {
                materialCostRow.SupCFactor = SupCFactor;
            }
            materialCostRow.UnitPrice = UnitPrice;
            materialCostRow.Price = Price;
            dataCollection.MaterialCostSummary.Rows.Add(materialCostRow);

        }

        /// <summary>
        /// Same pattern as the cost summary row, with an added Improvement column, writing to
        /// MaterialCategoryTypeSummary. The empty-to-"N/A" rule applies here too.
        /// </summary>
        private static void AddMaterialCategoryTypeSummaryRow(
            IQuantitiesDataSet dataCollection,
            MaterialType Type,
            string UserCategory,
            string Improvement,
            string Material,
            string Value,
            string SupCFactor,
            string UnitPrice,
            double Price)
        {
            QuantitiesDataSet.MaterialCategoryTypeSummaryRow materialCategoryRow = dataCollection.MaterialCategoryTypeSummary.NewMaterialCategoryTypeSummaryRow();
            materialCategoryRow.Type = (int)Type;
            materialCategoryRow.UserCategory = UserCategory;
            materialCategoryRow.Improvement = Improvement;
            materialCategoryRow.Material = Material;
            materialCategoryRow.Value = Value;
            if (SupCFactor.Length == 0)
            {
                materialCategoryRow.SupCFactor = "N/A";
            }
            else
            {
                materialCategoryRow.SupCFactor = SupCFactor;
            }
            materialCategoryRow.UnitPrice = UnitPrice;
            materialCategoryRow.Price = Price;
            dataCollection.MaterialCategoryTypeSummary.Rows.Add(materialCategoryRow);
        }

        /// <summary>
        /// The per-material table has no user category column; otherwise the columns and the "N/A"
        /// rule match the cost summary row.
        /// </summary>
        private static void AddMaterialCostSummary2Row(
                IQuantitiesDataSet dataCollection,
                MaterialType Type,
                string Material,
                string Value,
                string SupCFactor,
                string UnitPrice,
                double Price)
        {
            QuantitiesDataSet.MaterialCostSummary2Row materialCostRow = dataCollection.MaterialCostSummary2.NewMaterialCostSummary2Row();
            materialCostRow.Type = (int)Type;
            materialCostRow.Material = Material;
            materialCostRow.Value = Value;
            if (SupCFactor.Length == 0)
            {
                materialCostRow.SupCFactor = "N/A";
            }
            else
            {
                materialCostRow.SupCFactor = SupCFactor;
            }
            materialCostRow.UnitPrice = UnitPrice;
            materialCostRow.Price = Price;
            dataCollection.MaterialCostSummary2.Rows.Add(materialCostRow);
        }

        /// <summary>
        /// The key joins Material and the UnitPrice text with a separator. For example,
        /// "Gravel&lt;&lt;-&gt;&gt;$2.50 / ft". The same material with a different unit price or
        /// unit label therefore becomes a separate entry.
        /// </summary>
        private static string FormatMaterialDataEntryKey(DataRow dr)
        {
            return dr["Material"] + "<<->>" + dr["UnitPrice"].ToString();
        }

        /// <summary>
        /// Adds Improvement in front of the material key, so identical materials under different
        /// improvements are summed apart.
        /// </summary>
        private static string FormatImprovementDataEntryKey(DataRow dr)
        {
            return dr["Improvement"] + "<<->>" + dr["Material"] + "<<->>" + dr["UnitPrice"].ToString();
        }

        /// <summary>
        /// The int unitType is cast to the unit enum matching type, then formatted with the
        /// project's unit object in that same type. An Undefined type yields empty text.
        /// </summary>
        private static string FormatQuantityValueString(Project project, MaterialType type, int unitType, double value, double supplementalAmount, string supplementalUnit)
        {
            string retval = "";
            switch (type)
            {
                case MaterialType.Length:
                    {
                        Linear linear = (Linear)project.Units.Linear;
                        retval = linear.Format((LinearType)unitType, value, linear.Properties, (LinearType)unitType);
                    }
                    break;

                case MaterialType.Area:
                    {
                        Area area = (Area)project.Units.Area;
                        AreaType areaType = (AreaType)unitType;
                        retval = area.Format(areaType, value, area.Properties, areaType);
                    }
                    break;

                case MaterialType.Volume:
                    {
                        Volume volume = (Volume)project.Units.Volume;
                        VolumeType volumeType = (VolumeType)unitType;
                        retval = volume.Format(volumeType, value, volume.Properties, volumeType);
                    }
                    break;

                default:
                    break;
            }
            //append the supplemental unit conversion amount
            if (supplementalAmount > 0)
            {
                // A positive supplemental amount is appended with surrounding spaces. For example,
                // a value text followed by " (6.00 bags)  ", which ends in two spaces. Zero or
                // negative amounts add nothing.
                retval += " " + ImprovementQuantity.FormatSupplementalAmount(supplementalAmount, supplementalUnit) + " ";
            }

            return retval;
        }
#pragma warning disable S907
        /// <summary>
        /// Add Material Cost Summary.
        /// </summary>
        /// <param name="dataCollection">Quantities dataset.</param>
        /// <param name="project">Project.</param>
        public static void AddMaterialCostSummary(
            IQuantitiesDataSet dataCollection,
            Project project)
        {
            // create workspace for material cost sums.
            OrderedDictionary map = new OrderedDictionary();
            // map sums rows per material and unit price; mapTypeSum sums per improvement, material
            // and unit price. OrderedDictionary keeps insertion order, so output rows follow first
            // appearance: length rows, then cross-section rows, then area rows.
            OrderedDictionary mapTypeSum = new OrderedDictionary();

            // process all the base data: TotalDesignLengthQuantities
            DataRow[] rowCollection =
             dataCollection.TotalDesignLengthQuantities.Select(
             "Price > '0'");
            // Only rows whose Price passes the filter "Price > '0'" enter any summary, so unpriced
            // rows produce no summary output.
            for (int index = 0;
             index < rowCollection.Length;
             ++index)
            {
                QuantitiesDataSet.TotalDesignLengthQuantitiesRow drRow =
                 (QuantitiesDataSet.TotalDesignLengthQuantitiesRow)rowCollection[index];

                // for material cost
                string key = FormatMaterialDataEntryKey(drRow);

                // The first row for a key creates the entry. Later rows add their Length, Price
                // and SupplementalAmount. For example, two Gravel rows of 10 and 5 give Value 15.
                // User category, SupCFactor and unit type come from the first row only.
                if (map.Contains(key))
                {
                    MaterialCostSnapshotEntry entry = (MaterialCostSnapshotEntry)map[key];
                    entry.Value += drRow.Length;
                    entry.Price += drRow.Price;
                    entry.SupplementalAmount += drRow.SupplementalAmount;
                }
                else
                {
                    // Length rows are tagged MaterialType.Length, and the row's LengthType becomes
                    // the entry's unit type for later formatting.
                    MaterialCostSnapshotEntry entry = new MaterialCostSnapshotEntry(
                                 MaterialType.Length, drRow.UserCategory,
                                 drRow.Material, drRow.SupCFactor,
                                 drRow.UnitPrice, drRow.Price, drRow.Length,
                                 drRow.LengthType, drRow.SupplementalAmount,
                                 drRow.SupplementalUnit);
                    map.Add(key, entry);
                }

                // for material type cost
                string keyTypeSum = FormatImprovementDataEntryKey(drRow);
                // The same row is summed a second time under the improvement key, so both maps
                // receive every priced length row.
                if (mapTypeSum.Contains(keyTypeSum))
                {
                    MaterialCategoryTypeSummaryEntry entry
                     = (MaterialCategoryTypeSummaryEntry)mapTypeSum[keyTypeSum];
                    entry.Value += drRow.Length;
                    entry.Price += drRow.Price;
                    entry.SupplementalAmount += drRow.SupplementalAmount;
                }
                else
                {
                    MaterialCategoryTypeSummaryEntry entry
                     = new MaterialCategoryTypeSummaryEntry(
                                 drRow.UserCategory, drRow.Improvement,
                                 drRow.Material, MaterialType.Length, drRow.SupCFactor,
                                 drRow.UnitPrice, drRow.Price, drRow.Length,
                                 drRow.LengthType, drRow.SupplementalAmount,
                                 drRow.SupplementalUnit);
                    mapTypeSum.Add(keyTypeSum, entry);
                }
            }
            // Cross-section rows contribute their Volume and VolumeType and are tagged as volume
            // entries when they create a new key.
            rowCollection =
             dataCollection.TotalDesignLengthWithCrossSectionalAreaQuantities.Select(
             "Price > '0'");
            for (int index = 0;
             index < rowCollection.Length;
             ++index)
            {
                QuantitiesDataSet.TotalDesignLengthWithCrossSectionalAreaQuantitiesRow drRow =
                 (QuantitiesDataSet.TotalDesignLengthWithCrossSectionalAreaQuantitiesRow)
                 rowCollection[index];

                // for material cost
                string key = FormatMaterialDataEntryKey(drRow);

                if (map.Contains(key))
                {
                    MaterialCostSnapshotEntry entry = (MaterialCostSnapshotEntry)map[key];
                    entry.Value += drRow.Volume;
                    entry.Price += drRow.Price;
                    entry.SupplementalAmount += drRow.SupplementalAmount;
                }
                else
                {
                    MaterialCostSnapshotEntry entry = new MaterialCostSnapshotEntry(
                                 MaterialType.Volume, drRow.UserCategory,
                                 drRow.Material, drRow.SupCFactor,
                                 drRow.UnitPrice, drRow.Price, drRow.Volume,
                                 drRow.VolumeType, drRow.SupplementalAmount,
                                 drRow.SupplementalUnit);
                    map.Add(key, entry);
                }

                // for material type cost
                string keyTypeSum = FormatImprovementDataEntryKey(drRow);
                if (mapTypeSum.Contains(keyTypeSum))
                {
                    MaterialCategoryTypeSummaryEntry entry = (MaterialCategoryTypeSummaryEntry)mapTypeSum[keyTypeSum];
                    entry.Value += drRow.Volume;
                    entry.Price += drRow.Price;
                    entry.SupplementalAmount += drRow.SupplementalAmount;
                }
                else
                {
                    MaterialCategoryTypeSummaryEntry entry = new MaterialCategoryTypeSummaryEntry(
                                 drRow.UserCategory, drRow.Improvement,
                                 drRow.Material, MaterialType.Volume, drRow.SupCFactor,
                                 drRow.UnitPrice, drRow.Price, drRow.Volume,
                                 drRow.VolumeType, drRow.SupplementalAmount,
                                 drRow.SupplementalUnit);
                    mapTypeSum.Add(keyTypeSum, entry);
                }
            }
            // Area-table rows carry their own MaterialType column, which decides whether Area or
            // Volume is summed.
            rowCollection =
             dataCollection.TotalDesignAreaQuantities.Select(
             "Price > '0'");
            for (int index = 0;
             index < rowCollection.Length;
             ++index)
            {
                QuantitiesDataSet.TotalDesignAreaQuantitiesRow drRow =
                 (QuantitiesDataSet.TotalDesignAreaQuantitiesRow)
                 rowCollection[index];

                // for material cost
                string key = FormatMaterialDataEntryKey(drRow);
                // The column holds the int form of MaterialType, cast back here.
                MaterialType type = (MaterialType)drRow.MaterialType;

                if (map.Contains(key))
                {
                    MaterialCostSnapshotEntry entry = (MaterialCostSnapshotEntry)map[key];
                    // A type other than Area or Volume adds nothing to Value, but the row's price
                    // and supplemental amount are still added.
                    switch (type)
                    {
                        case MaterialType.Area:
                            entry.Value += drRow.Area;
                            break;
                        case MaterialType.Volume:
                            entry.Value += drRow.Volume;
                            break;
                    }
                    entry.SupplementalAmount += drRow.SupplementalAmount;
                    entry.Price += drRow.Price;
                }
                else
                {
                    // For a type other than Area or Volume, value and unit stay 0, creating an
                    // entry with zero quantity but real price.
                    double value = 0;
                    int unit = 0;
                    switch (type)
                    {
                        case MaterialType.Area:
                            value = drRow.Area;
                            unit = drRow.AreaType;
                            break;
                        case MaterialType.Volume:
                            value = drRow.Volume;
                            // VolumeType is read by column name, and the cast requires the stored
                            // value to be a boxed int.
                            unit = (int)drRow["VolumeType"];
                            break;
                    }
                    MaterialCostSnapshotEntry entry
                     = new MaterialCostSnapshotEntry(
                                 type, drRow.UserCategory, drRow.Material,
                                 drRow.SupCFactor, drRow.UnitPrice,
                                 drRow.Price, value,
                                 unit, drRow.SupplementalAmount, drRow.SupplementalUnit);
                    map.Add(key, entry);
                }

                // for material type cost
                string keyTypeSum = FormatImprovementDataEntryKey(drRow);

                // The improvement-key merge repeats the same area/volume selection as the
                // material-key merge above.
                if (mapTypeSum.Contains(keyTypeSum))
                {
                    MaterialCategoryTypeSummaryEntry entry = (MaterialCategoryTypeSummaryEntry)mapTypeSum[keyTypeSum];
                    switch (type)
                    {
                        case MaterialType.Area:
                            entry.Value += drRow.Area;
                            break;
                        case MaterialType.Volume:
                            entry.Value += drRow.Volume;
                            break;
                    }
                    entry.SupplementalAmount += drRow.SupplementalAmount;
                    entry.Price += drRow.Price;
                }
                else
                {
                    double value = 0;
                    int unit = 0;
                    switch (type)
                    {
                        case MaterialType.Area:
                            value = drRow.Area;
                            unit = drRow.AreaType;
                            break;
                        case MaterialType.Volume:
                            value = drRow.Volume;
                            unit = (int)drRow["VolumeType"];
                            break;
                    }
                    MaterialCategoryTypeSummaryEntry entry
                     = new MaterialCategoryTypeSummaryEntry(
                                 drRow.UserCategory, drRow.Improvement,
                                 drRow.Material, type, drRow.SupCFactor,
                                 drRow.UnitPrice, drRow.Price,
                                 value, unit, drRow.SupplementalAmount, drRow.SupplementalUnit);
                    mapTypeSum.Add(keyTypeSum, entry);
                }
            }

            // process the material cost data
            OrderedDictionary mapMiscMat = new OrderedDictionary();
            // Each material and unit-price entry writes one MaterialCostSummary row. Each entry is
            // also folded into mapMiscMat, keyed by name alone, so one material with several unit
            // prices becomes a single per-material total.
            foreach (DictionaryEntry e in map)
            {
                MaterialCostSnapshotEntry entry = (MaterialCostSnapshotEntry)e.Value;

                // The display text is built from this entry's own totals before any merging by
                // name.
                string strDisplayVal =
                 FormatQuantityValueString(project,
                 entry.Type, entry.UnitType, entry.Value, entry.SupplementalAmount, entry.SupplementalUnit);

                // Merging by name adds Value, Price and SupplementalAmount. The type, unit type,
                // unit price and SupCFactor of the first entry with that name are kept.
                if (mapMiscMat.Contains(entry.Name))
                {
                    ((MaterialSummaryEntry)mapMiscMat[entry.Name]).Value += entry.Value;
                    ((MaterialSummaryEntry)mapMiscMat[entry.Name]).Price += entry.Price;
                    ((MaterialSummaryEntry)mapMiscMat[entry.Name]).SupplementalAmount +=
                     entry.SupplementalAmount;
                }
                else
                {
                    MaterialSummaryEntry entry2 =
                     new MaterialSummaryEntry(
                                     entry.Name,
                                     entry.Type,
                                     entry.SupCFactor,
                                     entry.UnitPrice,
                                     entry.Price,
                                     entry.Value,
                                     entry.UnitType,
                                     entry.SupplementalAmount,
                                     entry.SupplementalUnit);
                    mapMiscMat.Add(entry.Name, entry2);
                }
                // A cost summary row is written for every entry, whether or not its name was
                // already merged.
                AddMaterialCostSummaryRow(dataCollection,
                 entry.Type,
                 entry.UserCategory,
                 entry.Name,
                 strDisplayVal,
                 entry.SupCFactor,
                 entry.UnitPrice,
                 entry.Price);
            }

            // process the material sum data
            foreach (DictionaryEntry e in mapMiscMat)
            {
                // Writes one MaterialCostSummary2 row per material name, formatting the summed
                // Value and SupplementalAmount with the first entry's type and unit type.
                MaterialSummaryEntry entry =
                 (MaterialSummaryEntry)e.Value;

                string strDisplayVal =
                 FormatQuantityValueString(project, entry.Type, entry.UnitType, entry.Value, entry.SupplementalAmount, entry.SupplementalUnit);
                AddMaterialCostSummary2Row(dataCollection,
                 entry.Type,
                 entry.Name,
                 strDisplayVal,
                 entry.SupCFactor,
                 entry.UnitPrice,
                 entry.Price);
            }

            // process the material category type sum data
            foreach (DictionaryEntry e in mapTypeSum)
            {
                // Writes one MaterialCategoryTypeSummary row per improvement, material and
                // unit-price key, using the sums gathered in the first pass.
                MaterialCategoryTypeSummaryEntry entry = (MaterialCategoryTypeSummaryEntry)e.Value;

                string strDisplayVal =
                 FormatQuantityValueString(project, entry.Type, entry.UnitType, entry.Value, entry.SupplementalAmount, entry.SupplementalUnit);
                AddMaterialCategoryTypeSummaryRow(dataCollection,
                 entry.Type,
                 entry.UserCategory,
                 entry.Improvement,
                 entry.Material,
                 strDisplayVal,
                 entry.SupCFactor,
                 entry.UnitPrice,
                 entry.Price);
            }
        }
#pragma warning restore S907

        /// <summary>
        /// Carries one material's report figures out of GetMiscMatInfo. Only the Length, Area or
        /// Volume group that matches ReportUnit is filled. The supplemental fields stay null or
        /// zero unless a user unit applies.
        /// </summary>
        protected struct MiscMatInfo
        {
            public MaterialUnit ReportUnit;
            public double Length;
            public LinearType LengthUnit;
            /// <summary>
            /// This formatted text is what Length was parsed back from, so the two agree.
            /// </summary>
            public string DisplayLength;
            public double Area;
            public AreaType AreaUnit;
            public string DisplayArea;
            public double Volume;
            public VolumeType VolumeUnit;
            public string DisplayVolume;
            /// <summary>
            /// Conversion text such as "bag = 2.00 ft", or the reciprocal form with the report
            /// label first.
            /// </summary>
            public string SupplementalUnitConversionFactor;
            public string DisplaySupplementalAmount;
            /// <summary>
            /// Snapped quantity times the conversion factor, lifted to a whole number when the cost
            /// does not round.
            /// </summary>
            public double SupplementalAmount;
            public string SupplementalUnit;
            /// <summary>
            /// The extended price, computed from the supplemental amount for a user-unit cost or
            /// from the quantity in the cost unit otherwise.
            /// </summary>
            public double Price;
            public string UnitPrice;

        }
        /// <summary>
        /// Mutable accumulator for one material and unit-price key. Value, Price and
        /// SupplementalAmount grow with each merged row; the other fields keep the first row's
        /// values.
        /// </summary>
        private class MaterialCostSnapshotEntry
        {
            private MaterialType mTypeVal;
            private string mUcat;
            private string mName;
            private string mSupCFactor;
            private string mUnitPrice;
            private double mPrice;
            private double mSupplementalAmount;
            private string mSupplementalUnitLabel;
            /// <summary>
            /// The running quantity in the unit given by mUnitType; it is not converted between
            /// rows.
            /// </summary>
            private double mValue;
            /// <summary>
            /// The int form of the LinearType, AreaType or VolumeType that matches mTypeVal;
            /// FormatQuantityValueString casts it back.
            /// </summary>
            private int mUnitType;

            /// <summary>
            /// Stores every argument through its property with no validation, so null strings are
            /// kept as given.
            /// </summary>
            public MaterialCostSnapshotEntry(
                            MaterialType Type,
                            string UserCategory,
                            string Name,
                            string SupCFactor,
                            string UnitPrice,
                            double Price,
                            double Value,
                            int UnitType,
                            double supAmount,
                            string supUnitLabel)
            {
                this.Type = Type;
                this.UnitType = UnitType;
                this.Value = Value;
                this.SupplementalAmount = supAmount;
                this.SupplementalUnit = supUnitLabel;
                this.Name = Name;
                this.UserCategory = UserCategory;
                this.Price = Price;
                this.UnitPrice = UnitPrice;
                this.SupCFactor = SupCFactor;
            }

            public MaterialType Type
            {
                get
                {
                    return this.mTypeVal;
                }
                set
                {
                    this.mTypeVal = value;
                }
            }

            public string UserCategory
            {
                get
                {
                    return this.mUcat;
                }
                set
                {
                    this.mUcat = value;
                }
            }

            public string Name
            {
                get
                {
                    return this.mName;
                }
                set
                {
                    this.mName = value;
                }
            }

            public string SupCFactor
            {
                get
                {
                    return this.mSupCFactor;
                }
                set
                {
                    this.mSupCFactor = value;
                }
            }

            public string UnitPrice
            {
                get
                {
                    return this.mUnitPrice;
                }
                set
                {
                    this.mUnitPrice = value;
                }
            }

            public double Price
            {
                get
                {
                    return this.mPrice;
                }
                set
                {
                    this.mPrice = value;
                }
            }
            public double SupplementalAmount
            {
                get
                {
                    return this.mSupplementalAmount;
                }
                set
                {
                    this.mSupplementalAmount = value;
                }
            }

            public string SupplementalUnit
            {
                get
                {
                    return this.mSupplementalUnitLabel;
                }
                set
                {
                    this.mSupplementalUnitLabel = value;
                }
            }

            /// <summary>
            /// Updated in place by the merge loops with +=, so the entry holds the running total.
            /// </summary>
            public double Value
            {
                get
                {
                    return this.mValue;
                }
                set
                {
                    this.mValue = value;
                }
            }
            /// <summary>
            /// Must match Type's unit family. A length entry holds a LinearType value and a volume
            /// entry a VolumeType value.
            /// </summary>
            public int UnitType
            {
                get
                {
                    return this.mUnitType;
                }
                set
                {
                    this.mUnitType = value;
                }
            }
        }

        /// <summary>
        /// Per-material total built from snapshot entries that share a name, used only for
        /// MaterialCostSummary2 rows. It has no user category.
        /// </summary>
        private class MaterialSummaryEntry
        {
            private string mName;
            private MaterialType mTypeVal;
            private string mSupCFactor;
            private string mUnitPrice;
            private double mPrice;
            private double mSupplementalAmount;
            private string mSupplementalUnitLabel;
            private double mValue;
            private int mUnitType;

            /// <summary>
            /// Copies the first snapshot entry's fields. Later entries with the same name add only
            /// to Value, Price and SupplementalAmount.
            /// </summary>
            public MaterialSummaryEntry(
                            string Name,
                            MaterialType Type,
                            string SupCFactor,
                            string UnitPrice,
                            double Price,
                            double Value,
                            int UnitType,
                            double supAmount,
                            string supUnitLabel)
            {
                this.Name = Name;
                this.Type = Type;
                this.UnitType = UnitType;
                this.Value = Value;
                this.SupplementalAmount = supAmount;
                this.SupplementalUnit = supUnitLabel;
                this.Price = Price;
                this.UnitPrice = UnitPrice;
                this.SupCFactor = SupCFactor;
            }

            public string Name
            {
                get
                {
                    return this.mName;
                }
                set
                {
                    this.mName = value;
                }
            }
            public MaterialType Type
            {
                get
                {
                    return this.mTypeVal;
                }
                set
                {
                    this.mTypeVal = value;
                }
            }

            public string SupCFactor
            {
                get
                {
                    return this.mSupCFactor;
                }
                set
                {
                    this.mSupCFactor = value;
                }
            }

            public string UnitPrice
            {
                get
                {
                    return this.mUnitPrice;
                }
                set
                {
                    this.mUnitPrice = value;
                }
            }

            public double Price
            {
                get
                {
                    return this.mPrice;
                }
                set
                {
                    this.mPrice = value;
                }
            }

            public double SupplementalAmount
            {
                get
                {
                    return this.mSupplementalAmount;
                }
                set
                {
                    this.mSupplementalAmount = value;
                }
            }

            public string SupplementalUnit
            {
                get
                {
                    return this.mSupplementalUnitLabel;
                }
                set
                {
                    this.mSupplementalUnitLabel = value;
                }
            }
            /// <summary>
            /// Summed across unit prices without unit conversion, so it relies on merged entries
            /// sharing the first entry's unit type.
            /// </summary>
            public double Value
            {
                get
                {
                    return this.mValue;
                }
                set
                {
                    this.mValue = value;
                }
            }

            public int UnitType
            {
                get
                {
                    return this.mUnitType;
                }
                set
                {
                    this.mUnitType = value;
                }
            }
        }

        /// <summary>
        /// Accumulator for one improvement, material and unit-price key, feeding
        /// MaterialCategoryTypeSummary rows. Value, Price and SupplementalAmount are summed; the
        /// rest comes from the first row.
        /// </summary>
        private class MaterialCategoryTypeSummaryEntry
        {
            private string mUcat;
            private string mImprovement;
            private string mMaterial;
            private MaterialType mTypeVal;
            private string mSupCFactor;
            private string mUnitPrice;
            private double mPrice;
            private double mSupplementalAmount;
            private string mSupplementalUnitLabel;
            private double mValue;
            private int mUnitType;

            /// <summary>
            /// The argument order differs from the snapshot entry's constructor: user category,
            /// improvement and material come before the type.
            /// </summary>
            public MaterialCategoryTypeSummaryEntry(
                            string UserCategory,
                            string Improvement,
                            string Material,
                            MaterialType Type,
                            string SupCFactor,
                            string UnitPrice,
                            double Price,
                            double Value,
                            int UnitType,
                            double supAmount,
                            string supUnitLabel)
            {
                this.UserCategory = UserCategory;
                this.Improvement = Improvement;
                this.Material = Material;
                this.Type = Type;
                this.UnitType = UnitType;
                this.Value = Value;
                this.SupplementalAmount = supAmount;
                this.SupplementalUnit = supUnitLabel;
                this.Price = Price;
                this.UnitPrice = UnitPrice;
                this.SupCFactor = SupCFactor;
            }

            public string UserCategory
            {
                get
                {
                    return this.mUcat;
                }
                set
                {
                    this.mUcat = value;
                }
            }

            public string Improvement
            {
                get
                {
                    return this.mImprovement;
                }
                set
                {
                    this.mImprovement = value;
                }
            }

            public string Material
            {
                get
                {
                    return this.mMaterial;
                }
                set
                {
                    this.mMaterial = value;
                }
            }

            public MaterialType Type
            {
                get
                {
                    return this.mTypeVal;
                }
                set
                {
                    this.mTypeVal = value;
                }
            }

            public string SupCFactor
            {
                get
                {
                    return this.mSupCFactor;
                }
                set
                {
                    this.mSupCFactor = value;
                }
            }

            public string UnitPrice
            {
                get
                {
                    return this.mUnitPrice;
                }
                set
                {
                    this.mUnitPrice = value;
                }
            }

            public double Price
            {
                get
                {
                    return this.mPrice;
                }
                set
                {
                    this.mPrice = value;
                }
            }

            public double SupplementalAmount
            {
                get
                {
                    return this.mSupplementalAmount;
                }
                set
                {
                    this.mSupplementalAmount = value;
                }
            }

            public string SupplementalUnit
            {
                get
                {
                    return this.mSupplementalUnitLabel;
                }
                set
                {
                    this.mSupplementalUnitLabel = value;
                }
            }

            /// <summary>
            /// Running quantity in the unit recorded by UnitType, increased by each merged row's
            /// Length, Volume or Area.
            /// </summary>
            public double Value
            {
                get
                {
                    return this.mValue;
                }
                set
                {
                    this.mValue = value;
                }
            }

            public int UnitType
            {
                get
                {
                    return this.mUnitType;
                }
                set
                {
                    this.mUnitType = value;
                }
            }
        }
        #endregion Static Public Methods
    }
}
