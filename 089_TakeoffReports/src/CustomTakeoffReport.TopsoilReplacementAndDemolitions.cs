/*
 * Turns quantity dataset rows into report lines for topsoil stripping, replacement and excess
 * volumes, and for demolition of existing in-ground improvements. TopsoilReplacment collects six
 * raw volumes from up to three rows, and Complete then fills its public volume properties through
 * CustomTakeoffReport.Volume; its + operator sums the raw values for totals.
 * ExistingInGroundImprovementDemolitions.Create walks the existing-area rows, building each
 * LinearizedMaterialLayerLine from the one before it, and blanks repeated AOI names. It then
 * groups the lines by material, category and thickness text into totals unless the view model
 * reports overlapping AOIs. MaterialLayer orders lines by AOI, improvement, material, category,
 * then thickness.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.Construction;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.RawData;
using Brimeto.Sdk.Surface;
using Brimeto.Sdk.Units;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.ConstructionReports;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.ViewModel;
using Paper = Brimeto.Vce.UI.ConstructionReports.Paper;
#pragma warning disable 108

namespace Takeoff.Reports
{
	public partial class CustomTakeoffReport : TakeoffReport
	{
		private partial class TopsoilReplacment : IComparable<TopsoilReplacment>
		{
			/// <summary>
			/// Name comes from the stripping row, or from the replacement row if there is none, and
			/// stays unset when both are null. A missing row leaves its raw values at zero, with
			/// one exception handled below. Complete is not called here, so the public volume
			/// properties stay unset until the caller calls it.
			/// </summary>
			public TopsoilReplacment(QuantitiesDataSet.TopsoilVolumeStrippingRow stripping, QuantitiesDataSet.TopsoilVolumeReplacementRow replacement, QuantitiesDataSet.TopsoilVolumeExcessRow excess)
			{
				if (stripping != null)
				{
					Name = stripping.Name;
				}
				else if (replacement != null)
				{
					Name = replacement.Name;
				}
				if (stripping != null)
				{
					m_StrippingBankCut = stripping.BankAvailable;
					m_StrippingAdjustVolume = stripping.BankContribution;
				}
				else
				{
					m_StrippingBankCut = 0.0;
					m_StrippingAdjustVolume = 0.0;
				}
				if (replacement != null)
				{
					m_ReplacementBankFill = replacement.BankRequired;
					m_ReplacementExportImport = replacement.BankExcessDeficit;
				}
				else
				{
					m_ReplacementBankFill = 0.0;
					m_ReplacementExportImport = 0.0;
				}
				if (excess != null)
				{
					m_ExcessBankFill = excess.BankRequired;
					m_ExcessImportExport = excess.BankExcessDeficit;
				}
				else
				{
					m_ExcessBankFill = 0.0;
					// With no excess row, the excess balance copies the replacement balance: a
					// replacement BankExcessDeficit of 120 gives excess import/export 120 and
					// excess bank fill 0.
					m_ExcessImportExport = m_ReplacementExportImport;
				}
			}

			/// <summary>
			/// Copies the name and the six raw values only; the public volume properties are set
			/// again only when Complete runs on the copy.
			/// </summary>
			public TopsoilReplacment(TopsoilReplacment origin)
			{
				Name = origin.Name;
				m_StrippingBankCut = origin.m_StrippingBankCut;
				m_StrippingAdjustVolume = origin.m_StrippingAdjustVolume;
				m_ReplacementBankFill = origin.m_ReplacementBankFill;
				m_ReplacementExportImport = origin.m_ReplacementExportImport;
				m_ExcessBankFill = origin.m_ExcessBankFill;
				m_ExcessImportExport = origin.m_ExcessImportExport;
			}

			/// <summary>
			/// Unlike the row-based constructor, this one calls Complete, so the instance is ready
			/// to display as soon as it is built.
			/// </summary>
			public TopsoilReplacment(string name, double stripping_bank, double stripping_adjust, double replacement_bank_fill, double replacement_export_import, double excess_bank_fill, double excess_export_import)
			{
				Name = name;
				m_StrippingBankCut = stripping_bank;
				m_StrippingAdjustVolume = stripping_adjust;
				m_ReplacementBankFill = replacement_bank_fill;
				m_ReplacementExportImport = replacement_export_import;
				m_ExcessBankFill = excess_bank_fill;
				m_ExcessImportExport = excess_export_import;
				Complete();
			}

			/// <summary>
			/// Returning this lets callers chain it, as in (a + b).Complete().
			/// </summary>
			public TopsoilReplacment Complete()
			{
				StrippingBankCut = CustomTakeoffReport.Volume(m_StrippingBankCut);
				StrippingAdjustVolume = CustomTakeoffReport.Volume(m_StrippingAdjustVolume);
				ReplacementBankFill = CustomTakeoffReport.Volume(m_ReplacementBankFill);
				ReplacementExportImport = CustomTakeoffReport.Volume(m_ReplacementExportImport);
				ExcessBankFill = CustomTakeoffReport.Volume(m_ExcessBankFill);
				ExcessImportExport = CustomTakeoffReport.Volume(m_ExcessImportExport);
				return this;
			}

			/// <summary>
			/// Only the raw values are summed through Utilities.Add. The result has no Name, and
			/// its public volume properties stay unset until Complete is called on it.
			/// </summary>
			public static TopsoilReplacment operator +(TopsoilReplacment left, TopsoilReplacment right)
			{
				return new TopsoilReplacment
				{
					m_StrippingBankCut = Utilities.Add(left.m_StrippingBankCut, right.m_StrippingBankCut),
					m_StrippingAdjustVolume = Utilities.Add(left.m_StrippingAdjustVolume, right.m_StrippingAdjustVolume),
					m_ReplacementBankFill = Utilities.Add(left.m_ReplacementBankFill, right.m_ReplacementBankFill),
					m_ReplacementExportImport = Utilities.Add(left.m_ReplacementExportImport, right.m_ReplacementExportImport),
					m_ExcessBankFill = Utilities.Add(left.m_ExcessBankFill, right.m_ExcessBankFill),
					m_ExcessImportExport = Utilities.Add(left.m_ExcessImportExport, right.m_ExcessImportExport)
				};
			}
		}

		private class ExistingInGroundImprovementDemolitions
		{
			private GroundImprovementsPerAoi m_ExistingDemolitions;

			public GroundImprovementsPerAoi ExistingDemolitions
			{
				get
				{
					return m_ExistingDemolitions;
				}
				private set
				{
					m_ExistingDemolitions = value;
				}
			}

			private List<MaterialLayer> m_Totals = new List<MaterialLayer>();

			public List<MaterialLayer> Totals
			{
				get
				{
					return m_Totals;
				}
				private set
				{
					m_Totals = value;
				}
			}

			/// <summary>
			/// Starts with the value held in CustomTakeoffReport.m_TableHeaderData; Create then
			/// sets its titles and empty state.
			/// </summary>
			private TableHeader m_TableHeaderData = CustomTakeoffReport.m_TableHeaderData;

			public TableHeader TableHeaderData
			{
				get
				{
					return m_TableHeaderData;
				}
				set
				{
					m_TableHeaderData = value;
				}
			}

			/// <summary>
			/// The summary title is always cleared. With no rows, or rows that yield no lines, the
			/// result has an empty line list and Totals holds an empty list. In that case the table
			/// title is set only when rows exist.
			/// </summary>
			public static ExistingInGroundImprovementDemolitions Create(Project project, IQuantitiesDataSet quantities, TakeoffReportSettings settings)
			{
				ExistingInGroundImprovementDemolitions existingInGroundImprovementDemolitions = new ExistingInGroundImprovementDemolitions
				{
					ExistingDemolitions = new GroundImprovementsPerAoi()
				};
				existingInGroundImprovementDemolitions.TableHeaderData.SummaryTitle = string.Empty;
				if (quantities != null && quantities.ExistingAreaQuantities != null && quantities.ExistingAreaQuantities.Rows != null && quantities.ExistingAreaQuantities.Rows.Count >= 1)
				{
					existingInGroundImprovementDemolitions.TableHeaderData.Title = Strings.ExistingInGroundImprovementDemolitions;
					// Each new line receives the previously created line, so every line after the
					// first is built with the one before it in row order.
					LinearizedMaterialLayerLine linearizedMaterialLayerLine = null;
					foreach (object row in quantities.ExistingAreaQuantities.Rows)
					{
						// Rows that are not ExistingAreaQuantitiesRow are skipped and do not
						// change which line counts as previous.
						QuantitiesDataSet.ExistingAreaQuantitiesRow existingAreaQuantitiesRow = row as QuantitiesDataSet.ExistingAreaQuantitiesRow;
						if (existingAreaQuantitiesRow != null)
						{
							linearizedMaterialLayerLine = existingInGroundImprovementDemolitions.ExistingDemolitions.Add(project, existingAreaQuantitiesRow, linearizedMaterialLayerLine);
						}
					}
					// This early return skips AOI blanking, totals and SetTableEmptyState, leaving
					// Totals as the empty list.
					if (existingInGroundImprovementDemolitions.ExistingDemolitions.ExistingDemolitions.Count < 1)
					{
						return existingInGroundImprovementDemolitions;
					}
					existingInGroundImprovementDemolitions.ExistingDemolitions.Complete();
					// With overlapping AOIs, Totals becomes null rather than empty, so consumers
					// of Totals must handle null.
					if (settings != null && settings.CustomTakeoffReportViewModel != null && settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
					{
						existingInGroundImprovementDemolitions.Totals = null;
					}
					else
					{
						SortedDictionary<string, MaterialLayer> sortedDictionary = new SortedDictionary<string, MaterialLayer>();
						foreach (LinearizedMaterialLayerLine existingDemolition in existingInGroundImprovementDemolitions.ExistingDemolitions.ExistingDemolitions)
						{
							// The key uses the formatted Thickness text, not m_Thickness. Layers
							// whose thickness differs only below display precision fall into one
							// total, and the totals come out in the key order of the
							// SortedDictionary.
							string key = existingDemolition.MaterialName + "||" + existingDemolition.Category + "||" + existingDemolition.Thickness;
							if (sortedDictionary.ContainsKey(key))
							{
								sortedDictionary[key].Add(existingDemolition);
								continue;
							}
							// The first line of a group is copied through
							// MaterialLayer(MaterialLayer), which also calls Complete. Later
							// matches in the same group are added into that copy, so the
							// demolition lines themselves are not modified.
							MaterialLayer value = new MaterialLayer(existingDemolition);
							sortedDictionary.Add(key, value);
						}
						existingInGroundImprovementDemolitions.Totals.Clear();
						foreach (MaterialLayer value2 in sortedDictionary.Values)
						{
							// Each total is completed again after all of its lines have been
							// added.
							existingInGroundImprovementDemolitions.Totals.Add(value2.Complete());
						}
					}
					// The list holds at least one line at this point because of the earlier
					// return, so this always passes true.
					existingInGroundImprovementDemolitions.TableHeaderData.SetTableEmptyState(existingInGroundImprovementDemolitions.ExistingDemolitions.ExistingDemolitions.Count > 0);
					return existingInGroundImprovementDemolitions;
				}
				return existingInGroundImprovementDemolitions;
			}
		}

		/// <summary>
		/// Holds the lines for the whole table in the order they were added; nothing here sorts
		/// them.
		/// </summary>
		private class GroundImprovementsPerAoi
		{
			private readonly List<LinearizedMaterialLayerLine> m_ExistingDemolitions = new List<LinearizedMaterialLayerLine>();

			public List<LinearizedMaterialLayerLine> ExistingDemolitions
			{
				get
				{
					return m_ExistingDemolitions;
				}
			}

			/// <summary>
			/// The new line is returned so the caller can pass it as previous for the next row.
			/// </summary>
			public LinearizedMaterialLayerLine Add(Project project, QuantitiesDataSet.ExistingAreaQuantitiesRow row, LinearizedMaterialLayerLine previous)
			{
				LinearizedMaterialLayerLine linearizedMaterialLayerLine = new LinearizedMaterialLayerLine(project, row, previous);
				ExistingDemolitions.Add(linearizedMaterialLayerLine);
				return linearizedMaterialLayerLine;
			}

			/// <summary>
			/// Blanks an AOI name when it repeats the last shown one, so each run shows its name
			/// once: A, A, B, A becomes A, "", B, A. A null name becomes empty and does not reset
			/// the remembered name. This depends on lines with the same AOI being adjacent.
			/// </summary>
			public void Complete()
			{
				string previousAoi = string.Empty;
				for (int i = 0; i < ExistingDemolitions.Count; i++)
				{
					LinearizedMaterialLayerLine linearizedMaterialLayerLine = ExistingDemolitions[i];
					if (linearizedMaterialLayerLine.AoiName == null)
					{
						linearizedMaterialLayerLine.AoiName = string.Empty;
					}
					else if (linearizedMaterialLayerLine.AoiName.Equals(previousAoi))
					{
						linearizedMaterialLayerLine.AoiName = string.Empty;
					}
					else
					{
						previousAoi = linearizedMaterialLayerLine.AoiName;
					}
				}
			}
		}

		private class LinearizedMaterialLayerLine : MaterialLayer, IComparable<LinearizedMaterialLayerLine>
		{
			/// <summary>
			/// Orders by AOI name first and falls back to the MaterialLayer ordering for lines with
			/// the same AOI.
			/// </summary>
			public int CompareTo(LinearizedMaterialLayerLine line)
			{
				int comparison = Compare.SmartCompare(AoiName, line.AoiName);
				if (comparison != 0)
				{
					return comparison;
				}
				return base.CompareTo(line);
			}

			public string AoiName { get; set; }

			/// <summary>
			/// Sets only AoiName; every MaterialLayer field keeps its default, such as "--" for the
			/// text fields.
			/// </summary>
			public LinearizedMaterialLayerLine(string name)
			{
				AoiName = name;
			}

			public LinearizedMaterialLayerLine(Project project, QuantitiesDataSet.ExistingAreaQuantitiesRow row, LinearizedMaterialLayerLine previous)
				: base(project, row, previous)
			{
				AoiName = row.AOI;
			}

			public LinearizedMaterialLayerLine(MaterialLayer line)
				: base(line)
			{
				// Copies made from a plain MaterialLayer are labelled "Total" as their AOI name.
				AoiName = "Total";
			}
		}

		private partial class MaterialLayer : IComparable<MaterialLayer>
		{
			/// <summary>
			/// Compares AOI, improvement, layer name and category in turn, and only compares
			/// thickness when all four are equal.
			/// </summary>
			public int CompareTo(MaterialLayer line)
			{
				int comparison = Compare.SmartCompare(Aoi, line.Aoi);
				if (comparison != 0)
				{
					return comparison;
				}
				comparison = Compare.SmartCompare(TrueImprovement, line.TrueImprovement);
				if (comparison != 0)
				{
					return comparison;
				}
				comparison = Compare.SmartCompare(TrueMaterialLayerName, line.TrueMaterialLayerName);
				if (comparison != 0)
				{
					return comparison;
				}
				comparison = Compare.SmartCompare(TrueMaterialCategory, line.TrueMaterialCategory);
				if (comparison != 0)
				{
					return comparison;
				}
				// Thicknesses within 1E-07 count as equal, so 0.1 and 0.10000005 compare as 0
				// rather than by sign.
				if (Math.Abs(m_Thickness - line.m_Thickness) < 1E-07)
				{
					return 0;
				}
				if (m_Thickness < line.m_Thickness)
				{
					return -1;
				}
				return 1;
			}

			/// <summary>
			/// The numeric fields are public and feed CompareTo and the copy constructors directly;
			/// the matching text properties are kept separately.
			/// </summary>
			public double m_Area = 0.0;

			public double m_Thickness = 0.0;

			public double m_Volume = 0.0;

			/// <summary>
			/// The text fields default to "--" so an unset value still prints a placeholder.
			/// </summary>
			private string m_Aoi = "--";

			public string Aoi
			{
				get
				{
					return m_Aoi;
				}
				set
				{
					m_Aoi = value;
				}
			}

			private string m_MaterialName = "--";

			public string MaterialName
			{
				get
				{
					return m_MaterialName;
				}
				set
				{
					m_MaterialName = value;
				}
			}

			/// <summary>
			/// The True* fields default to empty and are the values CompareTo sorts on, separate
			/// from the display text properties.
			/// </summary>
			public string TrueMaterialLayerName = string.Empty;

			private string m_AreaText = "--";

			public string Area
			{
				get
				{
					return m_AreaText;
				}
				private set
				{
					m_AreaText = value;
				}
			}

			private string m_Category = "--";

			public string Category
			{
				get
				{
					return m_Category;
				}
				set
				{
					m_Category = value;
				}
			}

			public string TrueMaterialCategory = string.Empty;

			public string TrueImprovement = string.Empty;

			private string m_ThicknessText = "--";

			public string Thickness
			{
				get
				{
					return m_ThicknessText;
				}
				private set
				{
					m_ThicknessText = value;
				}
			}

			private string m_VolumeText = "--";

			public string Volume
			{
				get
				{
					return m_VolumeText;
				}
				private set
				{
					m_VolumeText = value;
				}
			}

			private string TrimOffEnds(string complexName)
			{
				if (!string.IsNullOrEmpty(complexName) && complexName.Length > 4 && complexName[complexName.Length - 1] == ')' && complexName[0] == '(')
				{
					return complexName.Substring(1, complexName.Length - 4);
				}
				return complexName;
			}

			public MaterialLayer()
			{
			}

			/// <summary>
			/// Copies both raw numbers and already formatted text from the summary, and does not
			/// call Complete.
			/// </summary>
			public MaterialLayer(AoiDemolitionSummary singleLayer)
			{
				m_Area = singleLayer.m_Area;
				Aoi = singleLayer.AoiName;
				MaterialName = singleLayer.MaterialLayerName;
				Area = singleLayer.Area;
				Category = singleLayer.MaterialCategory;
				Thickness = singleLayer.Thickness;
				TrueMaterialLayerName = singleLayer.TrueMaterialLayerName;
				TrueMaterialCategory = singleLayer.TrueMaterialCategory;
				TrueImprovement = singleLayer.TrueImprovementName;
				m_Thickness = singleLayer.m_Thickness;
				m_Volume = singleLayer.m_Volume;
				Volume = singleLayer.Volume;
			}

			/// <summary>
			/// Copies through Duplicate and then completes immediately, so every copy made this way
			/// is complete before it is stored or added to.
			/// </summary>
			public MaterialLayer(MaterialLayer origin)
			{
				Duplicate(origin);
				Complete();
			}
		}
	}
}
