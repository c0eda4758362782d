/*
 * Builds finished-pavement reports. CreateReport and CreatePreview both run a
 * FinishedPavementCalculator over the project to build grid data and gather status messages.
 * CreateReport then writes an Excel workbook from a temporary copy of the active layout file,
 * while CreatePreview assembles PreviewData with per-sheet or overall summaries. Both store the
 * progress bar and reset error_message first, and both return early on cancellation or a grid
 * error, leaving that error in error_message. The tolerance, boundary and station-range setters
 * fill fields that the calculator reads through this report. A nested properties class shows the
 * report options in a property grid and pushes each edited value back to the report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.Controls;

namespace GARTEBEX.UI.Reports
{
	public partial class FinishedPavementReport : ReportBase
	{
		/// <summary>
		/// Writes a small location-view vector drawing to filePath as an enhanced metafile. The
		/// bitmap's device context serves only as the reference DC for creating the metafile. A
		/// Graphics on the metafile then receives line segments transformed by a matrix built
		/// around a fixed center and rotated by the view direction. The metafile is closed when its
		/// using block ends, so the file is complete only after the method returns.
		/// </summary>
		private bool SetFinishedPavementPlanReportLocationView(string filePath)
		{
			using (Bitmap bitmap = new Bitmap(global::a.akv(34), global::a.akv(34)))
			{
				using (Graphics graphics = Graphics.FromImage(bitmap))
				{
					IntPtr hdc = graphics.GetHdc();
					using (Metafile metafile = new Metafile(filePath, hdc, (EmfType)global::a.akv(bb)))
					{
						// The reference DC is released before any drawing is done; the Metafile
						// only needs it during construction.
						graphics.ReleaseHdc(hdc);
						FinishedPavementReport.LocationViewDrawing drawing = new FinishedPavementReport.LocationViewDrawing();
						drawing.g = Graphics.FromImage(metafile);
						try
						{
							Point3D center = new Point3D(global::a.d(28), global::a.d(28), global::a.d(4));
							// The rotation subtracts view_direction.Angle from a constant, so the
							// drawn symbol turns with the current view direction.
							drawing.mtrx = Matrix4D.BuildTransformMatrix(center, center, global::a.d(25) - this.view_direction.Angle, global::a.d(17), global::a.d(29), global::a.d(17));
							drawing.DrawLine(global::a.d(30), global::a.d(30), global::a.d(31), global::a.d(30));
							drawing.DrawLine(global::a.d(28), global::a.d(bb), global::a.d(28), global::a.d(32));
							drawing.DrawLine(global::a.d(28), global::a.d(32), global::a.d(33), global::a.d(31));
							drawing.DrawLine(global::a.d(33), global::a.d(31), global::a.d(34), global::a.d(35));
							drawing.DrawLine(global::a.d(36), global::a.d(37), global::a.d(36), global::a.d(38));
							drawing.DrawLine(global::a.d(36), global::a.d(38), global::a.d(39), global::a.d(37));
							drawing.DrawLine(global::a.d(39), global::a.d(37), global::a.d(39), global::a.d(38));
						}
						finally
						{
							// Disposing the metafile Graphics flushes its recorded drawing before
							// the metafile itself is disposed by the enclosing using.
							if (drawing.g != null)
							{
								drawing.g.Dispose();
							}
						}
					}
				}
			}
			return global::a.akv(1) != 0;
		}

		/// <summary>
		/// Places one image, selected by a constant argument, on the writer's sheet named
		/// sheetTitle.
		/// </summary>
		private void SaveContent(ExcelReportWriter reportWriter, string sheetTitle)
		{
			reportWriter.SetSingleImage(global::a.akv(43), sheetTitle);
		}

		public void SetToleranceSetting(FinishedPavementReport.PavementToleranceSetting toleranceSetting)
		{
			this.tolerance_setting = toleranceSetting;
		}

		/// <summary>
		/// Boundaries live in graphics_list; clearing it before a series of AddBoundary calls
		/// replaces the previous set rather than adding to it.
		/// </summary>
		public void RemoveAllBoundaries()
		{
			this.graphics_list.Clear();
		}

		public void AddBoundary(IRepresentGraphically ig)
		{
			this.graphics_list.Add(ig);
		}

		/// <summary>
		/// Rejects NaN bounds and empty or reversed ranges (for example 100 to 100, or 200 to 100)
		/// without touching m_bgnSta or m_endSta. Otherwise both bounds are stored together, so the
		/// pair stays ordered.
		/// </summary>
		public bool SetOutputAlignmentRange(double start, double end)
		{
			if (double.IsNaN(start) || double.IsNaN(end) || start >= end)
			{
				return global::a.akv(0) != 0;
			}
			this.m_bgnSta = start;
			this.m_endSta = end;
			return global::a.akv(1) != 0;
		}

		/// <summary>
		/// Runs the full report. It first checks that Excel can be written and, for one content
		/// style, that PDF conversion is available. It then computes grid data, combines status
		/// messages and writes the workbook, recording the outcome in report_successed. Failures
		/// surface through error_message, a message box or an early return.
		/// </summary>
		public void CreateReport(IProgressBarControl progressBar)
		{
			string text;
			this.error_message = string.Empty;
			this.progress = progressBar;
			if (!ExcelReportWriter.IsWritableExcel())
			{
				VceMessageBox.ShowError(StrongTypedStringTable.FinishedSurfaceReport_Error_CannotWriteExcel);
				return;
			}
			// PDF conversion is checked only for this content style; every other style needs only
			// a writable Excel.
			if ((int)this.content_style == global::a.akv(1))
			{
				if (!ExcelReportWriter.IsConvertableToPdf())
				{
					VceMessageBox.ShowError(StrongTypedStringTable.FinishedSurfaceReport_Error_CannotConvertToPdf);
					return;
				}
			}
			this.progress.Title = StrongTypedStringTable.FinishedPavementReport_Title;
			this.progress.Description = StrongTypedStringTable.FinishedSurfaceReport_Computing;
			this.progress.SetProgress(global::a.akv(0));
			Project project = (Project)base.Project;
			// The text from CheckCondition is handed to WriteReportToExcel later. When the
			// condition fails, the method stops before any calculation is done.
			if (!this.CheckCondition(out text))
			{
				return;
			}
			FinishedPavementCalculator finishedPavementCalculator = new FinishedPavementCalculator(project, this, this.progress);
			string gridError = finishedPavementCalculator.CreateGridData();
			// Cancellation is checked before the grid error, so a cancelled run leaves
			// error_message empty.
			if (this.progress.Cancelled)
			{
				return;
			}
			if (gridError != string.Empty)
			{
				this.error_message = gridError;
				return;
			}
			this.output_status_message = finishedPavementCalculator.CheckInsufficientData();
			// Messages are joined with a newline only when the first one is non-empty, so there is
			// no leading blank line. For example, insufficient-data text followed by
			// reverse-condition text gives two lines.
			string reverseConditionMessage = finishedPavementCalculator.CheckReverseCondition();
			if (string.IsNullOrEmpty(this.output_status_message))
			{
				this.output_status_message = reverseConditionMessage;
			}
			else
			{
				this.output_status_message = this.output_status_message + Environment.NewLine + reverseConditionMessage;
			}
			// The removed-area percentage is computed only when RemoveArea holds entries; its
			// warning is appended using the same newline rule.
			if (this.RemoveArea != null && this.RemoveArea.Any() && finishedPavementCalculator.ComputeRemovedAreaPercentage() > global::a.d(40))
			{
				if (string.IsNullOrEmpty(this.output_status_message))
				{
					this.output_status_message = StrongTypedStringTable.FinishedPavementReport_OverTenPercentRemoved;
				}
				else
				{
					this.output_status_message = this.output_status_message + Environment.NewLine + StrongTypedStringTable.FinishedPavementReport_OverTenPercentRemoved;
				}
			}
			// The grid manager is cleared once the messages are gathered, but the calculator
			// itself is still passed to WriteReportToExcel below.
			finishedPavementCalculator.ClearCreatingGridManager();
			this.progress.SetProgress(global::a.akv(34));
			this.progress.Title = string.Empty;
			string activeLayoutFile = base.ReportDefinition.ActiveLayoutFile;
			// The writer works on a temporary copy, so the active layout file itself is not
			// written to. The copy is deleted in the finally block whether writing succeeds or
			// throws.
			string tempFileName = Brimeto.DiskIO.TemporalDirectory.GetTempFileName(global::d.l("", 57640), "Layout_*.tmp");
			try
			{
				File.Copy(activeLayoutFile, tempFileName, global::a.akv(1) != 0);
				this.report_successed = this.WriteReportToExcel(finishedPavementCalculator, tempFileName, text);
			}
			catch (Exception ex)
			{
				// Exceptions from copying or writing are shown to the user rather than rethrown.
				// In that case the assignment to report_successed never runs, so it keeps its
				// previous value.
				VceMessageBox.ShowError(ex.Message);
			}
			finally
			{
				if (File.Exists(tempFileName))
				{
					File.Delete(tempFileName);
				}
			}
		}

		/// <summary>
		/// Builds preview data instead of a file. The same grid computation runs, but only the
		/// reverse-condition message becomes the status, and a ReportResult over all grid data
		/// seeds the PreviewData. The preview field is assigned only at the end, so an early return
		/// keeps the previous preview.
		/// </summary>
		public void CreatePreview(IProgressBarControl progressBar)
		{
			// PreviewComputation holds the report and the PreviewData, so its summary methods can
			// be passed as Action delegates to the file or table preview builders.
			FinishedPavementReport.PreviewComputation previewComputation = new FinishedPavementReport.PreviewComputation();
			previewComputation.report = this;
			this.error_message = string.Empty;
			this.progress = progressBar;
			Project project = (Project)base.Project;
			this.progress.Title = StrongTypedStringTable.FinishedSurfaceReport_Title;
			this.progress.Description = StrongTypedStringTable.FinishedSurfaceReport_Computing;
			this.progress.SetProgress(global::a.akv(0));
			FinishedPavementCalculator calculator = new FinishedPavementCalculator(project, this, this.progress);
			string text = calculator.CreateGridData();
			if (this.progress.Cancelled)
			{
				return;
			}
			if (text != string.Empty)
			{
				this.error_message = text;
				return;
			}
			this.output_status_message = calculator.CheckReverseCondition();
			calculator.ClearCreatingGridManager();
			this.progress.Title = StrongTypedStringTable.FinishedSurfaceReport_CreatingPreview;
			this.progress.ShowPercentage = global::a.akv(0) != 0;
			bool resultFlag;
			// The result over the whole grid list is computed once. It is reused both to construct
			// PreviewData and, when needed, for AddResult below.
			FinishedPavementReport.ReportResult reportResult = this.CreateResult(this.tolerance_setting, this.gridsize, calculator.GridDataList, out resultFlag);
			previewComputation.previewData = new FinishedPavementReport.PreviewData(this.tolerance_setting, this.calculation_method, this.range_text, this.show_distribution_table, reportResult);
			if (calculator.GridDataList.Count > 0)
			{
				bool flag = global::a.akv(0) != 0;
				Action<List<GridData>> computeSummary;
				// In per-sheet mode the summary routine is left to fill the sheets. In overall
				// mode, NumberOfSheets is assigned a constant before the single summary is chosen.
				if (this.compute_per_sheet)
				{
					computeSummary = previewComputation.ComputePerSheetSummary;
				}
				else
				{
					previewComputation.previewData.NumberOfSheets = global::a.akv(0);
					computeSummary = previewComputation.ComputeOverallSummary;
				}
				// A NaN partition_size means neither branch runs and flag keeps its initial value.
				// Otherwise create_target decides between a per-file and a per-table preview.
				if (!double.IsNaN(this.partition_size) && this.create_target == null)
				{
					flag = this.CreateFilePreview(previewComputation.previewData, calculator, computeSummary);
				}
				else if (!double.IsNaN(this.partition_size) && this.create_target != null)
				{
					flag = this.CreateTablesPreview(previewComputation.previewData, calculator, computeSummary);
					// Only the table path checks for cancellation at this point.
					if (this.progress.Cancelled)
					{
						return;
					}
				}
				// The whole-range result is appended unless a per-sheet preview was built
				// successfully, so a successful per-sheet preview does not also carry the overall
				// result.
				if (!flag || !this.compute_per_sheet)
				{
					previewComputation.previewData.AddResult(reportResult);
				}
			}
			this.progress.SetProgress(global::a.akv(34));
			this.progress.Title = string.Empty;
			this.preview = previewComputation.previewData;
		}

		/// <summary>
		/// Assigns the settings key strings for each report option once, when the type is first
		/// used.
		/// </summary>
		static FinishedPavementReport()
		{
			FinishedPavementReport.ContentStyleKey = global::d.l("", 62303);
			FinishedPavementReport.ShowDistributionTableKey = global::d.l("", 61363);
			FinishedPavementReport.OutputInspectDataKey = global::d.l("", 57858);
			FinishedPavementReport.OutOriginalDataKey = global::d.l("", 62029);
			FinishedPavementReport.OutputFrequencyTableKey = global::d.l("", 63247);
			FinishedPavementReport.EnlargeHeatmapAreaKey = global::d.l("", 57781);
			FinishedPavementReport.OutputTextsInHeatmapKey = global::d.l("", 62603);
			FinishedPavementReport.ComputePerSheetKey = global::d.l("", 61409);
			FinishedPavementReport.CheckPointExistKey = global::d.l("", 61614);
		}

		private partial class FinishedPavementReportProperties : ReportProperties
		{
			/// <summary>
			/// Each PGObjectData field wraps one report option shown in the grid; its change
			/// handler reads the edited Value back.
			/// </summary>
			private PGObjectData contentStyle;
			private PGObjectData showDistributionTable;
			private PGObjectData showDataTable;
			private PGObjectData showOriginalData;
			private PGObjectData showFrequencyTable;
			private PGObjectData enlarge_heatmap_area;
			private PGObjectData showTextsInHeatmap;
			private PGObjectData computePerSheet;

			/// <summary>
			/// Removes base report options that do not apply here. It then builds one grid entry
			/// per option from the report's current field values, subscribes a handler to each, and
			/// registers the entries in a fixed display order.
			/// </summary>
			public FinishedPavementReportProperties(ReportBase reportBase) : base(reportBase)
			{
				base.Remove(this.m_PGOAutomaticDisplayOptions);
				base.Remove(this.m_PGOReportSelection);
				base.Remove(this.m_PGOSaveReportDataToDisk);
				base.Remove(this.m_PGOShowViewFloated);
				base.Remove(this.m_PGOReportHeader);
				base.Remove(this.m_PGOReportFooter);
				List<PGObjectData> list = new List<PGObjectData>();
				CommonReportResources commonReportResources = new CommonReportResources();
				List<Attribute> contentStyleAttributes = new List<Attribute>();
				contentStyleAttributes.Add(new TypeConverterAttribute(typeof(ReportContentStyleTypeConverter)));
				FinishedPavementReport report = (FinishedPavementReport)this.m_Report;
				this.contentStyle = new PGObjectData(report.content_style, commonReportResources.ContentStyleName, commonReportResources.ContentStyleDescription, string.Empty, contentStyleAttributes, global::a.akv(0) != 0);
				this.contentStyle.ValueChangeEvent += this.OnContentStyleChanged;
				List<Attribute> attributes = new List<Attribute>();
				attributes.Add(new TypeConverterAttribute(typeof(Brimeto.Properties.ShowHide_BooleanConverter)));
				this.showDistributionTable = new PGObjectData(report.show_distribution_table, StrongTypedStringTable.FinishedSurfaceReport_Options_ShowDistributionTable_Name, StrongTypedStringTable.FinishedSurfaceReport_Options_ShowDistributionTable_Description, string.Empty, attributes, global::a.akv(0) != 0);
				this.showDistributionTable.ValueChangeEvent += this.OnShowDistributionTableChanged;
				// The same attributes list is reused, so from here on it holds both the show/hide
				// converter and the boolean converter.
				attributes.Add(new TypeConverterAttribute(typeof(Brimeto.Properties.BooleanConverter)));
				this.showDataTable = new PGObjectData(report.output_inspect_data, StrongTypedStringTable.FinishedSurfaceReport_Options_OutputInspectData_Name, StrongTypedStringTable.FinishedSurfaceReport_Options_OutputInspectData_Description, string.Empty, attributes, global::a.akv(0) != 0);
				this.showDataTable.ValueChangeEvent += this.OnShowDataTableChanged;
				this.showOriginalData = new PGObjectData(report.output_original_data, StrongTypedStringTable.FinishedSurfaceReport_Options_OutputOriginalData_Name, StrongTypedStringTable.FinishedSurfaceReport_Options_OutputOriginalData_Description, string.Empty, attributes, global::a.akv(0) != 0);
				this.showOriginalData.ValueChangeEvent += this.OnShowOriginalDataChanged;
				this.showFrequencyTable = new PGObjectData(report.output_frequency_table, StrongTypedStringTable.FinishedSurfaceReport_Options_OutputFrequencyTable_Name, StrongTypedStringTable.FinishedSurfaceReport_Options_OutputFrequencyTable_Description, string.Empty, attributes, global::a.akv(0) != 0);
				this.showFrequencyTable.ValueChangeEvent += this.OnShowFrequencyTableChanged;
				this.enlarge_heatmap_area = new PGObjectData(report.enlarge_heatmap_area, StrongTypedStringTable.FinishedSurfaceReport_Options_EnlargeHeatmapArea_Name, StrongTypedStringTable.FinishedSurfaceReport_Options_EnlargeHeatmapArea_Description, string.Empty, attributes, global::a.akv(0) != 0);
				this.enlarge_heatmap_area.ValueChangeEvent += this.OnEnlargeHeatmapAreaChanged;
				this.showTextsInHeatmap = new PGObjectData(report.output_texts_in_heatmap, StrongTypedStringTable.FinishedSurfaceReport_Options_OutputTextsInHeatmap_Name, StrongTypedStringTable.FinishedSurfaceReport_Options_OutputTextsInHeatmap_Description, string.Empty, attributes, global::a.akv(0) != 0);
				this.showTextsInHeatmap.ValueChangeEvent += this.OnShowTextsInHeatmapChanged;
				this.computePerSheet = new PGObjectData(report.compute_per_sheet, StrongTypedStringTable.FinishedPavementReport_Options_ComputePerSheet_Name, StrongTypedStringTable.FinishedPavementReport_Options_ComputePerSheet_Description, string.Empty, attributes, global::a.akv(0) != 0);
				this.computePerSheet.ValueChangeEvent += this.OnComputePerSheetChanged;
				list.Add(this.contentStyle);
				list.Add(this.showDistributionTable);
				list.Add(this.showDataTable);
				list.Add(this.showOriginalData);
				list.Add(this.showFrequencyTable);
				list.Add(this.enlarge_heatmap_area);
				list.Add(this.showTextsInHeatmap);
				list.Add(this.computePerSheet);
				base.AddPropertyObjects(list);
			}

			/// <summary>
			/// Each handler casts Value to the option's type, forwards it through the report's
			/// setter, then calls SetDirty to mark the properties as changed.
			/// </summary>
			private void OnContentStyleChanged(object sender)
			{
				((FinishedPavementReport)this.m_Report).SetContentStyle((ReportContentStyles)this.contentStyle.Value);
				base.SetDirty();
			}

			private void OnShowDistributionTableChanged(object sender)
			{
				((FinishedPavementReport)this.m_Report).SetShowDistributionTable((bool)this.showDistributionTable.Value);
				base.SetDirty();
			}

			private void OnShowDataTableChanged(object sender)
			{
				((FinishedPavementReport)this.m_Report).SetOutputInspectData((bool)this.showDataTable.Value);
				base.SetDirty();
			}

			private void OnShowOriginalDataChanged(object sender)
			{
				((FinishedPavementReport)this.m_Report).SetOutputOriginalData((bool)this.showOriginalData.Value);
				base.SetDirty();
			}

			private void OnShowFrequencyTableChanged(object sender)
			{
				((FinishedPavementReport)this.m_Report).SetOutputFrequencyTable((bool)this.showFrequencyTable.Value);
				base.SetDirty();
			}

			private void OnEnlargeHeatmapAreaChanged(object sender)
			{
				((FinishedPavementReport)this.m_Report).SetEnlargeHeatmapArea((bool)this.enlarge_heatmap_area.Value);
				base.SetDirty();
			}

			private void OnShowTextsInHeatmapChanged(object sender)
			{
				((FinishedPavementReport)this.m_Report).SetOutputTextsInHeatmap((bool)this.showTextsInHeatmap.Value);
				base.SetDirty();
			}

			/// <summary>
			/// compute_per_sheet, set here, decides whether CreatePreview builds per-sheet
			/// summaries or one overall summary.
			/// </summary>
			private void OnComputePerSheetChanged(object sender)
			{
				((FinishedPavementReport)this.m_Report).SetComputePerSheet((bool)this.computePerSheet.Value);
				base.SetDirty();
			}
		}
	}
}
