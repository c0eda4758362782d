/*
 * Builds the text of a finished pavement report as flat runs of single-value slots, each addressed
 * by an offset. CreateLayout binds consecutive slot offsets to field keys, and WriteOriginalData
 * fills the same offsets, in the same order, with labels, tolerance settings, the computed area
 * and rejectable count, and the headings of the original-data table. Both methods add four slots
 * when calculation_method is Altitude and one more when under_inspection_entity_serial_number is
 * nonzero, so they must keep the same branches to stay aligned. WriteSpecificationAndNote fills a
 * separate 18-slot summary whose result slot, offset 10, is left empty for WriteJudgeMessage.
 */
using System;
using System.Linq;
using Brimeto.Sdk.Units;
using Brimeto.Vce.Hoops;
using Brimeto.Vce.ReportEngine;
using GARTEBEX.Data.Converter.Report;
using Brimeto.Sdk.Properties;
using Brimeto.Vce.UI.Wrapper;
using Brimeto.Vce.UI.Controls;
using GARTEBEX.UI.Reports.Visitor;
namespace GARTEBEX.UI.Reports
{
	public partial class FinishedPavementReport : ReportBase
	{
		/// <summary>
		/// Registers one layout entry per slot. Row advances on every entry, but column advances
		/// only at chosen points, so the field key is the decimal text of the column counter at
		/// that moment. Row and column are passed by ref, so the caller continues from where this
		/// method stops.
		/// </summary>
		private void CreateLayout(ExcelReportWriter writer, ref int row, ref int column)
		{
			writer.AddSingleFieldLayout(row++, new ExcelReportWriter.FieldData(string.Empty + column++));
			// Skips one key, so starting from column 0 the title gets key 0 and the next slot gets
			// key 2.
			column++;
			writer.AddSingleFieldLayout(row++, new ExcelReportWriter.FieldData(string.Empty + column));
			// Together with the entries around it, this loop pairs slots 1–2, 3–4 and 5–6 on keys
			// 2, 3 and 4 (starting from column 0). These match the construction, type and result
			// label/value pairs written by WriteOriginalData.
			for (int i = 0; i < 2; i++)
			{
				writer.AddSingleFieldLayout(row++, new ExcelReportWriter.FieldData(string.Empty + column++));
				writer.AddSingleFieldLayout(row++, new ExcelReportWriter.FieldData(string.Empty + column));
			}
			writer.AddSingleFieldLayout(row++, new ExcelReportWriter.FieldData(string.Empty + column++));
			// Slot 7, the standard heading, gets a key of its own.
			writer.AddSingleFieldLayout(row++, new ExcelReportWriter.FieldData(string.Empty + column++));
			// Six label/value pairs, from average elevation through calculation method, each share
			// one key. The increment is on the second entry, so both entries see the same column.
			for (int i = 0; i < 6; i++)
			{
				writer.AddSingleFieldLayout(row++, new ExcelReportWriter.FieldData(string.Empty + column));
				writer.AddSingleFieldLayout(row++, new ExcelReportWriter.FieldData(string.Empty + column++));
			}
			// Must test the same condition as WriteOriginalData, which writes the average lower
			// difference and height offset pairs only for Altitude; otherwise every later slot
			// shifts by four.
			if (calculation_method == CalculationMethodType.Altitude)
			{
				writer.AddSingleFieldLayout(row++, new ExcelReportWriter.FieldData(string.Empty + column));
				writer.AddSingleFieldLayout(row++, new ExcelReportWriter.FieldData(string.Empty + column++));
				writer.AddSingleFieldLayout(row++, new ExcelReportWriter.FieldData(string.Empty + column));
				writer.AddSingleFieldLayout(row++, new ExcelReportWriter.FieldData(string.Empty + column++));
			}
			// The inspection value label and its value share one key.
			writer.AddSingleFieldLayout(row++, new ExcelReportWriter.FieldData(string.Empty + column));
			writer.AddSingleFieldLayout(row++, new ExcelReportWriter.FieldData(string.Empty + column++));
			// Skips one key before the table headings.
			column++;
			// Eight table headings share a single key: the two position headings, design height,
			// height under design surface, inspection height, difference, rejected and tolerance
			// ratio.
			writer.AddSingleFieldLayout(row++, new ExcelReportWriter.FieldData(string.Empty + column));
			writer.AddSingleFieldLayout(row++, new ExcelReportWriter.FieldData(string.Empty + column));
			writer.AddSingleFieldLayout(row++, new ExcelReportWriter.FieldData(string.Empty + column));
			writer.AddSingleFieldLayout(row++, new ExcelReportWriter.FieldData(string.Empty + column));
			writer.AddSingleFieldLayout(row++, new ExcelReportWriter.FieldData(string.Empty + column));
			writer.AddSingleFieldLayout(row++, new ExcelReportWriter.FieldData(string.Empty + column));
			writer.AddSingleFieldLayout(row++, new ExcelReportWriter.FieldData(string.Empty + column));
			writer.AddSingleFieldLayout(row++, new ExcelReportWriter.FieldData(string.Empty + column));
			// The optional heading comes last here but sits before the difference heading in
			// WriteOriginalData. Because all heading slots share one key, only the count has to
			// match.
			if (under_inspection_entity_serial_number != 0)
			{
				writer.AddSingleFieldLayout(row++, new ExcelReportWriter.FieldData(string.Empty + column));
			}
			// Leaves column one past the last key used.
			column++;
		}

		/// <summary>
		/// Writes the slots laid out by CreateLayout, with rowOffset starting at 0 and advancing
		/// once per value. The grouping supplies only its element count and, for Altitude, its
		/// first element; its key is not read. The label argument fills the result slot.
		/// </summary>
		private void WriteOriginalData(ExcelReportWriter writer, IGrouping<int, FinishedPavementCalculator.OriginalDataOfCalculation> grouping, string label, bool isVerticalPosition)
		{
			int rowOffset = 0;
			writer.SetSingleValue(rowOffset++, StrongTypedStringTable.FinishedPavementReport_Title);
			writer.SetSingleValue(rowOffset++, StrongTypedStringTable.FinishedPavementReport_ConstructionType);
			writer.SetSingleValue(rowOffset++, tolerance_setting.ConstructionName);
			writer.SetSingleValue(rowOffset++, StrongTypedStringTable.FinishedSurfaceReport_TypeLabel);
			writer.SetSingleValue(rowOffset++, tolerance_setting.ClassificationName);
			writer.SetSingleValue(rowOffset++, StrongTypedStringTable.FinishedSurfaceReport_ResultLabel);
			writer.SetSingleValue(rowOffset++, label);
			writer.SetSingleValue(rowOffset++, StrongTypedStringTable.FinishedSurfaceReport_StandardLabel);
			writer.SetSingleValue(rowOffset++, StrongTypedStringTable.FinishedSurfaceReport_AverageElevationLabel);
			// Chooses how the average tolerance is shown. Equal magnitudes, such as +10 and −10,
			// give one symmetric string built from the max value. Two unequal bounds are
			// concatenated, max first. A single bound is shown alone, and with both NaN the slot
			// is an empty string.
			string value = "";
			if (!double.IsNaN(tolerance_setting.MaxAverageTolerance) && !double.IsNaN(tolerance_setting.MinAverageTolerance) && Math.Abs(tolerance_setting.MaxAverageTolerance) == Math.Abs(tolerance_setting.MinAverageTolerance))
			{
				value = FinishedSurfaceReport.ToStandardEleavtionToleranceString(tolerance_setting.MaxAverageTolerance);
			}
			else if (!double.IsNaN(tolerance_setting.MaxAverageTolerance) && !double.IsNaN(tolerance_setting.MinAverageTolerance))
			{
				value = FinishedSurfaceReport.ToElevationString(tolerance_setting.MaxAverageTolerance) + FinishedSurfaceReport.ToElevationString(tolerance_setting.MinAverageTolerance);
			}
			else if (!double.IsNaN(tolerance_setting.MaxAverageTolerance))
			{
				value = FinishedSurfaceReport.ToElevationString(tolerance_setting.MaxAverageTolerance);
			}
			else if (!double.IsNaN(tolerance_setting.MinAverageTolerance))
			{
				value = FinishedSurfaceReport.ToElevationString(tolerance_setting.MinAverageTolerance);
			}
			writer.SetSingleValue(rowOffset++, value);
			writer.SetSingleValue(rowOffset++, StrongTypedStringTable.FinishedSurfaceReport_MaximumElevationLabel);
			writer.SetSingleValue(rowOffset++, FinishedSurfaceReport.ToElevationString(tolerance_setting.MaximumTolerance));
			writer.SetSingleValue(rowOffset++, StrongTypedStringTable.FinishedSurfaceReport_MinimumElevationLabel);
			writer.SetSingleValue(rowOffset++, FinishedSurfaceReport.ToElevationString(tolerance_setting.MinimumTolerance));
			writer.SetSingleValue(rowOffset++, StrongTypedStringTable.FinishedSurfaceReport_AreaLabel);
			// Area is the grid cell area times the number of entries; for example, gridsize 0.5
			// with 400 entries gives 0.25 × 400 = 100.
			double area = gridsize * gridsize * grouping.Count();
			writer.SetSingleValue(rowOffset++, FinishedSurfaceReport.ToAreaString(area));
			writer.SetSingleValue(rowOffset++, StrongTypedStringTable.FinishedSurfaceReport_RejectedDataCountLabel);
			// The maximum ratio is shown as a percentage (0.05 gives 5.0) together with the
			// rejectable count computed from the entry count.
			writer.SetSingleValue(rowOffset++, FinishedSurfaceReport.ToStandardRejectableDataPercentString(100.0 * tolerance_setting.MaxRejectableDataRatio, tolerance_setting.ComputeRejectableCount(grouping.Count())));
			writer.SetSingleValue(rowOffset++, StrongTypedStringTable.FinishedReport_OriginalData_CalculationMethod);
			writer.SetSingleValue(rowOffset++, GetCalculationMethodLabel(calculation_method));
			if (calculation_method == CalculationMethodType.Altitude)
			{
				writer.SetSingleValue(rowOffset++, StrongTypedStringTable.FinishedReport_OriginalData_AverageLowerDifference);
				// Only the first entry's UnderAverageError is shown. Groups produced by GroupBy
				// are never empty, but First would throw on an empty sequence.
				FinishedPavementCalculator.OriginalDataOfCalculation originalDataOfCalculation = grouping.First();
				// Both elevation values in this branch are multiplied by 1000 before formatting.
				writer.SetSingleValue(rowOffset++, FinishedSurfaceReport.ToElevationString(originalDataOfCalculation.UnderAverageError * 1000.0));
				writer.SetSingleValue(rowOffset++, StrongTypedStringTable.FinishedReport_OriginalData_HeightOffset);
				writer.SetSingleValue(rowOffset++, FinishedSurfaceReport.ToElevationString(height_offset * 1000.0));
			}
			writer.SetSingleValue(rowOffset++, StrongTypedStringTable.FinishedReport_OriginalData_InspectionValue);
			writer.SetSingleValue(rowOffset++, GetInspectionValueString(inspection_value));
			// isVerticalPosition only swaps the order of the two position headings; the remaining
			// headings are fixed.
			if (isVerticalPosition)
			{
				writer.SetSingleValue(rowOffset++, StrongTypedStringTable.FinishedReport_OriginalData_HorizontalPosition);
				writer.SetSingleValue(rowOffset++, StrongTypedStringTable.FinishedReport_OriginalData_VerticalPosition);
			}
			else
			{
				writer.SetSingleValue(rowOffset++, StrongTypedStringTable.FinishedReport_OriginalData_VerticalPosition);
				writer.SetSingleValue(rowOffset++, StrongTypedStringTable.FinishedReport_OriginalData_HorizontalPosition);
			}
			writer.SetSingleValue(rowOffset++, StrongTypedStringTable.FinishedReport_OriginalData_DesignHeight);
			writer.SetSingleValue(rowOffset++, StrongTypedStringTable.FinishedReport_OriginalData_HeightUnderDesignSurface);
			writer.SetSingleValue(rowOffset++, StrongTypedStringTable.FinishedReport_OriginalData_InspectionHeight);
			if (under_inspection_entity_serial_number != 0)
			{
				writer.SetSingleValue(rowOffset++, StrongTypedStringTable.FinishedReport_OriginalData_HeightUnderInspectionData);
			}
			writer.SetSingleValue(rowOffset++, StrongTypedStringTable.FinishedReport_OriginalData_Difference);
			writer.SetSingleValue(rowOffset++, StrongTypedStringTable.FinishedReport_OriginalData_Rejected);
			writer.SetSingleValue(rowOffset++, StrongTypedStringTable.FinishedReport_OriginalData_ToleranceRatio);
		}

		/// <summary>
		/// Any method other than Altitude is labelled as thickness.
		/// </summary>
		private static string GetCalculationMethodLabel(CalculationMethodType calculationMethod)
		{
			return (calculationMethod == CalculationMethodType.Altitude) ? StrongTypedStringTable.FinishedPavementReport_CalculationMethodAltitude : StrongTypedStringTable.FinishedPavementReport_CalculationMethodThickness;
		}

		/// <summary>
		/// ModeError and GridAverage each get their own text, and every other value falls back to
		/// the average error text.
		/// </summary>
		private string GetInspectionValueString(InspectionValue inspectionValue)
		{
			if (inspectionValue == InspectionValue.ModeError)
			{
				return StrongTypedStringTable.FinishedReport_OriginalData_InspectionValue_ModeError;
			}
			return (inspectionValue == InspectionValue.GridAverage) ? StrongTypedStringTable.FinishedReport_OriginalData_InspectionValue_GridAverage : StrongTypedStringTable.FinishedReport_OriginalData_InspectionValue_AverageError;
		}

		/// <summary>
		/// Fills an 18-slot summary at fixed offsets rather than with a running counter, so
		/// inserting a slot means renumbering every later one. Offsets 10 and 17 are written as
		/// empty strings, and offset 10 is the result slot that WriteJudgeMessage fills.
		/// </summary>
		private void WriteSpecificationAndNote(ExcelReportWriter writer)
		{
			writer.SetSingleValue(0, StrongTypedStringTable.FinishedPavementReport_Specification);
			writer.SetSingleValue(1, StrongTypedStringTable.FinishedPavementReport_Title);
			writer.SetSingleValue(2, StrongTypedStringTable.FinishedPavementReport_SpecificationVersion);
			writer.SetSingleValue(3, StrongTypedStringTable.FinishedPavementReport_ConstructionType);
			writer.SetSingleValue(4, tolerance_setting.ConstructionName);
			writer.SetSingleValue(5, StrongTypedStringTable.FinishedSurfaceReport_TypeLabel);
			writer.SetSingleValue(6, tolerance_setting.ClassificationName);
			writer.SetSingleValue(7, StrongTypedStringTable.FinishedSurfaceReport_StationRangeLabel);
			writer.SetSingleValue(8, range_text);
			writer.SetSingleValue(9, StrongTypedStringTable.FinishedSurfaceReport_ResultLabel);
			writer.SetSingleValue(10, "");
			writer.SetSingleValue(11, StrongTypedStringTable.FinishedSurfaceReport_MeasurementItemLabel);
			writer.SetSingleValue(12, StrongTypedStringTable.FinishedSurfaceReport_StandardLabel);
			writer.SetSingleValue(13, StrongTypedStringTable.FinishedSurfaceReport_JudgeLabel);
			writer.SetSingleValue(14, StrongTypedStringTable.FinishedSurfaceReport_PointLabel);
			writer.SetSingleValue(15, StrongTypedStringTable.FinishedSurfaceReport_ImageLabel);
			writer.SetSingleValue(16, StrongTypedStringTable.FinishedSurfaceReport_NoteLabel);
			writer.SetSingleValue(17, "");
		}

		/// <summary>
		/// Writes into offset 10, the result slot that WriteSpecificationAndNote leaves empty. When
		/// hasAnyError is true it writes the error text; otherwise it writes the no-error text.
		/// </summary>
		private void WriteJudgeMessage(ExcelReportWriter writer, bool hasAnyError)
		{
			writer.SetSingleValue(10, hasAnyError ? StrongTypedStringTable.FinishedSurfaceReport_HasErrorText : StrongTypedStringTable.FinishedSurfaceReport_NoErrorText);
		}
	}
}
