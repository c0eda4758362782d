/*
 * Builds the area-improvement rows of a quantities report. Each AreaQuantity is created with a
 * plan area, a surface area and an area index for one area of a MiscArea improvement, and it works
 * out one subgrade volume per material layer up front. AddQuantityToReport writes one improvement
 * row into the existing or the design table, chosen by layer category, and then one row per
 * material layer that can be priced. After every instance has written its rows, the static
 * AddTotalsToReport groups them into the total tables and adds bid price summary rows, so it has
 * to run last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;

using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Core.Standards;
using Brimeto.Vce.Display;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Components;
using Brimeto.Vce.Interfaces.Construction;
using Brimeto.Vce.Interfaces.Standards;
using Brimeto.Vce.Interfaces.Voids;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Settings;
using Brimeto.Vce.Units;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Assembly;
using Brimeto.Vce.Design;
using Brimeto.Vce.Gem.Surfaces;
using Brimeto.Vce.Options;
using Brimeto.Vce.Core.Assets;
using Brimeto.Vce.Core.Utility;
using Brimeto.Vce.Data.Plans;
using Brimeto.Vce.Gem.Plan;
using Brimeto.Vce.Interfaces.Reports;
using Brimeto.Vce.UI.ConstructionReports;

namespace Takeoff.Reports
{
	internal class AreaQuantity : ImprovementQuantity
	{
		protected MiscArea m_AreaImprovement;
		protected string m_AreaName;
		/// <summary>
		/// Holds one volume per entry of m_AreaImprovement.MaterialLayers, in the same order.
		/// AddSubgradeMaterialsToReport reads these volumes by that position.
		/// </summary>
		protected double[] m_SubgradeVolumes;
		/// <summary>
		/// Orders this area's rows. The improvement row gets LayerIndex 2*m_AreaIndex, and its
		/// material layers follow at 2*m_AreaIndex + layer + 1.
		/// </summary>
		protected int m_AreaIndex;

		public AreaQuantity(double area, int areaIndex, Project project, MiscArea areaImprovement, string areaName, LayerSurfaceCategory layerCategory, double surfaceArea = 0.0) : base(project, areaImprovement, layerCategory)
		{
			m_Area = area;
			m_SurfaceArea = surfaceArea;
			m_AreaIndex = areaIndex;
			m_AreaImprovement = areaImprovement;
			m_AreaName = areaName;
			m_ClipType = QuantityBase.ClippingType.None;
			// The array is sized from MaterialLayers here. If MaterialLayers later reported more
			// layers, the read by position in AddSubgradeMaterialsToReport would index past this
			// array.
			m_SubgradeVolumes = new double[m_AreaImprovement.MaterialLayers.Length];
			double layerArea;
			// A vertical offset multiplies depth by plan area; otherwise depth is multiplied by
			// surface area. Example: plan area 100, surface area 120 and depth 0.5 give 50 when
			// vertical and 60 when not. Because surfaceArea defaults to 0.0, a non-vertical
			// improvement built without a surface area gets zero layer volumes.
			if (m_AreaImprovement.OffsetIsVertical)
			{
				layerArea = m_Area;
			}
			else
			{
				layerArea = m_SurfaceArea;
			}
			long layerCount = m_AreaImprovement.MaterialLayers.Length;
			for (int i = 0; i < layerCount; i = unchecked(i + 1))
			{
				MiscAreaMaterialLayer miscAreaMaterialLayer = m_AreaImprovement.MaterialLayers[i];
				m_SubgradeVolumes[i] = layerArea * miscAreaMaterialLayer.Depth;
			}
		}

		/// <summary>
		/// Writes at most one improvement row and then the material layer rows. Existing rows need
		/// includeExisting and the Existing category. Design rows need includeDesign and any other
		/// category, so one instance fills only one of the two tables.
		/// </summary>
		public override void AddQuantityToReport(IQuantitiesDataSet dataSet, bool includeExisting, bool includeDesign, string aoi)
		{
			if (includeExisting)
			{
				if (m_LayerCategory == LayerSurfaceCategory.Existing)
				{
					QuantitiesDataSet.ExistingAreaQuantitiesRow existingAreaQuantitiesRow = dataSet.ExistingAreaQuantities.NewExistingAreaQuantitiesRow();
					existingAreaQuantitiesRow.Improvement = m_AreaImprovement.Name;
					existingAreaQuantitiesRow.AOI = aoi;
					Area area = (Area)m_Project.Units.Area;
					AreaType areaType = m_AreaImprovement.AreaType;
					// The stored area is converted to the improvement's own AreaType and
					// formatted. The text is then passed to RoundArea with the number, so the
					// numeric column is derived from the same converted value that is displayed.
					double planArea = area.Convert(m_Area, areaType);
					string planAreaText = area.Format(areaType, planArea, (AreaFormatProperties)area.Properties, areaType);
					planArea = RoundArea(planAreaText, areaType, area, planArea);
					double surfaceArea = area.Convert(m_SurfaceArea, areaType);
					string surfaceAreaText = area.Format(areaType, surfaceArea, (AreaFormatProperties)area.Properties, areaType);
					// ShowAsSlope picks the surface area with the area acronym; otherwise the plan
					// area is used with the plan-area acronym. Both values were converted above,
					// so only the choice changes.
					if (m_AreaImprovement.ShowAsSlope)
					{
						existingAreaQuantitiesRow.Area = surfaceArea;
						existingAreaQuantitiesRow.DisplayArea = surfaceAreaText + " (" + AssemblyContext.GetResourceString("GEM_UNIT_AREA_ACRONYM", true) + ")";
					}
					else
					{
						existingAreaQuantitiesRow.Area = planArea;
						existingAreaQuantitiesRow.DisplayArea = planAreaText + " (" + AssemblyContext.GetResourceString("GEM_UNIT_PLANAREA_ACRONYM", true) + ")";
					}
					existingAreaQuantitiesRow.SurfaceAreaFlag = m_AreaImprovement.ShowAsSlope;
					existingAreaQuantitiesRow.AreaType = (int)areaType;
					existingAreaQuantitiesRow.Material = "";
					existingAreaQuantitiesRow.MaterialLayer = "";
					existingAreaQuantitiesRow.DisplayThickness = "";
					existingAreaQuantitiesRow.Volume = m_Volume;
					// An even index marks the improvement row; its material rows take the odd
					// position and those after it.
					existingAreaQuantitiesRow.LayerIndex = m_AreaIndex * 2;
					existingAreaQuantitiesRow.IsMaterial = false;
					// Only topsoil landscapes carry a thickness and a material on the improvement
					// row. For every other area type these columns stay empty.
					TopsoilLandscape topsoilLandscape = m_AreaImprovement as TopsoilLandscape;
					if (topsoilLandscape != null)
					{
						existingAreaQuantitiesRow.DisplayThickness = GetDisplayThickness(topsoilLandscape.TopThickness, true);
						ConstructionMaterialCollection constructionMaterialCollection = TakeoffSettings.ProvideConstructionMaterialCollection(m_Project);
						// The material name is filled only when the project collection exists,
						// contains the serial number and resolves to a MaterialBase; otherwise
						// Material stays empty.
						if (constructionMaterialCollection != null && constructionMaterialCollection.Contains(topsoilLandscape.TopsoilMaterial) && constructionMaterialCollection[topsoilLandscape.TopsoilMaterial] is MaterialBase materialBase)
						{
							existingAreaQuantitiesRow.Material = MapLayers.GetMaterialName(materialBase);
						}
					}
					dataSet.ExistingAreaQuantities.Rows.Add(existingAreaQuantitiesRow);
				}
			}
			if (includeDesign && m_LayerCategory != LayerSurfaceCategory.Existing)
			{
				QuantitiesDataSet.DesignAreaQuantitiesRow designAreaQuantitiesRow = dataSet.DesignAreaQuantities.NewDesignAreaQuantitiesRow();
				designAreaQuantitiesRow.UserCategory = m_AreaImprovement.UserCategory;
				designAreaQuantitiesRow.AOI = aoi;
				designAreaQuantitiesRow.Name = m_AreaImprovement.Name;
				designAreaQuantitiesRow.Improvement = m_AreaImprovement.Name;
				// Improvement gets the area name appended, so a name "Lawn" with area name "North"
				// becomes "Lawn (North)". Name keeps the bare improvement name, which
				// AddTotalsToReport groups by.
				if (m_AreaName.Length > 0)
				{
					designAreaQuantitiesRow.Improvement = designAreaQuantitiesRow.Improvement + " (" + m_AreaName + ")";
				}
				Area area2 = (Area)m_Project.Units.Area;
				AreaType areaType2 = m_AreaImprovement.AreaType;
				double planArea = area2.Convert(m_Area, areaType2);
				string planAreaText = area2.Format(areaType2, planArea, (AreaFormatProperties)area2.Properties, areaType2);
				planArea = RoundArea(planAreaText, areaType2, area2, planArea);
				double surfaceArea = area2.Convert(m_SurfaceArea, areaType2);
				string surfaceAreaText = area2.Format(areaType2, surfaceArea, (AreaFormatProperties)area2.Properties, areaType2);
				surfaceArea = RoundArea(surfaceAreaText, areaType2, area2, surfaceArea);
				if (m_AreaImprovement.ShowAsSlope)
				{
					designAreaQuantitiesRow.Area = surfaceArea;
					designAreaQuantitiesRow.DisplayArea = surfaceAreaText + " (" + AssemblyContext.GetResourceString("GEM_UNIT_AREA_ACRONYM", true) + ")";
				}
				else
				{
					designAreaQuantitiesRow.Area = planArea;
					designAreaQuantitiesRow.DisplayArea = planAreaText + " (" + AssemblyContext.GetResourceString("GEM_UNIT_PLANAREA_ACRONYM", true) + ")";
				}
				// The raw, unconverted areas are kept beside the converted value that is
				// displayed.
				designAreaQuantitiesRow.SurfaceArea = m_SurfaceArea;
				designAreaQuantitiesRow.PlanimetricArea = m_Area;
				designAreaQuantitiesRow.SurfaceAreaFlag = m_AreaImprovement.ShowAsSlope;
				designAreaQuantitiesRow.AreaType = (int)areaType2;
				designAreaQuantitiesRow.Material = "";
				designAreaQuantitiesRow.IsMaterial = false;
				designAreaQuantitiesRow.MaterialSerialNumber = 0u;
				designAreaQuantitiesRow.DisplayThickness = "";
				// These are the defaults for a plain improvement row with no volume; the topsoil
				// branch below overwrites them.
				designAreaQuantitiesRow.Volume = 0.0;
				designAreaQuantitiesRow.DisplayVolume = "";
				designAreaQuantitiesRow.VolumeType = 3;
				designAreaQuantitiesRow.MaterialType = 0;
				TopsoilLandscape topsoilLandscape2 = m_AreaImprovement as TopsoilLandscape;
				if (topsoilLandscape2 != null)
				{
					designAreaQuantitiesRow.DisplayThickness = GetDisplayThickness(topsoilLandscape2.TopThickness, true);
					// Topsoil volume uses the surface area whatever ShowAsSlope says. Example: a
					// thickness of 0.5 over a surface area of 200 gives 100 before formatting.
					designAreaQuantitiesRow.Volume = topsoilLandscape2.TopThickness * m_SurfaceArea;
					Volume volume = (Volume)m_Project.Units.Volume;
					designAreaQuantitiesRow.DisplayVolume = volume.Format((VolumeType)3, designAreaQuantitiesRow.Volume, (VolumeFormatProperties)volume.Properties, (VolumeType)4);
					ConstructionMaterialCollection constructionMaterialCollection2 = TakeoffSettings.ProvideConstructionMaterialCollection(m_Project);
					if (constructionMaterialCollection2 != null && constructionMaterialCollection2.Contains(topsoilLandscape2.TopsoilMaterial) && constructionMaterialCollection2[topsoilLandscape2.TopsoilMaterial] is MaterialBase materialBase)
					{
						// MaterialType 3 is set only when the topsoil material resolves, so an
						// unresolved material leaves MaterialType at 0.
						designAreaQuantitiesRow.MaterialSerialNumber = topsoilLandscape2.TopsoilMaterial;
						designAreaQuantitiesRow.Material = MapLayers.GetMaterialName(materialBase);
						designAreaQuantitiesRow.MaterialType = 3;
					}
				}
				// The unit price is formatted as "C2" currency followed by the area suffix. Price
				// always uses the rounded plan area, even when ShowAsSlope displays the surface
				// area. Example: a plan area of 250 and a bid price of 2.00 give a price of 500.
				double bidPrice = new SiteImprovementCost(m_Project, m_AreaImprovement.SerialNumber).BidPrice;
				string unitPrice = bidPrice.ToString("C2") + " " + SuffixForCostOfAreaMisc();
				designAreaQuantitiesRow.UnitPrice = unitPrice;
				double price = planArea * bidPrice;
				designAreaQuantitiesRow.Price = price;
				designAreaQuantitiesRow.LayerIndex = m_AreaIndex * 2;
				designAreaQuantitiesRow.SupCFactor = "";
				designAreaQuantitiesRow.SupplementalAmount = 0.0;
				designAreaQuantitiesRow.SupplementalUnit = "";
				designAreaQuantitiesRow.LayerCategory = GetLayerCategoryName();
				dataSet.DesignAreaQuantities.Rows.Add(designAreaQuantitiesRow);
			}
			// Layer rows are added after the improvement row, so they follow it in the tables and
			// in the insertion order the totals use.
			AddSubgradeMaterialsToReport(dataSet, includeExisting, includeDesign, aoi);
		}

		/// <summary>
		/// Returns the suffix for the improvement's area type, which is appended after the unit
		/// price.
		/// </summary>
		private string SuffixForCostOfAreaMisc()
		{
			return GetAreaSuffix(m_AreaImprovement.AreaType);
		}

		/// <summary>
		/// Adds one row per material layer whose material resolves in the project collection and,
		/// for design rows, has a reportable unit. layerIndex runs in step with i, and every skip
		/// path advances it before continue. That keeps m_SubgradeVolumes and the LayerIndex column
		/// aligned with each layer's position.
		/// </summary>
		private void AddSubgradeMaterialsToReport(IQuantitiesDataSet dataSet, bool includeExisting, bool includeDesign, string aoi)
		{
			int layerIndex = 0;
			ConstructionMaterialCollection constructionMaterialCollection = TakeoffSettings.ProvideConstructionMaterialCollection(m_Project);
			MiscAreaMaterialLayer[] materialLayers = m_AreaImprovement.MaterialLayers;
			for (int i = 0; i < materialLayers.Length; i = unchecked(i + 1))
			{
				MiscAreaMaterialLayer miscAreaMaterialLayer = materialLayers[i];
				// This is the plan area, used only when GetMiscMatInfo reports a material per
				// area.
				double area = m_Area;
				double layerVolume = m_SubgradeVolumes[layerIndex];
				// A material missing from the collection, or one that is not a MaterialBase,
				// produces no row for either table.
				if (!constructionMaterialCollection.Contains(miscAreaMaterialLayer.Material))
				{
					layerIndex = unchecked(layerIndex + 1);
					continue;
				}
				if (!(constructionMaterialCollection[miscAreaMaterialLayer.Material] is MaterialBase materialBase))
				{
					layerIndex = unchecked(layerIndex + 1);
					continue;
				}
				if (includeExisting && m_LayerCategory == LayerSurfaceCategory.Existing)
				{
					QuantitiesDataSet.ExistingAreaQuantitiesRow existingAreaQuantitiesRow = dataSet.ExistingAreaQuantities.NewExistingAreaQuantitiesRow();
					existingAreaQuantitiesRow.Improvement = m_AreaImprovement.Name;
					// Material rows carry zero area, so area totals come only from improvement
					// rows. The thickness comes from the layer depth.
					existingAreaQuantitiesRow.Area = 0.0;
					existingAreaQuantitiesRow.SurfaceAreaFlag = m_AreaImprovement.ShowAsSlope;
					existingAreaQuantitiesRow.Volume = layerVolume;
					existingAreaQuantitiesRow.Material = MapLayers.GetMaterialName(materialBase);
					existingAreaQuantitiesRow.MaterialLayer = miscAreaMaterialLayer.Name;
					existingAreaQuantitiesRow.DisplayThickness = GetDisplayThickness(miscAreaMaterialLayer.Depth, true);
					existingAreaQuantitiesRow.AreaType = 3;
					existingAreaQuantitiesRow.DisplayArea = "";
					// Example: with area index 3, the first layer gets 7 and the second gets 8.
					existingAreaQuantitiesRow.LayerIndex = m_AreaIndex * 2 + layerIndex + 1;
					existingAreaQuantitiesRow.AOI = aoi;
					existingAreaQuantitiesRow.IsMaterial = true;
					dataSet.ExistingAreaQuantities.Rows.Add(existingAreaQuantitiesRow);
				}
				if (includeDesign && m_LayerCategory != LayerSurfaceCategory.Existing)
				{
					QuantitiesDataSet.DesignAreaQuantitiesRow designAreaQuantitiesRow = dataSet.DesignAreaQuantities.NewDesignAreaQuantitiesRow();
					designAreaQuantitiesRow.UserCategory = m_AreaImprovement.UserCategory;
					designAreaQuantitiesRow.AOI = aoi;
					designAreaQuantitiesRow.Name = m_AreaImprovement.Name;
					if (m_AreaName.Length > 0)
					{
						designAreaQuantitiesRow.Improvement = m_AreaImprovement.Name + " (" + m_AreaName + ")";
					}
					else
					{
						designAreaQuantitiesRow.Improvement = m_AreaImprovement.Name;
					}
					designAreaQuantitiesRow.Material = MapLayers.GetMaterialName(materialBase);
					designAreaQuantitiesRow.Area = 0.0;
					designAreaQuantitiesRow.LayerIndex = m_AreaIndex * 2 + layerIndex + 1;
					Volume volume = (Volume)m_Project.Units.Volume;
					designAreaQuantitiesRow.SurfaceAreaFlag = false;
					designAreaQuantitiesRow.AreaType = 3;
					designAreaQuantitiesRow.DisplayArea = "";
					designAreaQuantitiesRow.LayerCategory = "";
					designAreaQuantitiesRow.IsMaterial = true;
					designAreaQuantitiesRow.DisplayThickness = GetDisplayThickness(miscAreaMaterialLayer.Depth, true);
					designAreaQuantitiesRow.SupplementalAmount = 0.0;
					designAreaQuantitiesRow.SupplementalUnit = "";
					// Misc materials hand the unit, quantity and price to GetMiscMatInfo, passing
					// the plan area and this layer's volume.
					if (materialBase is MiscMaterial miscMaterial)
					{
						MiscMatInfo miscMatInfo = GetMiscMatInfo(miscMaterial, 0.0, area, layerVolume);
						MaterialUnit reportUnit = miscMatInfo.ReportUnit;
						// Area-reported materials still show the layer volume, converted to the
						// display volume type and rounded against its text. The area and area unit
						// come from the info, and MaterialType 4 marks these rows.
						if (reportUnit == MaterialUnit.Area)
						{
							double miscVolume = volume.Convert(layerVolume, volume.DisplayType);
							string miscVolumeText = volume.Format(layerVolume);
							miscVolume = RoundVolume(miscVolumeText, volume.DisplayType, volume, miscVolume);
							designAreaQuantitiesRow.Volume = miscVolume;
							designAreaQuantitiesRow.VolumeType = (int)volume.DisplayType;
							designAreaQuantitiesRow.DisplayVolume = miscVolumeText;
							designAreaQuantitiesRow.Area = miscMatInfo.Area;
							designAreaQuantitiesRow.AreaType = (int)miscMatInfo.AreaUnit;
							designAreaQuantitiesRow.MaterialType = 4;
						}
						else if (reportUnit == MaterialUnit.Volume)
						{
							// Volume-reported materials take the volume, unit and text exactly as
							// GetMiscMatInfo computed them.
							designAreaQuantitiesRow.Volume = miscMatInfo.Volume;
							designAreaQuantitiesRow.VolumeType = (int)miscMatInfo.VolumeUnit;
							designAreaQuantitiesRow.DisplayVolume = miscMatInfo.DisplayVolume;
							designAreaQuantitiesRow.MaterialType = 3;
						}
						else
						{
							// Any other report unit drops the design row, because continue skips
							// Rows.Add. The index is still advanced.
							layerIndex = unchecked(layerIndex + 1);
							continue;
						}
						designAreaQuantitiesRow.UnitPrice = miscMatInfo.UnitPrice;
						designAreaQuantitiesRow.Price = miscMatInfo.Price;
						designAreaQuantitiesRow.SupCFactor = ((miscMatInfo.SupplementalUnitConversionFactor == null) ? "" : miscMatInfo.SupplementalUnitConversionFactor);
						// Supplemental text is appended only when the info supplies it, so
						// DisplayVolume reads as the volume text followed by that text in
						// parentheses.
						if (miscMatInfo.DisplaySupplementalAmount != null)
						{
							designAreaQuantitiesRow.DisplayVolume = designAreaQuantitiesRow.DisplayVolume + " (" + miscMatInfo.DisplaySupplementalAmount + ")";
							designAreaQuantitiesRow.SupplementalAmount = miscMatInfo.SupplementalAmount;
							designAreaQuantitiesRow.SupplementalUnit = miscMatInfo.SupplementalUnit;
						}
					}
					else
					{
						EarthenMaterial earthenMaterial = materialBase as EarthenMaterial;
						EarthenSelect earthenSelect = materialBase as EarthenSelect;
						// Cubic yards and zero cost are only starting values. They are replaced by
						// whichever of the two earthen types matched.
						VolumeType volumeType = VolumeType.CubicYard;
						double unitCost = 0.0;
						if (earthenMaterial == null && earthenSelect == null)
						{
							layerIndex = unchecked(layerIndex + 1);
							continue;
						}
						if (earthenMaterial != null)
						{
							volumeType = earthenMaterial.VolType;
							unitCost = earthenMaterial.Cost;
						}
						else if (earthenSelect != null)
						{
							volumeType = earthenSelect.VolType;
							unitCost = earthenSelect.Cost;
						}
						// The volume is converted to the material's own volume type, formatted,
						// then rounded against that text, so the price is computed from the
						// displayed quantity.
						double materialVolume = volume.Convert(layerVolume, volumeType);
						string materialVolumeText = volume.Format(volumeType, materialVolume, (VolumeFormatProperties)volume.Properties, volumeType);
						materialVolume = RoundVolume(materialVolumeText, volumeType, volume, materialVolume);
						designAreaQuantitiesRow.Volume = materialVolume;
						designAreaQuantitiesRow.DisplayVolume = materialVolumeText;
						designAreaQuantitiesRow.VolumeType = (int)volumeType;
						designAreaQuantitiesRow.MaterialType = 3;
						string suffix = GetVolumeSuffix(volumeType);
						bool flag = false;
						// With supplemental units and a user cost setting, the unit price is
						// quoted per user unit instead of per volume unit. Any exception from
						// MaterialCost falls back to the volume suffix and the unscaled price.
						if (materialBase is ISupplementalUnits supplementalUnits && !string.IsNullOrWhiteSpace(supplementalUnits.UserUnitName))
						{
							try
							{
								MaterialCost materialCost = new MaterialCost(m_Project, use_sf: true, supplementalUnits.CostType);
								if (materialCost.User)
								{
									string userUnitName = supplementalUnits.UserUnitName;
									if (!string.IsNullOrEmpty(userUnitName))
									{
										flag = true;
										suffix = userUnitName;
									}
								}
							}
							catch (Exception)
							{
								flag = false;
								suffix = GetVolumeSuffix(volumeType);
							}
						}
						string unitPrice2 = unitCost.ToString("C2") + " " + suffix;
						designAreaQuantitiesRow.UnitPrice = unitPrice2;
						// Example: a volume of 10 at a cost of 5.00 gives 50. With the user-unit
						// flag set and a conversion factor of 1.5, the price becomes 75.
						double materialPrice = materialVolume * unitCost;
						if (flag)
						{
							materialPrice *= earthenSelect.UnitConversionFactor;
						}
						designAreaQuantitiesRow.Price = materialPrice;
						designAreaQuantitiesRow.SupCFactor = "";
						designAreaQuantitiesRow.SupplementalAmount = 0.0;
						if (earthenSelect != null)
						{
							MaterialCost materialCost2 = new MaterialCost(m_Project, use_sf: true, earthenSelect.CostType);
							double supplementalAmount = 0.0;
							// Supplemental columns are filled when the cost type is user-defined
							// or a user unit name exists. The amount is volume times factor, for
							// example 10 × 1.5 = 15.
							if (materialCost2.User || (earthenSelect.UserUnitName != null && earthenSelect.UserUnitName.Length > 0))
							{
								supplementalAmount = materialVolume * earthenSelect.UnitConversionFactor;
								string userUnitName2 = earthenSelect.UserUnitName;
								string arg = "1 {0} = {1:0.00} {2}";
								// Reciprocal shows how many volume units one user unit equals, so
								// a factor of 1.5 prints 0.67; otherwise one volume unit equals
								// 1.50 user units. A factor within 1E-07 of zero is printed
								// unchanged rather than inverted, which avoids division by zero.
								if (materialCost2.Reciprocal)
								{
									double conversionFactor = earthenSelect.UnitConversionFactor;
									if (Math.Abs(conversionFactor) > 1E-07)
									{
										conversionFactor = 1.0 / conversionFactor;
									}
									designAreaQuantitiesRow.SupCFactor = string.Format(arg, earthenSelect.UserUnitName, conversionFactor, GetVolumeSuffix(volumeType));
								}
								else
								{
									designAreaQuantitiesRow.SupCFactor = string.Format(arg, GetVolumeSuffix(volumeType), earthenSelect.UnitConversionFactor, earthenSelect.UserUnitName);
								}
								designAreaQuantitiesRow.SupplementalAmount = supplementalAmount;
								designAreaQuantitiesRow.SupplementalUnit = userUnitName2;
								designAreaQuantitiesRow.DisplayVolume = designAreaQuantitiesRow.DisplayVolume + " (" + FormatSupplementalAmount(supplementalAmount, userUnitName2) + ")";
							}
						}
					}
					dataSet.DesignAreaQuantities.Rows.Add(designAreaQuantitiesRow);
				}
				layerIndex = unchecked(layerIndex + 1);
			}
		}

		/// <summary>
		/// Must run after every AreaQuantity has added its rows, since it reads the detail tables
		/// as they stand. OrderedDictionary keeps groups in first-seen order, so total rows follow
		/// the detail order. Each group keeps the columns that are not summed from its first row.
		/// </summary>
		public static void AddTotalsToReport(IQuantitiesDataSet dataSet, bool includeExisting, bool includeDesign, Project project)
		{
			if (includeExisting)
			{
				OrderedDictionary orderedDictionary = new OrderedDictionary();
				foreach (QuantitiesDataSet.ExistingAreaQuantitiesRow existingAreaQuantities in dataSet.ExistingAreaQuantities.Rows)
				{
					// The key joins improvement, material and thickness with no separator. Rows
					// with an equal key sum their area and volume.
					string key = existingAreaQuantities.Improvement + existingAreaQuantities.Material + existingAreaQuantities.DisplayThickness;
					if (orderedDictionary.Contains(key))
					{
						AreaTotal areaTotal = (AreaTotal)orderedDictionary[key];
						areaTotal.Area += existingAreaQuantities.Area;
						areaTotal.Volume += existingAreaQuantities.Volume;
					}
					else
					{
						// Existing totals set the volume type to cubic yards and leave the price
						// and supplemental fields empty.
						AreaTotal value = new AreaTotal("", existingAreaQuantities.Improvement, existingAreaQuantities.IsMaterial, existingAreaQuantities.Area, (AreaType)existingAreaQuantities.AreaType, existingAreaQuantities.Material, existingAreaQuantities.MaterialLayer, existingAreaQuantities.DisplayThickness, existingAreaQuantities.Volume, VolumeType.CubicYard, "", "", 0.0, "", MaterialType.Undefined, existingAreaQuantities.LayerIndex, 0.0, "", "", existingAreaQuantities.SurfaceAreaFlag);
						orderedDictionary.Add(key, value);
					}
				}
				IDictionaryEnumerator enumerator = orderedDictionary.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						AreaTotal total = (AreaTotal)((DictionaryEntry)enumerator.Current).Value;
						QuantitiesDataSet.TotalExistingAreaQuantitiesRow totalExistingAreaQuantitiesRow = dataSet.TotalExistingAreaQuantities.NewTotalExistingAreaQuantitiesRow();
						totalExistingAreaQuantitiesRow.Improvement = total.Improvement;
						// Groups made only of material rows sum to zero area and show a blank
						// area.
						if (total.Area == 0.0)
						{
							totalExistingAreaQuantitiesRow.DisplayArea = "";
						}
						else
						{
							Area area = (Area)project.Units.Area;
							string displayArea = area.Format(total.AreaType, total.Area, (AreaFormatProperties)area.Properties, total.AreaType);
							totalExistingAreaQuantitiesRow.DisplayArea = displayArea;
						}
						totalExistingAreaQuantitiesRow.Material = total.Material;
						totalExistingAreaQuantitiesRow.MaterialLayer = total.MaterialLayer;
						totalExistingAreaQuantitiesRow.DisplayThickness = total.DisplayThickness;
						totalExistingAreaQuantitiesRow.Volume = total.Volume;
						dataSet.TotalExistingAreaQuantities.Rows.Add(totalExistingAreaQuantitiesRow);
					}
				}
				finally
				{
					if (enumerator is IDisposable disposable)
					{
						disposable.Dispose();
					}
				}
			}
			if (!includeDesign)
			{
				return;
			}
			OrderedDictionary orderedDictionary2 = new OrderedDictionary();
			foreach (QuantitiesDataSet.DesignAreaQuantitiesRow designAreaQuantities2 in dataSet.DesignAreaQuantities.Rows)
			{
				// The key is category, name and LayerIndex parity. Improvement rows have even
				// indices, so remainder 0, and the first material layer of an area gives 1. Name
				// excludes the area name, so every area of one improvement with the same parity
				// merges into one group.
				Math.DivRem(designAreaQuantities2.LayerIndex, 2, out int remainder);
				string key2 = designAreaQuantities2.UserCategory + "," + designAreaQuantities2.Name + "," + remainder.ToString();
				if (orderedDictionary2.Contains(key2))
				{
					AreaTotal total2 = (AreaTotal)orderedDictionary2[key2];
					// Area, volume, price and supplemental amount are summed. Material, unit
					// price, thickness and volume type stay as in the group's first row.
					total2.Area += designAreaQuantities2.Area;
					total2.Volume += designAreaQuantities2.Volume;
					total2.Price += designAreaQuantities2.Price;
					total2.SupplementalAmount += designAreaQuantities2.SupplementalAmount;
				}
				else
				{
					AreaTotal value2 = new AreaTotal(designAreaQuantities2.UserCategory, designAreaQuantities2.Name, designAreaQuantities2.IsMaterial, designAreaQuantities2.Area, (AreaType)designAreaQuantities2.AreaType, designAreaQuantities2.Material, "", designAreaQuantities2.DisplayThickness, designAreaQuantities2.Volume, (VolumeType)designAreaQuantities2.VolumeType, designAreaQuantities2.DisplayVolume, designAreaQuantities2.UnitPrice, designAreaQuantities2.Price, designAreaQuantities2.SupCFactor, (MaterialType)designAreaQuantities2.MaterialType, designAreaQuantities2.LayerIndex, designAreaQuantities2.SupplementalAmount, designAreaQuantities2.SupplementalUnit, designAreaQuantities2.LayerCategory, designAreaQuantities2.SurfaceAreaFlag);
					orderedDictionary2.Add(key2, value2);
				}
			}
			IDictionaryEnumerator enumerator2 = orderedDictionary2.GetEnumerator();
			try
			{
				while (enumerator2.MoveNext())
				{
					DictionaryEntry dictionaryEntry = (DictionaryEntry)enumerator2.Current;
					QuantitiesDataSet.TotalDesignAreaQuantitiesRow totalDesignAreaQuantitiesRow = dataSet.TotalDesignAreaQuantities.NewTotalDesignAreaQuantitiesRow();
					AreaTotal total3 = (AreaTotal)dictionaryEntry.Value;
					totalDesignAreaQuantitiesRow.UserCategory = total3.UserCategory;
					totalDesignAreaQuantitiesRow.LayerCategory = total3.LayerCategory;
					totalDesignAreaQuantitiesRow.LayerIndex = total3.LayerIndex;
					totalDesignAreaQuantitiesRow.DisplayArea = "";
					totalDesignAreaQuantitiesRow.Improvement = total3.Improvement;
					totalDesignAreaQuantitiesRow.Material = total3.Material;
					Area area2 = (Area)project.Units.Area;
					// Zero-area totals keep a blank area; otherwise the appended acronym follows
					// the SurfaceAreaFlag of the group's first row.
					if (total3.Area != 0.0)
					{
						string designDisplayArea = area2.Format(total3.AreaType, total3.Area, (AreaFormatProperties)area2.Properties, total3.AreaType);
						if (total3.SurfaceAreaFlag)
						{
							totalDesignAreaQuantitiesRow.DisplayArea = designDisplayArea + " (" + AssemblyContext.GetResourceString("GEM_UNIT_PLANAREA_ACRONYM", true) + ")";
						}
						else
						{
							totalDesignAreaQuantitiesRow.DisplayArea = designDisplayArea + " (" + AssemblyContext.GetResourceString("GEM_UNIT_AREA_ACRONYM", true) + ")";
						}
					}
					totalDesignAreaQuantitiesRow.AreaType = (int)total3.AreaType;
					totalDesignAreaQuantitiesRow.SurfaceAreaFlag = total3.SurfaceAreaFlag;
					totalDesignAreaQuantitiesRow.Area = total3.Area;
					totalDesignAreaQuantitiesRow.IsMaterial = total3.IsMaterial;
					totalDesignAreaQuantitiesRow.DisplayThickness = total3.DisplayThickness;
					totalDesignAreaQuantitiesRow.Volume = total3.Volume;
					totalDesignAreaQuantitiesRow.VolumeType = (int)total3.VolumeType;
					Volume volume = (Volume)project.Units.Volume;
					string designDisplayVolume = volume.Format(total3.VolumeType, total3.Volume, (VolumeFormatProperties)volume.Properties, total3.VolumeType);
					// Supplemental text is added only for positive totals.
					if (total3.SupplementalAmount > 0.0)
					{
						totalDesignAreaQuantitiesRow.DisplayVolume = designDisplayVolume + " (" + FormatSupplementalAmount(total3.SupplementalAmount, total3.SupplementalUnit) + ")";
					}
					else
					{
						totalDesignAreaQuantitiesRow.DisplayVolume = designDisplayVolume;
					}
					totalDesignAreaQuantitiesRow.SupplementalAmount = total3.SupplementalAmount;
					totalDesignAreaQuantitiesRow.SupplementalUnit = total3.SupplementalUnit;
					totalDesignAreaQuantitiesRow.UnitPrice = total3.UnitPrice;
					totalDesignAreaQuantitiesRow.Price = total3.Price;
					totalDesignAreaQuantitiesRow.SupCFactor = total3.SupCFactor;
					totalDesignAreaQuantitiesRow.MaterialType = (int)total3.MaterialType;
					dataSet.TotalDesignAreaQuantities.Rows.Add(totalDesignAreaQuantitiesRow);
				}
			}
			finally
			{
				if (enumerator2 is IDisposable disposable2)
				{
					disposable2.Dispose();
				}
			}
			// Select with Material='' picks the totals for improvement rows that have no material,
			// which leaves out topsoil rows whose material resolved. Each selected row becomes one
			// bid price summary row.
			DataRow[] improvementRows = dataSet.TotalDesignAreaQuantities.Select("Material=''");
			for (int index = 0; index < improvementRows.Length; index = unchecked(index + 1))
			{
				if (improvementRows[index] is QuantitiesDataSet.TotalDesignAreaQuantitiesRow totalDesignAreaQuantitiesRow2)
				{
					AddBidPriceSummaryRow(dataSet, SiteImprovementType.Area, totalDesignAreaQuantitiesRow2.UserCategory.ToString(), totalDesignAreaQuantitiesRow2.Improvement, totalDesignAreaQuantitiesRow2.DisplayArea, totalDesignAreaQuantitiesRow2.UnitPrice, totalDesignAreaQuantitiesRow2.Price, totalDesignAreaQuantitiesRow2.LayerCategory);
				}
			}
		}

		/// <summary>
		/// Clears the subgrade volumes after the base reset. Nothing in this class refills them,
		/// since they are computed only in the constructor.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			int index = 0;
			while (index < m_SubgradeVolumes.Length)
			{
				m_SubgradeVolumes[index] = 0.0;
				index = unchecked(index + 1);
			}
		}

		/// <summary>
		/// There is no per-entity accumulation here; the quantities come from the values given to
		/// the constructor.
		/// </summary>
		protected override void AddEntityQuantities(TakeoffEntity entity)
		{
		}

		/// <summary>
		/// Running sum for one total group, seeded from the first detail row of that group.
		/// </summary>
		private class AreaTotal
		{
			public string UserCategory { get; set; }

			public string Improvement { get; set; }

			public bool IsMaterial { get; set; }

			public double Area { get; set; }

			public double SlopeArea { get; set; }

			public AreaType AreaType { get; set; }

			public string Material { get; set; }

			public string MaterialLayer { get; set; }

			public string DisplayThickness { get; set; }

			public double Volume { get; set; }

			public VolumeType VolumeType { get; set; }

			public string DisplayVolume { get; set; }

			public string UnitPrice { get; set; }

			public double Price { get; set; }

			public string SupCFactor { get; set; }

			public MaterialType MaterialType { get; set; }

			public int LayerIndex { get; set; }

			public double SupplementalAmount { get; set; }

			public string SupplementalUnit { get; set; }

			public string LayerCategory { get; set; }

			public bool SurfaceAreaFlag { get; set; }

			public AreaTotal(string userCategory, string improvement, bool isMaterial, double area, AreaType areaType, string material, string materialLayer, string displayThickness, double volume, VolumeType volumeType, string displayVolume, string unitPrice, double price, string supCFactor, MaterialType materialType, int layerIndex, double supplementalAmount, string supplementalUnit, string layerCategory, bool surfaceAreaFlag)
			{
				UserCategory = userCategory;
				Improvement = improvement;
				IsMaterial = isMaterial;
				Area = area;
				AreaType = areaType;
				Material = material;
				MaterialLayer = materialLayer;
				DisplayThickness = displayThickness;
				Volume = volume;
				VolumeType = volumeType;
				DisplayVolume = displayVolume;
				UnitPrice = unitPrice;
				Price = price;
				SupCFactor = supCFactor;
				MaterialType = materialType;
				LayerIndex = layerIndex;
				SupplementalAmount = supplementalAmount;
				SupplementalUnit = supplementalUnit;
				LayerCategory = layerCategory;
				SurfaceAreaFlag = surfaceAreaFlag;
			}
		}
	}
}
