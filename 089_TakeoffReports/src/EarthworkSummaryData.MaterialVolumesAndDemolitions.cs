/*
 * Builds the material-volume and demolition rows of a takeoff report's earthwork summary.
 * Quantities-data-set rows become objects with raw double fields, the + operators merge them, and
 * each Complete method turns the doubles into the display strings. MaterialsPerAoi and
 * DemolitionSummary produce a Total row only when the settings' custom report view model reports
 * overlapping AOIs. DemolitionSummary.Create walks the existing-area rows in order and hands each
 * new entry the previous one, so blank names can be carried forward. Complete must run after any
 * change to the numbers, because the string properties are refreshed nowhere else.
 */
using System;
using System.Collections.Generic;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.VolumeService;
using Brimeto.Sdk.UI.TableModel;

namespace Takeoff.Reports
{
	public partial class EarthworkSummaryData
	{
		public partial class MaterialsPerAoi : IComparable<MaterialsPerAoi>
		{
			public MaterialsPerAoi Complete(TakeoffReportSettings settings)
			{
				// The list is sorted before summing, so the joined material name on Total follows
				// the sorted order.
				Materials.Sort();
				// Total stays null when the settings or the view model are missing or no AOIs
				// overlap, so consumers must handle a null Total.
				if (settings?.CustomTakeoffReportViewModel is null || !settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
					Total = null;
				else
				{
					// The accumulator starts with a null MaterialName, so the first addition takes
					// the right-hand name. For example, empty + "Clay" gives "Clay", and adding
					// "Sand" then gives "Clay, Sand".
					Total = new MaterialVolumesAndAreas();
					foreach (var m in Materials)
						Total += m;
					// The + operator sums only the doubles, so Total's display strings stay unset
					// until this call.
					Total.Complete();
				}

				return this;
			}
		}

		public class AoiMaterialVolumesAndAreas : MaterialVolumesAndAreas
		{
			public string AoiName { get; set; } = string.Empty;

			public AoiMaterialVolumesAndAreas() { }

			public AoiMaterialVolumesAndAreas(AoiMaterialVolumesAndAreas other) : base(other) => AoiName = other.AoiName;

			public AoiMaterialVolumesAndAreas(string aoiName, MaterialVolumesAndAreas baseValues)
			{
				AoiName = aoiName;
				MirrorValuesOf(baseValues);
			}

			/// <summary>
			/// The result copies the left operand, so it keeps the left AoiName and drops the right
			/// one.
			/// </summary>
			public static AoiMaterialVolumesAndAreas operator +(AoiMaterialVolumesAndAreas left, AoiMaterialVolumesAndAreas right)
			{
				var retval = new AoiMaterialVolumesAndAreas(left);
				// An empty left name takes the right name, or empty if that is null. An empty
				// right name keeps the left one. Otherwise the names are comma-joined without
				// removing duplicates, so "Clay" + "Clay" gives "Clay, Clay".
				if (string.IsNullOrEmpty(left.MaterialName))
					retval.MaterialName = right.MaterialName ?? string.Empty;
				else if (string.IsNullOrEmpty(right.MaterialName))
					retval.MaterialName = left.MaterialName;
				else
					retval.MaterialName = left.MaterialName + ", " + right.MaterialName + "";
				retval.m_AvailableBankCut += right.m_AvailableBankCut;
				retval.m_Loosehaulage += right.m_Loosehaulage;
				retval.m_CompactedFillSupplied += right.m_CompactedFillSupplied;
				return retval;
			}
		}

		public class MaterialVolumesAndAreas : IComparable<MaterialVolumesAndAreas>
		{
			/// <summary>
			/// Ordering uses material name alone, and other must not be null because its
			/// MaterialName is read directly.
			/// </summary>
			public int CompareTo(MaterialVolumesAndAreas other)
			{
				return Compare.SmartCompare(MaterialName, other.MaterialName);
			}

			public string MaterialName { get; set; }
			/// <summary>
			/// These doubles are the values that + and Complete work from. The matching string
			/// properties are only their formatted copies.
			/// </summary>
			public double m_AvailableBankCut = 0.0;
			public double m_Loosehaulage = 0.0;
			public double m_CompactedFillSupplied = 0.0;
			public string AvailableBankCut { get; set; }
			public string Loosehaulage { get; set; }
			public string CompactedFillSupplied { get; set; }

			public MaterialVolumesAndAreas() { }

			/// <summary>
			/// The row's BankFillContribution becomes the compacted-fill-supplied amount.
			/// </summary>
			public MaterialVolumesAndAreas(QuantitiesDataSet.VolumesRow row)
			{
				MaterialName = row.Material;
				m_AvailableBankCut = row.BankCut;
				m_Loosehaulage = row.LooseHaulage;
				m_CompactedFillSupplied = row.BankFillContribution;
			}

			public MaterialVolumesAndAreas(string materialName, double bankCut, double looseHaulage, double suppliedFill)
			{
				MaterialName = materialName;
				m_AvailableBankCut = bankCut;
				m_Loosehaulage = looseHaulage;
				m_CompactedFillSupplied = suppliedFill;
			}

			public MaterialVolumesAndAreas(MaterialVolumesAndAreas other) => MirrorValuesOf(other);

			/// <summary>
			/// Only the name and the three doubles are copied, not the display strings, so a copy
			/// needs Complete before it is shown.
			/// </summary>
			public void MirrorValuesOf(MaterialVolumesAndAreas other)
			{
				MaterialName = other.MaterialName;
				m_CompactedFillSupplied = other.m_CompactedFillSupplied;
				m_AvailableBankCut = other.m_AvailableBankCut;
				m_Loosehaulage = other.m_Loosehaulage;
			}

			public static MaterialVolumesAndAreas operator +(MaterialVolumesAndAreas left, MaterialVolumesAndAreas right)
			{
				var retval = new MaterialVolumesAndAreas(left);
				if (string.IsNullOrEmpty(left.MaterialName))
					retval.MaterialName = right.MaterialName ?? string.Empty;
				else if (string.IsNullOrEmpty(right.MaterialName))
					retval.MaterialName = left.MaterialName;
				else
					retval.MaterialName = left.MaterialName + ", " + right.MaterialName + "";
				retval.m_AvailableBankCut += right.m_AvailableBankCut;
				retval.m_Loosehaulage += right.m_Loosehaulage;
				retval.m_CompactedFillSupplied += right.m_CompactedFillSupplied;
				return retval;
			}

			/// <summary>
			/// Each string is formatted by EarthworkSummaryData.Volume, and the method returns this
			/// so calls can be chained.
			/// </summary>
			public MaterialVolumesAndAreas Complete()
			{
				AvailableBankCut = EarthworkSummaryData.Volume(m_AvailableBankCut);
				Loosehaulage = EarthworkSummaryData.Volume(m_Loosehaulage);
				CompactedFillSupplied = EarthworkSummaryData.Volume(m_CompactedFillSupplied);
				return this;
			}
		}

		public class DemolitionSummary
		{
			public List<AoiDemolitionSummary> SummaryPerAoi { get; } = new List<AoiDemolitionSummary>();

			public AoiDemolitionSummary Total { get; private set; }

			public TableHeader TableHeaderData { get; set; }

			public static DemolitionSummary Create(Project project, IQuantitiesDataSet qds, TakeoffReportSettings settings)
			{
				var retval = new DemolitionSummary();
				retval.TableHeaderData = new TableHeader();
				retval.TableHeaderData.Title = Strings.DemolitionSummary;
				retval.TableHeaderData.SummaryTitle = string.Empty;
				// With no rows, the header is put in its empty state, Total is null, the list
				// stays empty, and Complete(settings) is skipped.
				if (qds.ExistingAreaQuantities.Rows.Count < 1)
				{
					retval.TableHeaderData.SetTableEmptyState(false);
					retval.Total = null;
					return retval;
				}

				// Holds the previous entry, so a row with an empty layer, category or improvement
				// name can inherit the earlier row's True* value.
				AoiDemolitionSummary lastResults = null;
				// Rows of any other type are skipped and do not update lastResults.
				foreach (var item in qds.ExistingAreaQuantities.Rows)
					if (item is QuantitiesDataSet.ExistingAreaQuantitiesRow row)
					{
						var newResults = new AoiDemolitionSummary(project, row, lastResults);
						retval.SummaryPerAoi.Add(newResults.Complete());
						lastResults = newResults;
					}
				return retval.Complete(settings);
			}

			public DemolitionSummary Complete(TakeoffReportSettings settings)
			{
				if (settings?.CustomTakeoffReportViewModel is null || !settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
					Total = null;
				else
				{
					// The + operator keeps a name only when both sides match, so most summed names
					// end up empty. The AOI and improvement labels are then set to the total label
					// explicitly.
					Total = new AoiDemolitionSummary();
					foreach (var m in SummaryPerAoi)
						Total += m;
					Total.AoiName = Strings.TakeoffReport_Total;
					Total.TrueImprovementName = Strings.TakeoffReport_Total;
					Total.Complete();
				}

				// Blanks the AoiName of each entry that repeats the one just before it, so each
				// run of one AOI shows its name once. This runs after summing, so Total is built
				// from the full names, and repeats that are not consecutive keep their name.
				var currentAoiName = string.Empty;
				foreach (var e in SummaryPerAoi)
				{
					if (e.AoiName == currentAoiName)
						e.AoiName = "";
					else
						currentAoiName = e.AoiName;
				}

				// Total is cleared whenever the empty-state call returns true.
				if (TableHeaderData.SetTableEmptyState((SummaryPerAoi.Count > 0)))
					Total = null;
				return this;
			}
		}

		public partial class AoiDemolitionSummary : IComparable<AoiDemolitionSummary>
		{
			public double m_Area = 0.0;
			public double m_Volume = 0.0;
			public double m_Thickness = 0.0;
			/// <summary>
			/// Hold the layer, category and improvement names, falling back to the previous row's
			/// values when this row's own name is empty.
			/// </summary>
			public string TrueImprovementName = string.Empty;
			public string TrueMaterialLayerName = string.Empty;
			public string TrueMaterialCategory = string.Empty;

			public AoiDemolitionSummary() => MaterialLayerName = string.Empty;

			public AoiDemolitionSummary(Project project, QuantitiesDataSet.ExistingAreaQuantitiesRow row, AoiDemolitionSummary relatedEntry)
			{
				// A null row gives an entry with zero values and an empty layer name.
				if (row is null)
					return;

				// ValueOfArea returns the display string and writes the number through m_Area. An
				// empty display area leaves Area unset and the number at 0.
				if (string.IsNullOrEmpty(row.DisplayArea))
					m_Area = 0;
				else
					Area = EarthworkSummaryData.ValueOfArea(project, row.Area, row.DisplayArea, out m_Area);

				// A volume that is zero or negative leaves m_Volume at 0.
				if (row.Volume > 0.0)
					m_Volume = row.Volume;

				if (string.IsNullOrEmpty(row.DisplayThickness))
					m_Thickness = 0;
				else
					Thickness = EarthworkSummaryData.ValueOfThickness(project, 0.0, row.DisplayThickness, out m_Thickness);

				// Rows that are not material rows get a made-up layer name, for example
				// Improvement "Asphalt" gives "Top Asphalt layer". Such names are never empty, so
				// only material rows can inherit a layer name.
				if (row.IsMaterial)
					MaterialLayerName = row.MaterialLayer;
				else
					MaterialLayerName = "Top " + row.Improvement + " layer";

				MaterialCategory = row.Material;
				ImprovementName = row.Improvement;
				AoiName = row.AOI;
				// The first entry has no related entry and keeps its own name even when empty.
				// Later entries with an empty name take the previous True value, so "" after
				// "Base" becomes "Base".
				TrueMaterialLayerName = (relatedEntry is not null) ? (string.IsNullOrEmpty(MaterialLayerName) ? relatedEntry.TrueMaterialLayerName : MaterialLayerName) : MaterialLayerName;
				TrueMaterialCategory = (relatedEntry is not null) ? (string.IsNullOrEmpty(MaterialCategory) ? relatedEntry.TrueMaterialCategory : MaterialCategory) : MaterialCategory;
				TrueImprovementName = (relatedEntry is not null) ? (string.IsNullOrEmpty(ImprovementName) ? relatedEntry.TrueImprovementName : ImprovementName) : ImprovementName;
			}

			public static AoiDemolitionSummary operator +(AoiDemolitionSummary l, AoiDemolitionSummary r)
			{
				var retval = new AoiDemolitionSummary()
				{
					AoiName = l.AoiName == r.AoiName ? l.AoiName : string.Empty,
					ImprovementName = l.ImprovementName == r.ImprovementName ? l.ImprovementName : string.Empty,
					MaterialLayerName = l.MaterialLayerName == r.MaterialLayerName ? l.MaterialLayerName : string.Empty,
					MaterialCategory = l.MaterialCategory == r.MaterialCategory ? l.MaterialCategory : string.Empty
				};
				// Equal strings keep the left thickness. Values within 1e-3, such as 0.1000 and
				// 0.1004, keep the left number. Anything else resets the number to 0, and the
				// final Complete rebuilds the Thickness string from m_Thickness in every branch.
				if (l.Thickness == r.Thickness)
				{
					retval.Thickness = l.Thickness;
					retval.m_Thickness = l.m_Thickness;
				}
				else if (Math.Abs(l.m_Thickness - r.m_Thickness) < 1e-3)
					retval.m_Thickness = l.m_Thickness;
				else
				{
					retval.Thickness = string.Empty;
					retval.m_Thickness = 0;
				}
				// Area and volume are always summed through Utilities.Add, whatever happens to the
				// names.
				retval.m_Area = Utilities.Add(l.m_Area, r.m_Area);
				retval.m_Volume = Utilities.Add(l.m_Volume, r.m_Volume);
				return retval.Complete();
			}

			public AoiDemolitionSummary Complete()
			{
				Thickness = EarthworkSummaryData.Thickness(m_Thickness);
				Area = EarthworkSummaryData.Area(m_Area);
				Volume = EarthworkSummaryData.Volume(m_Volume);
				return this;
			}
		}
	}
}
