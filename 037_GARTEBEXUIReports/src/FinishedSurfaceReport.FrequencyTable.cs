/*
 * Builds a per-setting frequency workbook from finished-surface calculation rows. It copies a
 * spreadsheet template found beside the active layout file to a temporary file and declares
 * eighteen single-value fields. Each distinct setting name then gets one sheet holding four text
 * cells, ten tolerance-ratio counts and four tolerance-limit cells, plus chart colours. The
 * workbook is saved and copied next to the report path, with a numbered file name as the fallback
 * when that copy fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Brimeto.DiskIO;
using Brimeto.Sdk.Geometry.Curve;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Utilities;
using GARTEBEX.UI;
using GARTEBEX.UI.Reports;
using GARTEBEX.Data.Converter;
using GARTEBEX.ViewModel;
using GARTEBEX.ViewModel.Helpers;
using GARTEBEX.ViewModel.Features;
using GARTEBEX.ViewModel.Features.Hosting;
using GARTEBEX.ViewModel.Surfaces;
using GARTEBEX.ViewModel.Settings;
using GARTEBEX.ViewModel.PropertyTemplate;
using GARTEBEX.ViewModel.PropertyTemplate.Grids;
using GARTEBEX.ViewModel.PropertyTemplate.Grids.Columns;
using Brimeto.Sdk;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.Units;

namespace GARTEBEX.UI.Reports
{
	public partial class FinishedSurfaceReport : ReportBase
	{
		private void WriteFrequencyTable(List<FinishedSurfaceCalculator.OriginalDataOfCalculation> data, bool removeUnnamedSettings, string reportPath)
		{
			// If every row is unnamed, the method returns before producing any workbook. Otherwise
			// the unnamed rows are removed in place, so the caller's list is changed too.
			if (removeUnnamedSettings)
			{
				if (data.All(x => string.IsNullOrEmpty(x.SettingName)))
				{
					return;
				}
				data.RemoveAll(x => string.IsNullOrEmpty(x.SettingName));
			}

			// The template must be in the same directory as the active layout file; if it is
			// missing, the method returns silently.
			string templatePath = Path.Combine(Path.GetDirectoryName(ReportDefinition.ActiveLayoutFile), global::d.l("", 57869));
			if (!File.Exists(templatePath))
			{
				return;
			}

			string tempPath = TemporalDirectory.GetTempFileName(global::d.l("", 58061), global::d.l("", 62010));
			// All writing goes to this copy, so the template file itself stays unchanged.
			File.Copy(templatePath, tempPath, true);

			using (ExcelReportWriter writer = new ExcelReportWriter(tempPath))
			{
				// Field indexes 0–17 match the cell indexes written for each group below: four
				// text cells, ten counts and four tolerance cells.
				int column = 0;
				writer.AddSingleFieldLayout(column++, new ExcelReportWriter.FieldData(global::d.l("", 63329)));
				writer.AddSingleFieldLayout(column++, new ExcelReportWriter.FieldData(global::d.l("", 58531)));
				writer.AddSingleFieldLayout(column++, new ExcelReportWriter.FieldData(global::d.l("", 60197)));
				writer.AddSingleFieldLayout(column++, new ExcelReportWriter.FieldData(global::d.l("", 61139)));
				writer.AddSingleFieldLayout(column++, new ExcelReportWriter.FieldData(global::d.l("", 63514)));
				writer.AddSingleFieldLayout(column++, new ExcelReportWriter.FieldData(global::d.l("", 62352)));
				writer.AddSingleFieldLayout(column++, new ExcelReportWriter.FieldData(global::d.l("", 63032)));
				writer.AddSingleFieldLayout(column++, new ExcelReportWriter.FieldData(global::d.l("", 60981)));
				writer.AddSingleFieldLayout(column++, new ExcelReportWriter.FieldData(global::d.l("", 57550)));
				writer.AddSingleFieldLayout(column++, new ExcelReportWriter.FieldData(global::d.l("", 58502)));
				writer.AddSingleFieldLayout(column++, new ExcelReportWriter.FieldData(global::d.l("", 61507)));
				writer.AddSingleFieldLayout(column++, new ExcelReportWriter.FieldData(global::d.l("", 61426)));
				writer.AddSingleFieldLayout(column++, new ExcelReportWriter.FieldData(global::d.l("", 58838)));
				writer.AddSingleFieldLayout(column++, new ExcelReportWriter.FieldData(global::d.l("", 62877)));
				writer.AddSingleFieldLayout(column++, new ExcelReportWriter.FieldData(global::d.l("", 61715)));
				writer.AddSingleFieldLayout(column++, new ExcelReportWriter.FieldData(global::d.l("", 59655)));
				writer.AddSingleFieldLayout(column++, new ExcelReportWriter.FieldData(global::d.l("", 62294)));
				writer.AddSingleFieldLayout(column++, new ExcelReportWriter.FieldData(global::d.l("", 57819)));
				// The first group reuses this prepared sheet, and each later group prepares its
				// own, which is what the firstSheet flag controls.
				writer.PrepareNewSheet(false, false);

				bool firstSheet = true;
				foreach (IGrouping<string, FinishedSurfaceCalculator.OriginalDataOfCalculation> group in data.GroupBy(x => x.SettingName).ToList())
				{
					if (!firstSheet)
					{
						writer.PrepareNewSheet(false, false);
					}
					else
					{
						firstSheet = false;
					}

					int[] counts = new int[10];
					// Slot 0 counts rows whose ToleranceRatio is above a.d(17). Slots 1–9 use the
					// bin predicates in order, one slot for each of the ten heatmap colours
					// applied below.
					counts[0] = group.Count(x => global::a.d(17) < x.ToleranceRatio);
					counts[1] = group.Count(InFrequencyBin1);
					counts[2] = group.Count(InFrequencyBin2);
					counts[3] = group.Count(InFrequencyBin3);
					counts[4] = group.Count(InFrequencyBin4);
					counts[5] = group.Count(InFrequencyBin5);
					counts[6] = group.Count(InFrequencyBin6);
					counts[7] = group.Count(InFrequencyBin7);
					counts[8] = group.Count(InFrequencyBin8);
					counts[9] = group.Count(InFrequencyBin9);

					// The setting is matched by its title against the group's setting name.
					StandardSetting setting = _standardSettings.Find(x => x.Title == group.Key);

					int cell = 0;
					writer.SetSingleValue(cell++, EarthworkText);
					writer.SetSingleValue(cell++, TypeText);
					writer.SetSingleValue(cell++, RangeText);
					writer.SetSingleValue(cell++, setting.Title);
					for (int i = 0; i < counts.Length; i++)
					{
						writer.SetSingleValue(cell++, (double)counts[i], -1);
					}

					// Each limit fills two cells. A NaN limit skips both by advancing cell by two,
					// which keeps the indexes aligned with the declared fields.
					if (!double.IsNaN(((SettingBase)setting).MinimumTolerance))
					{
						writer.SetSingleValue(cell++, global::a.d(21), -1);
						writer.SetSingleValue(cell++, global::a.d(21), -1);
					}
					else
					{
						cell += 2;
					}

					if (!double.IsNaN(((SettingBase)setting).MaximumTolerance))
					{
						writer.SetSingleValue(cell++, global::a.d(22), -1);
						writer.SetSingleValue(cell++, global::a.d(22), -1);
					}
					else
					{
						cell += 2;
					}

					writer.RemoveAllCellValuesHaveFormula();

					// Chart colours are applied only when exactly ten are configured, one per
					// count slot.
					if (HeatmapColorsetting.Colors.Count == 10)
					{
						// The configured colours are reversed, so the last entry lands on slot 0.
						// A missing limit repeats the neighbouring colour on that side, for
						// example colors[0] takes colors[1] when there is no minimum.
						Color[] colors = HeatmapColorsetting.Colors.AsEnumerable().Reverse().ToArray();
						if (double.IsNaN(((SettingBase)setting).MinimumTolerance))
						{
							colors[0] = colors[1];
						}
						if (double.IsNaN(((SettingBase)setting).MaximumTolerance))
						{
							colors[colors.Count() - 1] = colors[colors.Count() - 2];
						}
						writer.SetChartColors(colors);
					}

					writer.SheetName = group.Key;
					// The sheet is named after the group key, and the same key replaces the
					// placeholder text.
					writer.PostProcessReplaceSheetName(global::d.l("", 58599), group.Key);
				}

				writer.RemoveFirstSheet();
				writer.NonProtectSave();
				writer.Close();
			}

			string directory = Path.GetDirectoryName(reportPath);
			// The output name is the report's base name plus the frequency-table suffix and the
			// same extension used for the temporary file.
			string fileName = string.Concat(Path.GetFileNameWithoutExtension(reportPath), StrongTypedStringTable.FinishedReport_FrequencyTable_FileSuffix, global::d.l("", 62010));
			string outputPath = Path.Combine(directory, fileName);
			int number = 1;
			try
			{
				File.Copy(tempPath, outputPath, true);
			}
			catch
			{
				// The loop starts at the unnumbered name, so when that file exists the names tried
				// are suffix1, suffix2 and so on until a free one is found. If the unnumbered file
				// does not exist, the copy is retried at the same path.
				while (File.Exists(outputPath))
				{
					fileName = string.Concat(Path.GetFileNameWithoutExtension(reportPath), StrongTypedStringTable.FinishedReport_FrequencyTable_FileSuffix, number.ToString(), global::d.l("", 62010));
					outputPath = Path.Combine(directory, fileName);
					number++;
				}
				File.Copy(tempPath, outputPath, true);
			}
		}
	}
}
