/*
 * Builds a daily as-built elevation report as an Excel workbook from a template. Compute looks up
 * each target point in the project concordance and samples the design surface elevation under it.
 * It also attaches the point's tolerance setting and sorts the results by construction date, then
 * point ID. Compute must run before Output, which copies the template and calls CreateReports.
 * CreateReports draws one overview image of the surface boundary, then writes ten points per
 * sheet: a header, a numbered marker image, and rows whose column B cells are merged per
 * construction day. m_Points and m_IsAllPointPassed carry Compute's results into the output step.
 */
using System;
using System.Threading;
using DocumentFormat.OpenXml;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using GARTEBEX.ViewModel.Interfaces;
using System.Linq;
using GARTEBEX.Data.Converter.Helpers;
using System.Collections.Generic;
using System.Drawing;
using Brimeto.DiskIO;

namespace GARTEBEX.UI.Reports
{
	public class DailyAsBuiltReportCreator
	{
		private readonly IProject m_Project;
		private readonly DailyAsBuiltReport m_Report;

		/// <summary>
		/// Filled by Compute and read by CreateReports. Compute appends without clearing, so a
		/// second call adds every point again.
		/// </summary>
		private List<DailyAsBuiltPoint> m_Points;
		/// <summary>
		/// Stays false until Compute runs. All over an empty list gives true, so a run with no
		/// resolved points reports passed.
		/// </summary>
		private bool m_IsAllPointPassed;

		/// <summary>
		/// Pixel size of the overview bitmap; the scale is derived from the model extent measured
		/// against these sizes.
		/// </summary>
		private const int m_LogoMaxWidth = 600, m_LogoMaxHeight = 500;

		private const int m_MaxReportCount = 25;
		/// <summary>
		/// Points per sheet. CreateReports starts a new sheet whenever the zero-based point index
		/// is a multiple of this.
		/// </summary>
		private const int m_MaxDataCountInSameSheet = 10;
		private const int m_PageCountInSameSheet = 2;

		private const int m_RowHeight = 20;
		private const int m_FontSize = 8;
		private const string m_FontName = "Arial";
		private const int m_LabelFontSize = 16;

		private const int m_PenThickness = 1;
		private readonly Color m_PenColor = Color.FromArgb(245, 158, 11);
		private const int m_PenSize = 4;

		public DailyAsBuiltReportCreator(DailyAsBuiltReport report)
		{
			m_Project = report.Project;
			m_Points = new List<DailyAsBuiltPoint>();
			m_Report = report;
		}

		/// <summary>
		/// Returns false if cancelled, leaving m_Points holding the points processed so far. Target
		/// points that don't resolve to a coordinate point in the concordance are skipped, though
		/// they still count toward the progress total.
		/// </summary>
		public bool Compute(IObserver<(string, ushort)> progressBar = null, CancellationToken cancellationToken = default)
		{
			var total = m_Report.TargetPointsList.Count();
			var current = 0; // The current number of processes

			// Find finished surface
			var surface = ((IProjectInternals)m_Project).Concordance.Lookup(m_Report.DesignSurfaceSerialNumber) as Model3D;

			foreach (var point in m_Report.TargetPointsList)
			{
				var pointData = new
				{
					targetPoint = point
				};

				// Percentage of target points handled so far, e.g. the 3rd of 4 gives 75. It is
				// reported before the cancellation check.
				var value = ++current * 100.0 / total;

				progressBar?.OnNext((StrongTypedStringTable.DailyAsBuiltReport_ComputingDifference, (ushort)value));
				if (cancellationToken.IsCancellationRequested)
					return false;

				// Find Target Points
				// NOTE: Conncordanc 表中查找點表對應的位置
				var targetPoint = ((IProjectInternals)m_Project).Concordance.Lookup(pointData.targetPoint.PointSerialNumber) as Brimeto.Vce.Coordinates.Point;
				if (targetPoint != null)
				{
					// Pick measured difference using finished surface
					if (surface.PickSurface(targetPoint.Position, out var designPoint) == false)
						designPoint = Point3D.Undefined;

					// Takes the first setting whose Name matches. With none, both tolerances
					// become NaN and Title null, which ToleranceText shows as not evaluated and
					// IsPassed treats as no limit.
					var toleranceSetting =
						m_Report.ToleranceSettingsList.FirstOrDefault(x => x.Name == pointData.targetPoint.ToleranceSetting);

					m_Points.Add(new DailyAsBuiltPoint
					{
						PointSerialNumber = targetPoint.SerialNumber,
						PointID = targetPoint.PointID,
						Position = targetPoint.Position,
						ConstructionDate = pointData.targetPoint.ConstructionDate,
						IsSlope = pointData.targetPoint.IsSlope,
						Title = toleranceSetting?.Title,
						MinimumTolerance = toleranceSetting is null ? double.NaN : toleranceSetting.MinimumTolerance,
						MaximumTolerance = toleranceSetting is null ? double.NaN : toleranceSetting.MaximumTolerance,
						DesignElevation = Round2(designPoint.Z),
						MeasuredElevation = Round2(targetPoint.Position.Z),
					});
				}
			}

			// Orders by the full construction timestamp, then by point ID via CompareId for equal
			// timestamps. CreateReports numbers rows and groups days in this order.
			m_Points.Sort((x, y) =>
			{
				if (x.ConstructionDate < y.ConstructionDate)
					return -1;
				else if (x.ConstructionDate > y.ConstructionDate)
					return 1;
				else
					return Brimeto.Vce.Interfaces.Point.Helpers.CompareId(x.PointID, y.PointID);
			});

			m_IsAllPointPassed = m_Points.All(x => x.IsPassed);

			progressBar?.OnCompleted();

			return true;
		}

		/// <summary>
		/// Overwrites any existing file at outputFilePath with the template, then fills it. Any
		/// exception from copying or writing is kept in the report's ErrorMessage and turns into
		/// false.
		/// </summary>
		public bool Output(string templateFilePath, string outputFilePath, IObserver<(string, ushort)> progressBar = null, CancellationToken cancellationToken = default)
		{
			try
			{
				System.IO.File.Copy(templateFilePath, outputFilePath, true);
				return CreateReports(outputFilePath, progressBar, cancellationToken);
			}
			catch (Exception ex)
			{
				m_Report.ErrorMessage = ex.Message;
			}
			return false;
		}

		private bool CreateReports(string outputFilePath, IObserver<(string, ushort)> progressBar = null, CancellationToken cancellationToken = default)
		{
			var row = 0;
			var numRows = 0;
			var dataRow = 0;
			var merged = 0;
			var index = 0;
			var constructionDate = DateTime.MinValue;

			var surface = ((IProjectInternals)m_Project).Concordance.Lookup(m_Report.DesignSurfaceSerialNumber) as Model3D;

			using var writer = new ExcelReportWriter(outputFilePath);

			var overviewBitmapFilePath = CreateOverviewBitmapFileFromModel(surface, m_Points, out var matrix);

			numRows = m_Points.Count();
			row = 0;
			index = 1;
			dataRow = m_MaxDataCountInSameSheet;
			constructionDate = DateTime.MinValue;
			merged = -1;
			// index stays equal to i + 1, so row numbers and image labels count from 1 across all
			// sheets. dataRow advances with each point and is reset at each sheet start.
			for (var i = 0; i < numRows; ++dataRow, ++index, ++i)
			{
				var point = m_Points[i];

				// Progress
				var value = i * 100.0 / numRows;
				progressBar?.OnNext((StrongTypedStringTable.DailyAsBuiltReport_CreatingOutpuFile, (ushort)value));

				if (cancellationToken.IsCancellationRequested)
					return false;

				// Sheet header
				if (i % m_MaxDataCountInSameSheet == 0)
				{
					// The image for a sheet marks only the next ten points, labelled from index,
					// e.g. the second sheet covers points 11 to 20.
					var combinedBitmapFilePath =
						CombineBitmapFiles(overviewBitmapFilePath, m_Points.Skip(i).Take(m_MaxDataCountInSameSheet),
							matrix, index);

					CreateSheetHeader(writer, combinedBitmapFilePath, ref row);

					++writer.MaxReportCount;
					writer.NextReport();

					// Data rows on each sheet run from 10 to 19; merged marks the first row of the
					// current day group.
					dataRow = m_MaxDataCountInSameSheet;
					merged = dataRow;
					writer.PrepareNewSheet(false, false);

					constructionDate = point.ConstructionDate;
				}

				CreateRow(writer, point, ref row, dataRow, i + 1);

				// Merge
				if (point.ConstructionDate.Date != constructionDate.Date
				   || (i + 1) % m_MaxDataCountInSameSheet == 0
				   || i == numRows - 1)
				{
					if (point.ConstructionDate.Date != constructionDate.Date)
					{
						if ((dataRow - merged) > 1)
							writer.MergeCells("B", merged, "B", dataRow - 1);
						merged = dataRow;
						constructionDate = point.ConstructionDate;
					}
					else if ((dataRow - merged) > 0)
						writer.MergeCells("B", merged, "B", dataRow);
				}
			}

			writer.RemoveFirstSheet();
			writer.NonProtectSave();

			progressBar?.OnCompleted();

			return true;
		}

		/// <summary>
		/// Draws the design boundary, cloned so the model's own boundary is not transformed, in
		/// m_PenColor on a white bitmap of m_LogoMaxWidth by m_LogoMaxHeight. Returns the PNG path,
		/// or an empty string on any failure; an empty path makes CombineBitmapFiles return empty
		/// and the sheet header skip the image. The matrix is passed out so the markers use the
		/// same drawing space.
		/// </summary>
		private string CreateOverviewBitmapFileFromModel(Model3D cModel3D, IEnumerable<DailyAsBuiltPoint> listPoints, out Matrix4D matrix)
		{
			var geometry = cModel3D.Boundary.Clone() as PolySeg;
			var limit = geometry.BoundingBox;
			// The extent includes every point, so points outside the boundary also shape the
			// scale.
			foreach (var point in listPoints)
			{
				limit.ExpandToPoint(point.Position);
			}

			var width = m_LogoMaxWidth / (limit.ptMax.X - limit.ptMin.X);
			var height = m_LogoMaxHeight / (limit.ptMax.Y - limit.ptMin.Y);

			// A uniform scale from the smaller ratio keeps the aspect: a 1200 by 500 extent gives
			// ratios 0.5 and 1, so the scale is 0.5. A zero-width extent makes its ratio infinite,
			// so the other one is chosen.
			var scale = width <= height ? width : height;

			var center = Point3D.MeanValue(limit.ptMin, limit.ptMax);

			// Moves the extent centre to the origin.
			var base_matrix = new Matrix4D(new Vector3D(-center.X, -center.Y, 0));
			var transform_matrix = new Matrix4D(scale, scale, scale);
			Matrix4D offset_matrix;

			Matrix4D orientation_matrix; // Must apply this

			orientation_matrix = new Matrix4D();
			// Rotating by π about X negates Y and Z, turning the model's upward Y into the image's
			// downward Y.
			orientation_matrix.UnitRotationX(Math.PI);
			offset_matrix = new Matrix4D(new Vector3D(0, 0, 0));

			// Apply openGL orientation
			matrix = Matrix4D.Multiply(Matrix4D.Multiply(Matrix4D.Multiply(base_matrix, transform_matrix), orientation_matrix), offset_matrix);

			geometry.Transform(matrix);

			var path = TemporalDirectory.GetTempFileName("DAB 3D", "png");
			try
			{
				using var bitmap = new Bitmap(m_LogoMaxWidth, m_LogoMaxHeight);
				using var graphics = Graphics.FromImage(bitmap);

				var imageRectangle = new Rectangle(0, 0,
					bitmap.Width, bitmap.Height);

				graphics.FillRectangle(new SolidBrush(Color.White), imageRectangle);

				var pen = new Pen(m_PenColor, m_PenThickness);
				// The lines join the boundary vertices in their stored order.
				graphics.DrawLines(pen, geometry.Point3Ds().Select(x => new PointF((float)x.X, (float)x.Y)).ToArray());

				graphics.Flush();
				bitmap.Save(path);
			}
			catch
			{
				if (System.IO.File.Exists(path))
					System.IO.File.Delete(path);
				path = string.Empty;
			}

			return path;
		}

		/// <summary>
		/// Converts typographic points to pixels at 96 DPI, e.g. 12 pt gives 16 px.
		/// </summary>
		public static float PointToPixel(float point)
		{
			return point * 96.0f / 72.0f;
		}

		/// <summary>
		/// Reads the overview image and draws a 24 px marker centred on each point's transformed
		/// position: a circle for slope points, a square otherwise, with its number inside counting
		/// from index. The result goes to a new temporary file for each sheet, so the overview
		/// stays unmarked. A missing overview file or any failure gives an empty string.
		/// </summary>
		private string CombineBitmapFiles(string overviewBitmapFilePath, IEnumerable<DailyAsBuiltPoint> points, Matrix4D matrix, int index)
		{
			if (!System.IO.File.Exists(overviewBitmapFilePath))
				return string.Empty;

			var path = TemporalDirectory.GetTempFileName("DAB*", "bmp");
			try
			{
				using var input = new System.IO.FileStream(overviewBitmapFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				using var image = Image.FromStream(input);
				using var graphics = Graphics.FromImage(image);
				var font = new Font("Arial", PointToPixel(12), GraphicsUnit.Pixel);
				var pointIndex = index;
				var stringFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
				var pen = new Pen(Color.Black, 4);
				var brush = Brushes.Black;
				foreach (var point in points)
				{
					var c = matrix.TransformPoint(point.Position);
					var c2 = new RectangleF((float)c.X - 12, (float)c.Y - 12, 24, 24);

					var str = (pointIndex++).ToString();
					if (point.IsSlope)
						graphics.DrawEllipse(pen, c2);
					else
						graphics.DrawRectangles(pen, new[] { c2 });

					graphics.DrawString(str, font, brush, (float)c.X, (float)c.Y, stringFormat);
				}
				graphics.Flush();
				image.Save(path);
			}
			catch
			{
				if (System.IO.File.Exists(path))
					System.IO.File.Delete(path);
				path = string.Empty;
			}
			return path;
		}

		/// <summary>
		/// Writes the title, labels and column headings, then places the marker image spanning
		/// columns B to G at the current row and advances row by one. The pass/fail cell uses
		/// m_IsAllPointPassed, so every sheet shows the result over all points, not only its own
		/// ten.
		/// </summary>
		private void CreateSheetHeader(ExcelReportWriter writer, string overviewBitmapFilePath, ref int row)
		{
			ExcelReportWriter.SetValue(writer, ref row, "B5", 20, StrongTypedStringTable.DailyAsBuiltReport_Title);

			ExcelReportWriter.SetValue(writer, ref row, "B52", 16, StrongTypedStringTable.DailyAsBuiltReport_TypeLabel);
			ExcelReportWriter.SetValue(writer, ref row, "B8", 16, m_Report.TypeText);
			ExcelReportWriter.SetValue(writer, ref row, "B10", 9, m_Report.CompanyAndMeasurerNames);

			ExcelReportWriter.SetValue(writer, ref row, "B14", 16, StrongTypedStringTable.DailyAsBuiltReport_MeasurerLabel);
			ExcelReportWriter.SetValue(writer, ref row, "B51", 16, StrongTypedStringTable.DailyAsBuiltReport_ResultLabel);
			ExcelReportWriter.SetValue(writer, ref row, "B52", 16, StrongTypedStringTable.DailyAsBuiltReport_EarthworkLabel);
			ExcelReportWriter.SetValue(writer, ref row, "B53", 16, m_Report.EarthworkTypeText);
			ExcelReportWriter.SetValue(writer, ref row, "B55", 16, m_IsAllPointPassed ? StrongTypedStringTable.DailyAsBuiltReport_ResultPassed : StrongTypedStringTable.DailyAsBuiltReport_ResultFailed);

			ExcelReportWriter.SetValue(writer, ref row, "C56", 17, StrongTypedStringTable.DailyAsBuiltReport_MeasuredValueColumnLabel);
			ExcelReportWriter.SetValue(writer, ref row, "D58", 17, StrongTypedStringTable.DailyAsBuiltReport_NumberColumnLabel);
			ExcelReportWriter.SetValue(writer, ref row, "E58", 17, StrongTypedStringTable.DailyAsBuiltReport_DateColumnLabel);
			ExcelReportWriter.SetValue(writer, ref row, "F58", 17, StrongTypedStringTable.DailyAsBuiltReport_PlaceColumnLabel);
			ExcelReportWriter.SetValue(writer, ref row, "G58", 17, StrongTypedStringTable.DailyAsBuiltReport_DifferenceColumnLabel);
			ExcelReportWriter.SetValue(writer, ref row, "H58", 17, StrongTypedStringTable.DailyAsBuiltReport_ToleranceColumnLabel);
			ExcelReportWriter.SetValue(writer, ref row, "I58", 17, StrongTypedStringTable.DailyAsBuiltReport_PointColumnLabel);
			ExcelReportWriter.SetValue(writer, ref row, "J58", 17, StrongTypedStringTable.DailyAsBuiltReport_JudgeColumnLabel);
			ExcelReportWriter.SetValue(writer, ref row, "K56", 17, StrongTypedStringTable.DailyAsBuiltReport_DesignValueColumnLabel);

			if (!string.IsNullOrEmpty(overviewBitmapFilePath))
			{
				writer.AddSingleImageFieldLayout(
					row, new ExcelReportWriter.ImageFieldData("B", "G", false, 4));
				writer.SetSingleImage(
					row, overviewBitmapFilePath);
				row += 1;
			}
		}

		/// <summary>
		/// Writes one point's cells at dataRow. index is the 1-based position in the sorted list
		/// and matches the marker label in the sheet image.
		/// </summary>
		private void CreateRow(ExcelReportWriter writer, DailyAsBuiltPoint point, ref int row, int dataRow, int index)
		{
			// 编号
			ExcelReportWriter.SetValue(writer, ref row, "B60", dataRow, index.ToString());
			// 差值
			ExcelReportWriter.SetValue(writer, ref row, "C60", dataRow, ElevationText(point.ElevationDifference));
			// 标识 ID
			ExcelReportWriter.SetValue(writer, ref row, "D60", dataRow, point.PointID);
			// 实测
			ExcelReportWriter.SetValue(writer, ref row, "E60", dataRow, ElevationText(point.MeasuredElevation));
			// 日期
			ExcelReportWriter.SetValue(writer, ref row, "F60", dataRow, point.ConstructionDate.ToString(StrongTypedStringTable.DailyAsBuiltReport_MonthAndDay));
			// 种类
			ExcelReportWriter.SetValue(writer, ref row, "G60", dataRow, ToleranceText(point));
			// 设计
			ExcelReportWriter.SetValue(writer, ref row, "H60", dataRow, ElevationText(point.DesignElevation));
			// 横断工程名
			ExcelReportWriter.SetValue(writer, ref row, "I60", dataRow, point.Title);
			// 结果 OK|NG
			ExcelReportWriter.SetValue(writer, ref row, "J60", dataRow, point.IsPassed ? StrongTypedStringTable.DailyAsBuiltReport_ResultPassed : StrongTypedStringTable.DailyAsBuiltReport_ResultFailed);
		}

		/// <summary>
		/// A NaN side shows the not-evaluated text. Equal magnitudes give the plus-minus form, e.g.
		/// -50 and 50 give ±50. Otherwise the text is min, separator, max, e.g. -30 and 50.
		/// </summary>
		private string ToleranceText(DailyAsBuiltPoint point)
		{
			if (double.IsNaN(point.MinimumTolerance) && double.IsNaN(point.MaximumTolerance))
				return StrongTypedStringTable.DailyAsBuiltReport_NotEvaluated;
			if (double.IsNaN(point.MinimumTolerance))
				return StrongTypedStringTable.DailyAsBuiltReport_NotEvaluated + StrongTypedStringTable.DailyAsBuiltReport_ToleranceSeparator
					+ Round01Text(point.MaximumTolerance);
			if (double.IsNaN(point.MaximumTolerance))
				return Round01Text(point.MinimumTolerance)
					+ StrongTypedStringTable.DailyAsBuiltReport_ToleranceSeparator + StrongTypedStringTable.DailyAsBuiltReport_NotEvaluated;
			return Round01Text(-point.MinimumTolerance) == Round01Text(point.MaximumTolerance)
					? StrongTypedStringTable.DailyAsBuiltReport_PositiveAndNegativeSign
					  + Round01Text(Math.Abs(point.MaximumTolerance))
					: Round01Text(point.MinimumTolerance)
					  + StrongTypedStringTable.DailyAsBuiltReport_ToleranceSeparator
					  + Round01Text(point.MaximumTolerance);
		}

		private double Round2(double number) => Math.Round(number, 2, MidpointRounding.AwayFromZero);

		/// <summary>
		/// Rounds half away from zero to a whole number before the truncating cast, e.g. 12.5 gives
		/// 13 and -12.5 gives -13.
		/// </summary>
		private string Round01Text(double number)
		{
			number = Math.Round(number, 0, MidpointRounding.AwayFromZero);
			number += number > 0 ? 0.005 : (number < 0 ? -0.005 : 0);
			return ((int)number).ToString();
		}

		/// <summary>
		/// Rounds to hundredths, then nudges 0.005 away from zero so truncation cannot lose a
		/// hundredth to binary representation. It then truncates and drops trailing zeros: 1.234
		/// becomes 1.23, then 1.235, then 1.23, and 0.1 gives "0.1".
		/// </summary>
		private string ElevationText(double number)
		{
			number = Round2(number);
			if (number > 0)
				number += 0.005;
			else if (number < 0)
				number -= 0.005;
			return (Math.Truncate(number * 100) / 100).ToString("0.##");
		}

		/// <summary>
		/// Per-point result of Compute; the elevations are already rounded to hundredths.
		/// </summary>
		private class DailyAsBuiltPoint
		{
			public uint PointSerialNumber { get; set; }
			public string PointID { get; set; }
			public Point3D Position { get; set; }
			public DateTime ConstructionDate { get; set; }
			public bool IsSlope { get; set; }
			public string Title { get; set; }
			public double MinimumTolerance { get; set; }
			public double MaximumTolerance { get; set; }
			public double DesignElevation { get; set; }
			public double MeasuredElevation { get; set; }

			/// <summary>
			/// Positive when the measured elevation lies above the design elevation.
			/// </summary>
			public double ElevationDifference => MeasuredElevation - DesignElevation;

			/// <summary>
			/// Tolerances are scaled by 0.001 before comparing with the difference, and each limit
			/// gets 0.005 of slack. Example: a minimum of -50 gives -0.05. A difference of -0.054
			/// passes, since -0.049 is not below -0.05, while -0.056 fails. A NaN limit is not
			/// checked.
			/// </summary>
			public bool IsPassed
			{
				get
				{
					if (!double.IsNaN(MinimumTolerance) && ElevationDifference + 0.005 < MinimumTolerance * 0.001)
						return false;
					if (!double.IsNaN(MaximumTolerance) && ElevationDifference - 0.005 > MaximumTolerance * 0.001)
						return false;
					return true;
				}
			}
		}
	}
}
