/*
 * Writes a per-setting spreadsheet of inspection points (coordinates, design and inspection
 * heights, error, a rejection mark and tolerance ratio) into a temporary .xlsx file and then
 * copies it next to the requested report file. CreateExcelReport first calls InitReportMakers,
 * which lays out header fields and advances the shared field index and row counter passed by
 * reference. Those two values then seed the point rows. Progress runs from 0 to 34 over the
 * points, and a cancellation returns before anything is copied to the target folder.
 */
using DocumentFormat.OpenXml.Spreadsheet;
using MainSettings;
using GARTEBEX.Report;
using GARTEBEX.ViewModel.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.DiskIO;
using Brimeto.Sdk.Alignment;
using Brimeto.Sdk.Construction;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Surface;
using Brimeto.Sdk.Units;
using Brimeto.Vce.Data.SDE;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Providers;
using Brimeto.Vce.ReportEngine;
using static GARTEBEX.UI.Reports.FinishedSurfaceCalculator;
using GARTEBEXReports.VC.Interface;

namespace GARTEBEX.UI.Reports
{
    public partial class FinishedSurfaceReport : ReportBase
	{
		private void CreateExcelReport(List<OriginalDataOfCalculation> originalDatas, bool saveOODelimitedText, string strFileName)
		{
			// With saveOODelimitedText set, points without a setting name are dropped. If every
			// point lacks one, no file is written at all.
			if (saveOODelimitedText)
			{
				if (originalDatas.All((OriginalDataOfCalculation x) => string.IsNullOrEmpty(x.SettingName)))
				{
					return;
				}

				originalDatas.RemoveAll((OriginalDataOfCalculation x) => string.IsNullOrEmpty(x.SettingName));
			}

			// The workbook is built in a temporary file and only copied to the target path once it
			// has been saved and closed.
			string tempFileName = TemporalDirectory.GetTempFileName("Excel", ".xlsx");
			this.progressControl.Description = StrongTypedStringTable.FinishedSurfaceReport_CreatingOutpuFile + StrongTypedStringTable.FinishedPavementReport_OriginalDataSuffix;
			this.progressControl.SetProgress(0);
			using (ExcelReportWriter excelReportWriter = new ExcelReportWriter(tempFileName, true))
			{
				int start = 0;
				int rowIndex = 0;
				int rowNumber = 1;
				bool isFirstReport = true;
				excelReportWriter.MaxReportCount = 4;
				excelReportWriter.OneReportRowCount = 1;
				bool writeXFirst = true;

				// Only the listed display types change the order. Any other value keeps the
				// default of writing X before Y.
				switch (base.Project.Units.Coordinate.DisplayType)
				{
					case CoordinateOrder.WE:
					case CoordinateOrder.SawWorth:
						writeXFirst = false;
						break;
					case CoordinateOrder.NE:
					case CoordinateOrder.Canada:
					case CoordinateOrder.UK:
						writeXFirst = true;
						break;
					case CoordinateOrder.XY:
					case CoordinateOrder.SA:
					case CoordinateOrder.LD:
						writeXFirst = false;
						break;
					case CoordinateOrder.YX:
					case CoordinateOrder.IE:
					case CoordinateOrder.UK2:
						writeXFirst = true;
						break;
				}

				int count = 0;
				// The call adds the header layouts and returns with start past them and rowNumber
				// at the first data row id. Starting from 1, rowNumber comes back as 15.
				InitReportMakers(excelReportWriter, ref start, ref rowNumber);

				excelReportWriter.PrepareNewSheet(false, false);
				// Summing the group sizes gives the total number of points, which is the
				// denominator of the progress value below.
				FinishedReportCalculator.SetProgressCount(originalDatas.GroupBy((a) => a.SettingName).ToList().Sum((a) => a.Count()), out int max, out int updateCount, out int lastUpdateCount);

				List<IGrouping<string, OriginalDataOfCalculation>> odGroup = originalDatas.GroupBy((a) => a.SettingName).ToList();

				foreach (IGrouping<string, OriginalDataOfCalculation> eachSetting in odGroup)
				{
					int id = rowNumber;
					Row? rowToApplyStyle = null;
					// The setting is the first entry in _standardSettings whose name ends the
					// group key.
					StandardSetting? theSetting = _standardSettings.Find((c) => eachSetting.Key.EndsWith(c.Name));
					// The first group reuses the sheet prepared above. Each later group moves to a
					// new report and sheet and raises MaxReportCount to match.
					if (!isFirstReport)
					{
						excelReportWriter.NextReport();
						excelReportWriter.PrepareNewSheet(true, false);
						excelReportWriter.MaxReportCount++;
					}
					else
					{
						isFirstReport = false;
					}
					int outOfToleranceCount = eachSetting.Count((OriginalDataOfCalculation x) => !x.Passed);
					OriginalDataOfCalculation firstOd = eachSetting.FirstOrDefault();
					string key = firstOd?.SettingName;

					// This value stays in place only when neither the stored value nor the
					// thinning-out size applies.
					double designArea = 9999d;

					if (this._valueTable.Keys.Contains(key) && (!this.m_CheckPointExist || MeasuredInspectionValueType.Contains(this.InspectionValueType)))
					{
						designArea = this._valueTable[key];
					}
					else if (!double.IsNaN(this.ThinningOutSize))
					{
						// For example, a thinning-out size of 0.5 and 40 points give 0.25 × 40 =
						// 10.
						designArea = this.ThinningOutSize * this.ThinningOutSize * eachSetting.Count();
					}
					int allowError = theSetting.ComputeRejectableCount(eachSetting.Count());
					// The sheet is marked as having errors only when the rejected points outnumber
					// the count the setting allows for this many points.
					string sheetStatus = outOfToleranceCount > allowError? StrongTypedStringTable.FinishedSurfaceReport_HasErrorText : StrongTypedStringTable.FinishedSurfaceReport_NoErrorText;
					outputOriginalData(excelReportWriter, theSetting, eachSetting, sheetStatus, designArea, writeXFirst);
					excelReportWriter.SheetName = eachSetting.Key;
					// Ids restart at the header's row number for each setting, while start keeps
					// growing across all settings so that every point gets new field indexes.
					foreach (OriginalDataOfCalculation od in eachSetting)
					{
						excelReportWriter.OneReportRowCount++;
						// The seven layouts added next take consecutive indexes from rowIndex. The
						// seven values written after them fill those same indexes in the same
						// order, so the two blocks must stay equal in length and order.
						rowIndex = start;
						excelReportWriter.AddReportFieldLayout(start++, new ExcelReportWriter.FieldData("" + id, false));
						excelReportWriter.AddReportFieldLayout(start++, new ExcelReportWriter.FieldData("" + id, false));
						excelReportWriter.AddReportFieldLayout(start++, new ExcelReportWriter.FieldData("" + id, false));
						excelReportWriter.AddReportFieldLayout(start++, new ExcelReportWriter.FieldData("" + id, false));
						excelReportWriter.AddReportFieldLayout(start++, new ExcelReportWriter.FieldData("" + id, false));
						excelReportWriter.AddReportFieldLayout(start++, new ExcelReportWriter.FieldData("" + id, false));
						excelReportWriter.AddReportFieldLayout(start++, new ExcelReportWriter.FieldData("" + id, false));

						if (writeXFirst)
						{
							excelReportWriter.SetReportValueWithNewCell(rowIndex++, Math.Round(od.X, 3, MidpointRounding.AwayFromZero), ref rowToApplyStyle);
							excelReportWriter.SetReportValueWithNewCell(rowIndex++, Math.Round(od.Y, 3, MidpointRounding.AwayFromZero), ref rowToApplyStyle);
						}
						else
						{
							excelReportWriter.SetReportValueWithNewCell(rowIndex++, Math.Round(od.Y, 3, MidpointRounding.AwayFromZero), ref rowToApplyStyle);
							excelReportWriter.SetReportValueWithNewCell(rowIndex++, Math.Round(od.X, 3, MidpointRounding.AwayFromZero), ref rowToApplyStyle);
						}
						excelReportWriter.SetReportValueWithNewCell(rowIndex++, Math.Round(od.DesignHeight, 3, MidpointRounding.AwayFromZero), ref rowToApplyStyle);
						excelReportWriter.SetReportValueWithNewCell(rowIndex++, Math.Round(od.InspectionHeight, 3, MidpointRounding.AwayFromZero), ref rowToApplyStyle);
						excelReportWriter.SetReportValueWithNewCell(rowIndex++, Math.Round(od.Error, 3, MidpointRounding.AwayFromZero), ref rowToApplyStyle);
						excelReportWriter.SetReportValueWithNewCell(rowIndex++, od.Passed ? string.Empty : StrongTypedStringTable.FinishedReport_OriginalData_RejectedSymbol, ref rowToApplyStyle, CellValues.SharedString);
						// The ratio is written as a percentage with one decimal, so 0.4567 becomes
						// 45.67 and is shown as 45.7.
						excelReportWriter.SetReportValueWithNewCell(rowIndex++, Math.Round(100.0 * od.ToleranceRatio, 1, MidpointRounding.AwayFromZero), ref rowToApplyStyle);

						id++;
						count++;
						// Progress and cancellation are checked only every updateCount points, not
						// after each one.
						if (count >= lastUpdateCount)
						{
							lastUpdateCount += updateCount;

							if (this.progressControl.Cancelled)
							{
								// Returning here leaves the using block, so the writer is disposed
								// and no file reaches the target path.
								return;
							}

							// Integer arithmetic maps the points onto 0–34. With 50 of 200 points
							// done, 1700 / 200 gives 8.
							int num = 34 * count / max;

							this.progressControl.SetProgress(num);
						}

					}
				}
				this.progressControl.SetProgress(34);
				excelReportWriter.RemoveFirstSheet();
				excelReportWriter.NonProtectSave();
				excelReportWriter.Close();
			}
			// The target is the requested file's folder and base name plus the original-data
			// suffix, with the extension forced to .xlsx.
			string directoryName = Path.GetDirectoryName(strFileName);
			string fileName = Path.GetFileNameWithoutExtension(strFileName) + StrongTypedStringTable.FinishedReport_OriginalData_FileSuffix + ".xlsx";
			string targetPath = Path.Combine(directoryName, fileName);
			int suffixNumber = 1;
			try
			{
				File.Copy(tempFileName, targetPath, overwrite: true);
			}
			catch
			{
				// If the first copy fails, a number is appended, counting up from 1, until the
				// path no longer exists. When the original path did not exist, the loop is skipped
				// and the same path is tried again. A second failure propagates to the caller.
				while (File.Exists(targetPath))
				{
					fileName = Path.GetFileNameWithoutExtension(strFileName) + StrongTypedStringTable.FinishedReport_OriginalData_FileSuffix + suffixNumber + ".xlsx";
					targetPath = Path.Combine(directoryName, fileName);
					suffixNumber++;
				}
				File.Copy(tempFileName, targetPath, overwrite: true);
			}
		}

		/// <summary>
		/// Adds 27 single-field layouts at consecutive indexes from start. Each label joins a text
		/// with the current rowNumber, and the increments skip the numbers 2 and 13. Callers rely
		/// on start and rowNumber being advanced through the ref parameters.
		/// </summary>
		private void InitReportMakers(ExcelReportWriter excelReportWriter, ref int start, ref int rowNumber)
		{
			excelReportWriter.AddSingleFieldLayout(start++, new ExcelReportWriter.FieldData("序号" + rowNumber++));
			// This extra increment moves the counter from 2 to 3 before the next label, so no
			// label carries 2.
			rowNumber++;
			excelReportWriter.AddSingleFieldLayout(start++, new ExcelReportWriter.FieldData("序号" + rowNumber));

			for (int i = 0; i < 2; i++)
			{
				excelReportWriter.AddSingleFieldLayout(start++, new ExcelReportWriter.FieldData("X" + rowNumber++));
				excelReportWriter.AddSingleFieldLayout(start++, new ExcelReportWriter.FieldData("序号" + rowNumber));
			}

			excelReportWriter.AddSingleFieldLayout(start++, new ExcelReportWriter.FieldData("X" + rowNumber++));
			excelReportWriter.AddSingleFieldLayout(start++, new ExcelReportWriter.FieldData("序号" + rowNumber++));

			for (int i = 0; i < 6; i++)
			{
				excelReportWriter.AddSingleFieldLayout(start++, new ExcelReportWriter.FieldData("序号" + rowNumber));
				excelReportWriter.AddSingleFieldLayout(start++, new ExcelReportWriter.FieldData("X" + rowNumber++));
			}

			// This increment skips 13, so the remaining labels use 14, and the final
			// post-increment leaves rowNumber at 15.
			rowNumber++;
			excelReportWriter.AddSingleFieldLayout(start++, new ExcelReportWriter.FieldData("序号" + rowNumber));

			excelReportWriter.AddSingleFieldLayout(start++, new ExcelReportWriter.FieldData("X" + rowNumber));
			excelReportWriter.AddSingleFieldLayout(start++, new ExcelReportWriter.FieldData("" + rowNumber));
			excelReportWriter.AddSingleFieldLayout(start++, new ExcelReportWriter.FieldData("" + rowNumber));
			excelReportWriter.AddSingleFieldLayout(start++, new ExcelReportWriter.FieldData("" + rowNumber));
			excelReportWriter.AddSingleFieldLayout(start++, new ExcelReportWriter.FieldData("" + rowNumber));
			excelReportWriter.AddSingleFieldLayout(start++, new ExcelReportWriter.FieldData("" + rowNumber++));
		}
	}
}
