/*
 * Computes earthwork volumes by the TIN method and writes them to an Excel report. Calculate
 * creates one cut/fill map object per surface in the project's world view, runs a volume
 * computation of each surface against the same datum, and stores their area and the difference
 * between their fill and cut totals in the shared result. WriteDetail then registers a fixed set
 * of field layouts and writes one sheet per surface: a header block followed by one row per
 * triangle of that sheet's cut/fill map. DeleteVolumeObject removes the two map objects from the
 * world view afterwards, so it depends on Calculate having run first.
 */
using GARTEBEX.UI.Reports.Properties;
using GARTEBEX.UI.Reports.Reports.FinishedSurfaceCalculate;
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Gem;
using static Brimeto.Vce.Gem.DtmVolumes;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Units;
using GARTEBEX.Data.Converter;

namespace GARTEBEX.UI.Reports.EarthworkCalculator
{
	public class TINDivisionEarthworkCalculator : EarthWorkReportCalculator
	{
		/// <summary>
		/// Area evaluated for the initial surface, kept separately because the shared result only
		/// holds the final surface's area; the initial sheet's header shows this value.
		/// </summary>
		private double m_InitialArea;

		private SurfaceCutFillMap m_InitialSurfaceCutFillMap;

		private SurfaceCutFillMap m_FinalSurfaceCutFillMap;

		/// <summary>
		/// Reference elevation passed to both volume computations as the datum.
		/// </summary>
		private double m_DatumElevation;

		public double DatumElevation
		{
			get
			{
				return m_DatumElevation;
			}
			set
			{
				m_DatumElevation = value;
			}
		}

		internal override ComputationMethodType ComputationMethod => ComputationMethodType.TIN;

		protected override string ComputationMethodName => StrongTypedStringTable.JapaneseEarthworkReport_MethodName_TIN;

		public TINDivisionEarthworkCalculator(Project project, Model3D initial, Model3D final)
			: base(project, initial, final)
		{
		}

		/// <summary>
		/// Runs the base calculation first, then computes both surfaces with one shared Settings so
		/// that the two results are directly comparable.
		/// </summary>
		internal override void Calculate()
		{
			base.Calculate();
			Settings settings = new Settings();
			settings.method = Method.FINITE_ELEMENT_FIXED_GRID;
			settings.summary = Summary.AREA_BY_COMPUTATION;
			settings.intersectMethod = SurfaceIntersectMethod.Vertical;
			// Without a boundary, the boundary field of Settings is left at whatever the new
			// Settings object holds.
			if (m_Boundary != null)
			{
				settings.boundary = m_Boundary;
			}
			WorldView wv = (WorldView)m_Project.GetMemberContainer(MandatoryContainers.WorldViewContainer);
			// A surface that implements IHaveUcs gets a ProjectedCutFillMap; any other surface
			// gets a plain SurfaceCutFillMap. The new map is added to the world view, so
			// DeleteVolumeObject must remove it later.
			if (m_InitialSurface is IHaveUcs)
			{
				m_InitialSurfaceCutFillMap = (SurfaceCutFillMap)wv.Add(typeof(ProjectedCutFillMap).GUID);
			}
			else
			{
				m_InitialSurfaceCutFillMap = (SurfaceCutFillMap)wv.Add(typeof(SurfaceCutFillMap).GUID);
			}
			m_InitialSurfaceCutFillMap.Classification = SurfaceClassification.Dynamic;
			m_InitialSurfaceCutFillMap.IgnoreOneCalculateMessage = true;
			m_InitialSurfaceCutFillMap.ExistingSurfaceSerialNumber = m_InitialSurface.SerialNumber;
			// The map uses the same intersect method as the volume settings.
			m_InitialSurfaceCutFillMap.SurfaceIntersectMethod = settings.intersectMethod;
			if (m_FinalSurface is IHaveUcs)
			{
				m_FinalSurfaceCutFillMap = (SurfaceCutFillMap)wv.Add(typeof(ProjectedCutFillMap).GUID);
			}
			else
			{
				m_FinalSurfaceCutFillMap = (SurfaceCutFillMap)wv.Add(typeof(SurfaceCutFillMap).GUID);
			}
			m_FinalSurfaceCutFillMap.Classification = SurfaceClassification.Dynamic;
			m_FinalSurfaceCutFillMap.IgnoreOneCalculateMessage = true;
			m_FinalSurfaceCutFillMap.ExistingSurfaceSerialNumber = m_FinalSurface.SerialNumber;
			m_FinalSurfaceCutFillMap.SurfaceIntersectMethod = settings.intersectMethod;
			Results initialResults = default(Results);
			Results finalResults = default(Results);
			settings.zDatum = DatumElevation;
			// Index and increment are zero, so only the single datum level is evaluated.
			settings.zIndex = 0.0;
			settings.zIncrement = 0.0;
			Model3D alignment = null;
			Model3D.ComputeVolumes(settings, alignment, m_InitialSurface, m_InitialSurfaceCutFillMap, ref initialResults);
			Model3D.ComputeVolumes(settings, alignment, m_FinalSurface, m_FinalSurfaceCutFillMap, ref finalResults);
			// Evaluated area is the sum of the cut, fill and zero areas.
			m_InitialArea = initialResults.areaCut + initialResults.areaFill + initialResults.areaZero;
			m_EarthworkResult.EvaluatedArea = finalResults.areaCut + finalResults.areaFill + finalResults.areaZero;
			double cutVolume = 0.0;
			double fillVolume = 0.0;
			// The net volume is the change in fill minus the change in cut. For example, initial
			// fill 100 and cut 40, final fill 130 and cut 50, give fillDifference 30,
			// cutDifference 10 and netVolume 20. That yields FillVolume 20, CutVolume 0 and
			// ComputedVolume 20. With an area of 400, AverageHeight is 0.05.
			double fillDifference = finalResults.volumesFill.Sum() - initialResults.volumesFill.Sum();
			double cutDifference = finalResults.volumesCut.Sum() - initialResults.volumesCut.Sum();
			double netVolume = fillDifference - cutDifference;
			// Only one of cut or fill is non-zero: a positive net goes to fill, and a negative net
			// goes to cut as a positive number.
			if (netVolume >= 0.0)
			{
				fillVolume = netVolume;
			}
			else
			{
				cutVolume = 0.0 - netVolume;
			}
			m_EarthworkResult.CutVolume = cutVolume;
			m_EarthworkResult.FillVolume = fillVolume;
			m_EarthworkResult.ComputedVolume = m_EarthworkResult.FillVolume - m_EarthworkResult.CutVolume;
			// With a zero area, AverageHeight is not assigned here, which avoids dividing by zero.
			if (m_EarthworkResult.EvaluatedArea != 0.0)
			{
				m_EarthworkResult.AverageHeight = m_EarthworkResult.ComputedVolume / m_EarthworkResult.EvaluatedArea;
			}
			m_CalculationSucceeded = true;
		}

		/// <summary>
		/// Writes two sheets, initial then final, on the same layouts. reportNumber keeps running
		/// across the field layouts, both header blocks and the detail rows. reportRow is advanced
		/// once by WriteReportsData and then passed by value, so both sheets' triangle rows start
		/// at the same row.
		/// </summary>
		internal override bool WriteDetail(ExcelReportWriter writer, bool eastFirst)
		{
			int reportNumber = 0;
			int reportRow = 1;
			UnitConverter converter = new UnitConverter(m_Project);
			WriteReportsData(writer, ref reportNumber, ref reportRow);
			ProgressDescription = string.Format(StrongTypedStringTable.JapaneseEarthworkReport_OutputSurface, m_InitialSurface.Name);
			writer.SheetName = m_InitialSurface.Name;
			// The suffix is switched on only while the header is written, so header values carry
			// unit suffixes and detail numbers do not.
			converter.AddSuffix = true;
			WriteHeader(writer, m_InitialSurfaceCutFillMap, converter, eastFirst, true);
			converter.AddSuffix = false;
			WriteDetailData(writer, m_InitialSurfaceCutFillMap, converter, reportRow, eastFirst, ref reportNumber);
			writer.NextReport();
			writer.PrepareNewSheet(true, false);
			// The report count is raised for the second sheet that follows.
			writer.MaxReportCount++;
			ProgressDescription = string.Format(StrongTypedStringTable.JapaneseEarthworkReport_OutputSurface, m_FinalSurface.Name);
			writer.SheetName = m_FinalSurface.Name;
			converter.AddSuffix = true;
			WriteHeader(writer, m_FinalSurfaceCutFillMap, converter, eastFirst, false);
			converter.AddSuffix = false;
			WriteDetailData(writer, m_FinalSurfaceCutFillMap, converter, reportRow, eastFirst, ref reportNumber);
			return true;
		}

		/// <summary>
		/// Registers the field layouts that WriteHeader later fills by index, 36 in all (indices 0
		/// to 35). Starting at row 1, the post-increments and explicit increments leave reportRow
		/// at 15 when the method returns. Adding or removing a layout here shifts every index used
		/// by WriteHeader and where the detail numbering starts.
		/// </summary>
		private void WriteReportsData(ExcelReportWriter writer, ref int reportNumber, ref int reportRow)
		{
			writer.AddSingleFieldLayout(reportNumber++, new ExcelReportWriter.FieldData("セルGD" + reportRow++));
			reportRow++;
			writer.AddSingleFieldLayout(reportNumber++, new ExcelReportWriter.FieldData("セルGD" + reportRow));
			// Each pass pairs a field on the current row with one on the next row, so the eight
			// passes cover rows 3 to 11.
			for (int i = 0; i < 8; i++)
			{
				writer.AddSingleFieldLayout(reportNumber++, new ExcelReportWriter.FieldData("セルHA" + reportRow++));
				writer.AddSingleFieldLayout(reportNumber++, new ExcelReportWriter.FieldData("セルGD" + reportRow));
			}
			writer.AddSingleFieldLayout(reportNumber++, new ExcelReportWriter.FieldData("セルHA" + reportRow++));
			reportRow++;
			writer.AddSingleFieldLayout(reportNumber++, new ExcelReportWriter.FieldData("セルHA" + reportRow));
			writer.AddSingleFieldLayout(reportNumber++, new ExcelReportWriter.FieldData("セルHB" + reportRow));
			writer.AddSingleFieldLayout(reportNumber++, new ExcelReportWriter.FieldData("セルHC" + reportRow));
			reportRow++;
			writer.AddSingleFieldLayout(reportNumber++, new ExcelReportWriter.FieldData("セルGD" + reportRow));
			writer.AddSingleFieldLayout(reportNumber++, new ExcelReportWriter.FieldData("セルHA" + reportRow));
			writer.AddSingleFieldLayout(reportNumber++, new ExcelReportWriter.FieldData("セルEG" + reportRow));
			writer.AddSingleFieldLayout(reportNumber++, new ExcelReportWriter.FieldData("セルDZ" + reportRow));
			writer.AddSingleFieldLayout(reportNumber++, new ExcelReportWriter.FieldData("セルHB" + reportRow));
			writer.AddSingleFieldLayout(reportNumber++, new ExcelReportWriter.FieldData("セルIX" + reportRow));
			writer.AddSingleFieldLayout(reportNumber++, new ExcelReportWriter.FieldData("セルIZ" + reportRow));
			writer.AddSingleFieldLayout(reportNumber++, new ExcelReportWriter.FieldData("セルHC" + reportRow));
			writer.AddSingleFieldLayout(reportNumber++, new ExcelReportWriter.FieldData("セルHF" + reportRow));
			writer.AddSingleFieldLayout(reportNumber++, new ExcelReportWriter.FieldData("セルGT" + reportRow));
			writer.AddSingleFieldLayout(reportNumber++, new ExcelReportWriter.FieldData("セルHD" + reportRow));
			writer.AddSingleFieldLayout(reportNumber++, new ExcelReportWriter.FieldData("セルIF" + reportRow));
			writer.AddSingleFieldLayout(reportNumber++, new ExcelReportWriter.FieldData("セルID" + reportRow));
			writer.AddSingleFieldLayout(reportNumber++, new ExcelReportWriter.FieldData("セルJA" + reportRow));
			reportRow++;
		}

		/// <summary>
		/// Fills the 36 header values in the same order as the layouts from WriteReportsData,
		/// indices 0 to 35. The count of SetSingleValue calls must match that layout count. Only
		/// the evaluated area differs between the two sheets; both sheets show the same cut, fill,
		/// computed and average values.
		/// </summary>
		private void WriteHeader(ExcelReportWriter writer, Model3D model, UnitConverter converter, bool eastFirst, bool isInitial)
		{
			int value = 0;
			writer.SetSingleValue(value++, StrongTypedStringTable.FinishedPavementReport_Title);
			writer.SetSingleValue(value++, StrongTypedStringTable.JapaneseEarthworkReport_InitialSurface);
			writer.SetSingleValue(value++, m_InitialSurface.Name);
			writer.SetSingleValue(value++, StrongTypedStringTable.JapaneseEarthworkReport_FinalSurface);
			writer.SetSingleValue(value++, m_FinalSurface.Name);
			writer.SetSingleValue(value++, StrongTypedStringTable.JapaneseEarthworkReport_ComputationMethod);
			writer.SetSingleValue(value++, ComputationMethodName);
			writer.SetSingleValue(value++, StrongTypedStringTable.JapaneseEarthworkReport_NumOfTIN);
			int numberOfTriangles = model.NumberOfTriangles;
			writer.SetSingleValue(value++, numberOfTriangles.ToString());
			writer.SetSingleValue(value++, StrongTypedStringTable.JapaneseEarthworkReport_EvaluatedArea);
			// The initial sheet shows m_InitialArea; the final sheet shows the area stored in the
			// shared result.
			if (isInitial)
			{
				writer.SetSingleValue(value++, converter.ToAreaValue(m_InitialArea));
			}
			else
			{
				writer.SetSingleValue(value++, converter.ToAreaValue(m_EarthworkResult.EvaluatedArea));
			}
			writer.SetSingleValue(value++, StrongTypedStringTable.JapaneseEarthworkReport_TotalCutVolume);
			writer.SetSingleValue(value++, converter.ToVolumeValue(m_EarthworkResult.CutVolume));
			writer.SetSingleValue(value++, StrongTypedStringTable.JapaneseEarthworkReport_TotalFillVolume);
			writer.SetSingleValue(value++, converter.ToVolumeValue(m_EarthworkResult.FillVolume));
			writer.SetSingleValue(value++, StrongTypedStringTable.JapaneseEarthworkReport_ComputedVolume);
			writer.SetSingleValue(value++, converter.ToVolumeValue(m_EarthworkResult.ComputedVolume));
			writer.SetSingleValue(value++, StrongTypedStringTable.JapaneseEarthworkReport_AverageDiff);
			writer.SetSingleValue(value++, converter.ToLinearValue(m_EarthworkResult.AverageHeight, LinearType.Meter, 0));
			writer.SetSingleValue(value++, StrongTypedStringTable.JapaneseEarthworkReport_PointOne);
			writer.SetSingleValue(value++, StrongTypedStringTable.JapaneseEarthworkReport_PointTwo);
			writer.SetSingleValue(value++, StrongTypedStringTable.JapaneseEarthworkReport_PointThree);
			writer.SetSingleValue(value++, StrongTypedStringTable.JapaneseEarthworkReport_No);
			// Writes three sets of coordinate labels, one per triangle vertex, with the east/north
			// order following eastFirst so that they match the detail columns.
			for (int i = 0; i < 3; i++)
			{
				if (eastFirst)
				{
					writer.SetSingleValue(value++, StrongTypedStringTable.JapaneseEarthworkReport_East);
					writer.SetSingleValue(value++, StrongTypedStringTable.JapaneseEarthWorkReport_North);
				}
				else
				{
					writer.SetSingleValue(value++, StrongTypedStringTable.JapaneseEarthWorkReport_North);
					writer.SetSingleValue(value++, StrongTypedStringTable.JapaneseEarthworkReport_East);
				}
				writer.SetSingleValue(value++, StrongTypedStringTable.JapaneseEarthworkReport_Difference);
			}
			writer.SetSingleValue(value++, StrongTypedStringTable.JapaneseEarthworkReport_AverageDiff);
			writer.SetSingleValue(value++, StrongTypedStringTable.FinishedSurfaceReport_AreaLabel);
			writer.SetSingleValue(value++, StrongTypedStringTable.JapaneseEarthworkReport_Volume);
			writer.SetSingleValue(value++, StrongTypedStringTable.JapaneseEarthworkReport_VolumeType);
		}

		/// <summary>
		/// Writes one row per triangle of the given map, with each vertex's coordinates, the mean
		/// vertex height, the plan area, the volume and a cut/fill/zero label. processRow continues
		/// the running index passed in from WriteDetail. beginRow increases by one per triangle.
		/// </summary>
		private void WriteDetailData(ExcelReportWriter writer, Model3D models, UnitConverter converter, int beginRow, bool eastFirst, ref int processRow)
		{
			string east1 = "セルPP";
			string north1 = "セルPQ";
			string east2 = "セルPR";
			string north2 = "セルPS";
			string east3 = "セルPT";
			string north3 = "セルPU";
			// When north comes first, each vertex's east and north columns are swapped, so the
			// east value goes into the column north would otherwise use.
			if (!eastFirst)
			{
				east1 = "セルPQ";
				north1 = "セルPP";
				east2 = "セルPS";
				north2 = "セルPR";
				east3 = "セルPU";
				north3 = "セルPT";
			}
			Row row = null;
			int numberOfTriangles = models.NumberOfTriangles;
			// The progress step is about 1/30 of the triangle count. With fewer than 30 triangles
			// the step is 0, so progress is updated on every triangle after the first.
			int progressStep = numberOfTriangles / 30;
			int nextProgressAt = progressStep;
			int triangleIndex = 0;
			while (triangleIndex < numberOfTriangles)
			{
				models.GetTriangleVertex(triangleIndex, 0, out var vertexConstraint, out var vertex);
				models.GetTriangleVertex(triangleIndex, 1, out var vertexConstraint2, out var vertex2);
				models.GetTriangleVertex(triangleIndex, 2, out var vertexConstraint3, out var vertex3);
				writer.OneReportRowCount++;
				ExcelReportWriter.SetValueWithNewRow(writer, ref processRow, "セルNO", beginRow, triangleIndex + 1.0, ref row);
				ExcelReportWriter.SetNumberValueWithNewRow(writer, ref processRow, east1, beginRow, converter.ToCoordinateValue(vertex.X, CoordinateType.Easting, 0), ref row);
				ExcelReportWriter.SetNumberValueWithNewRow(writer, ref processRow, north1, beginRow, converter.ToCoordinateValue(vertex.Y, CoordinateType.Northing, 0), ref row);
				ExcelReportWriter.SetNumberValueWithNewRow(writer, ref processRow, "セルIU", beginRow, converter.ToCoordinateValue(vertex.Z, CoordinateType.Elevation, 0), ref row);
				ExcelReportWriter.SetNumberValueWithNewRow(writer, ref processRow, east2, beginRow, converter.ToCoordinateValue(vertex2.X, CoordinateType.Easting, 0), ref row);
				ExcelReportWriter.SetNumberValueWithNewRow(writer, ref processRow, north2, beginRow, converter.ToCoordinateValue(vertex2.Y, CoordinateType.Northing, 0), ref row);
				ExcelReportWriter.SetNumberValueWithNewRow(writer, ref processRow, "セルIV", beginRow, converter.ToCoordinateValue(vertex2.Z, CoordinateType.Elevation, 0), ref row);
				ExcelReportWriter.SetNumberValueWithNewRow(writer, ref processRow, east3, beginRow, converter.ToCoordinateValue(vertex3.X, CoordinateType.Easting, 0), ref row);
				ExcelReportWriter.SetNumberValueWithNewRow(writer, ref processRow, north3, beginRow, converter.ToCoordinateValue(vertex3.Y, CoordinateType.Northing, 0), ref row);
				ExcelReportWriter.SetNumberValueWithNewRow(writer, ref processRow, "セルIW", beginRow, converter.ToCoordinateValue(vertex3.Z, CoordinateType.Elevation, 0), ref row);
				// The mean Z of the three vertices is used directly as the height, with no datum
				// subtracted here.
				double averageHeight = (vertex.Z + vertex2.Z + vertex3.Z) / 3.0;
				ExcelReportWriter.SetNumberValueWithNewRow(writer, ref processRow, "セルIY", beginRow, converter.ToLinearValue(averageHeight, LinearType.Meter, 0), ref row);
				// Plan area from the cross product of two edges, halved and made positive so that
				// vertex order does not matter. For vertices (0,0), (4,0) and (0,3): 0·(−3) −
				// 4·(−3) = 12, and 12 / 2 = 6.
				double triangleArea = Math.Abs(((vertex.X - vertex3.X) * (vertex2.Y - vertex3.Y) - (vertex2.X - vertex3.X) * (vertex.Y - vertex3.Y)) / 2.0);
				ExcelReportWriter.SetNumberValueWithNewRow(writer, ref processRow, "セルGS", beginRow, converter.ToAreaValue(triangleArea), ref row);
				ExcelReportWriter.SetNumberValueWithNewRow(writer, ref processRow, "セルGR", beginRow, converter.ToVolumeValue(triangleArea * averageHeight), ref row);
				// Heights within ±ErrorTolerance are labelled zero; above that they are labelled
				// fill, and below it cut.
				if (averageHeight > ErrorTolerance)
				{
					ExcelReportWriter.SetValueWithNewRow(writer, ref processRow, "セルGX", beginRow, StrongTypedStringTable.JapaneseEarthworkReport_VolumeTypeFill, ref row);
				}
				else if (averageHeight < 0.0 - ErrorTolerance)
				{
					ExcelReportWriter.SetValueWithNewRow(writer, ref processRow, "セルGX", beginRow, StrongTypedStringTable.JapaneseEarthworkReport_VolumeTypeCut, ref row);
				}
				else
				{
					ExcelReportWriter.SetValueWithNewRow(writer, ref processRow, "セルGX", beginRow, StrongTypedStringTable.JapaneseEarthworkReport_VolumeTypeZero, ref row);
				}
				beginRow++;
				// Integer progress from 0 to 30. For example, with 300 triangles the step is 10,
				// and triangle 11 reports 30·11/300 = 1.
				if (triangleIndex > nextProgressAt)
				{
					nextProgressAt += progressStep;
					Progress = 30 * triangleIndex / numberOfTriangles;
				}
				triangleIndex++;
			}
		}

		/// <summary>
		/// Removes the two map objects that Calculate added to the world view. Nothing is removed
		/// unless both maps exist.
		/// </summary>
		internal override void DeleteVolumeObject()
		{
			if (m_InitialSurfaceCutFillMap != null && m_FinalSurfaceCutFillMap != null)
			{
				WorldView worldView = (WorldView)m_Project.GetMemberContainer(MandatoryContainers.WorldViewContainer);
				worldView.Remove(m_InitialSurfaceCutFillMap.SerialNumber);
				worldView.Remove(m_FinalSurfaceCutFillMap.SerialNumber);
			}
		}
	}
}
