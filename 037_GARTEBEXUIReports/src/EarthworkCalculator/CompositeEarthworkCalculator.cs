/*
 * Computes composite-method earthwork volumes between an initial and a final surface, then writes
 * a spreadsheet report with one row per triangle. Calculate runs the base calculation and then
 * finds or creates a cut/fill map model in the world view, using the name from the project's
 * isopach setting. It passes that model to the volume computation and stores totals, elevations
 * and average height in the shared result fields. WriteDetail needs Calculate to have run first,
 * because it reads m_VisualizeObject and m_EarthworkResult. It calls WriteHeader for the summary
 * block and column headings, then emits the triangle rows; the increment flag swaps east and north
 * columns in both.
 */
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Spreadsheet;
using GARTEBEX.ViewModel.Element;
using GARTEBEX.ViewModel.EnumType;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;

namespace GARTEBEX.UI.Reports.EarthworkCalculator
{
    public class CompositeEarthworkCalculator : EarthWorkReportCalculator
    {
        public CompositeEarthworkCalculator(Project project, Model3D initial, Model3D final)
            : base(project, initial, final)
        {
        }

        internal override ComputationMethodType ComputationMethod => ComputationMethodType.Composite;

        /// <summary>
        /// Used as the worksheet name in WriteDetail and as the computation-method value in the
        /// header block.
        /// </summary>
        protected override string ComputationMethodName => StrongTypedStringTable.JapaneseEarthworkReport_MethodName_Composite;

        internal override void Calculate()
        {
            // The base work runs first; the steps below then assign the volume, area and elevation
            // fields of m_EarthworkResult.
            base.Calculate();

            // gResults is filled by ComputeVolumes through its ref parameter; these settings
            // choose the composite method and the multi-polyline summary.
            var gSettings = new global::Brimeto.Vce.Gem.DtmVolumes.Settings();
            gSettings.method = global::Brimeto.Vce.Gem.DtmVolumes.Method.Composite;
            gSettings.summary = global::Brimeto.Vce.Gem.DtmVolumes.Summary.Recap2MultiPolyline;
            var gResults = new global::Brimeto.Vce.Gem.DtmVolumes.Results();

            // The boundary is set only when one exists, so without one the settings keep their
            // default boundary.
            if (m_Boundary != null)
            {
                gSettings.boundary = m_Boundary;
            }

            var isopachName = "";
            if (m_Project != null)
            {
                // The model name and the intersect method both come from the project's composite
                // settings; a null name is replaced so FindName and the Name assignment below get
                // a non-null string.
                var settings = Model3DCompSettings.ProvideSettingsObject(m_Project);
                isopachName = settings.IsopachName;
                if (isopachName == null || isopachName.Length < 1)
                {
                    isopachName = "";
                }

                // Stored in gSettings so the same method reaches both the volume computation and a
                // newly created map.
                gSettings.intersectMethod = settings.DefaultIsopachCalculationMethod;
            }

            var worldView = (WorldView)m_Project.GetMemberContainer(MandatoryContainers.WorldView);
            // Looks up any earlier map by the isopach name so repeated runs reuse one model
            // instead of adding another.
            var cutFillModel = Model3D.FindName(worldView, isopachName);
            if (cutFillModel != null)
            {
                // An existing map is kept only when it is a SurfaceCutFillMap whose IHaveUcs
                // status matches the final surface's; for example, a map without IHaveUcs is
                // removed when the final surface has it, and is rebuilt below.
                if (cutFillModel is SurfaceCutFillMap && (cutFillModel is IHaveUcs != m_FinalSurface is IHaveUcs))
                {
                    worldView.Remove(cutFillModel.SerialNumber);
                    cutFillModel = null;
                }
                else if (cutFillModel is SurfaceCutFillMap == false)
                {
                    // A model that holds the isopach name but is not a SurfaceCutFillMap is
                    // removed, because the new map reuses that name.
                    worldView.Remove(cutFillModel.SerialNumber);
                    cutFillModel = null;
                }
            }

            if (cutFillModel == null)
            {
                // The projected map type is chosen when either surface has a UCS, not only the
                // final one.
                if (m_InitialSurface is IHaveUcs || m_FinalSurface is IHaveUcs)
                {
                    // ProjectMap use ucs surface absolute coords
                    cutFillModel = (Model3D)worldView.Add(typeof(ProjectedCutFillMap).GUID);
                }
                else
                {
                    cutFillModel = (Model3D)worldView.Add(typeof(SurfaceCutFillMap).GUID);
                }

                // The new map is hidden and named so the lookup above finds it on the next run.
                cutFillModel.Classification = SurfaceClassification.EarthworksSurface;
                cutFillModel.Name = isopachName;
                cutFillModel.Mode = DisplayMode.Off;

                // Source surfaces and the intersect method are wired only when the created model
                // is a SurfaceCutFillMap.
                if (cutFillModel is SurfaceCutFillMap scfm)
                {
                    cutFillModel.IgnoreOneCalculateMessage = true;
                    scfm.ExistingSurfaceSerialNumber = m_InitialSurface.SerialNumber;
                    scfm.ProposedSurfaceSerialNumber = m_FinalSurface.SerialNumber;
                    scfm.SurfaceIntersectMethod = gSettings.intersectMethod;
                }
            }
            else
            {
                // Update Isopach if tin is exist on current project.
                cutFillModel.ResetSurface();
            }

            // Kept so WriteDetail and WriteHeader can read the map's triangles and triangle count.
            m_VisualizeObject = cutFillModel;

            // Fills both gResults and the cut/fill model that is passed in.
            Model3D.ComputeVolumes(gSettings, m_InitialSurface, m_FinalSurface, cutFillModel, ref gResults);

            // The results hold per-item volumes, so the totals are their sums.
            m_EarthworkResult.FillVolume = gResults.volumesFill.Sum();
            m_EarthworkResult.CutVolume = gResults.volumesCut.Sum();
            // Net volume is fill minus cut; for example, fill 120 and cut 80 give 40.
            m_EarthworkResult.ComputedVolume = m_EarthworkResult.FillVolume - m_EarthworkResult.CutVolume;
            // The evaluated area covers cut, fill and zero regions together.
            m_EarthworkResult.EvaluatedArea = gResults.areaCut + gResults.areaFill + gResults.areaZero;
            if (cutFillModel != null)
            {
                m_EarthworkResult.MaxElevation = cutFillModel.MaxElevation;
                m_EarthworkResult.MinElevation = cutFillModel.MinElevation;
            }
            // Guards the division; with zero area, AverageHeight keeps its previous value. For
            // example, 40 over 200 gives 0.2.
            if (m_EarthworkResult.EvaluatedArea != 0.0)
            {
                m_EarthworkResult.AverageHeight = m_EarthworkResult.ComputedVolume / m_EarthworkResult.EvaluatedArea;
            }
            // Set only after every step above completes without throwing.
            m_CalculationSucceeded = true;
        }

        /// <summary>
        /// Writes the summary header, then one spreadsheet row per triangle of the cut/fill map,
        /// and returns true whenever the loop finishes.
        /// </summary>
        internal override bool WriteDetail(ExcelReportWriter writer, bool increment)
        {
            // rowIndex and reportRowCount are cursors passed by ref. WriteHeader advances
            // reportRowCount past its block, so the data starts below it, and rowIndex is reset
            // afterwards.
            var rowIndex = 0;
            var reportRowCount = 1;
            var cutFillMap = m_VisualizeObject as SurfaceCutFillMap;
            var unitConverter = new UnitConverter(m_Project);

            writer.SheetName = ComputationMethodName;
            WriteHeader(writer, ref rowIndex, ref reportRowCount, increment, unitConverter);

            rowIndex = 0;
            Row currentRow = null;
            // WriteHeader turned AddSuffix on for its summary values; the data cells are written
            // with it off.
            unitConverter.AddSuffix = false;

            var eastOne = "C";
            var northOne = "B";
            var eastTwo = "E";
            var northTwo = "D";
            var eastThree = "B6";
            var northThree = "F";

            // Without increment, the east and north columns of each point swap places, matching
            // the heading order WriteHeader chose.
            if (!increment)
            {
                eastOne = "B";
                northOne = "C";
                eastTwo = "D";
                northTwo = "E";
                eastThree = "F";
                northThree = "B6";
            }

            var triangleCount = ((Model3D)cutFillMap).NumberOfTriangles;
            // Progress advances in steps of one thirty-fourth of the triangles; with 340 triangles
            // the step is 10.
            var progressStep = triangleCount / 34;
            var nextProgress = progressStep;

            for (var i = 0; i < triangleCount; i++)
            {
                ((Model3D)cutFillMap).GetTriangleVertex(i, 0, out var _, out var p1);
                ((Model3D)cutFillMap).GetTriangleVertex(i, 1, out var _, out var p2);
                ((Model3D)cutFillMap).GetTriangleVertex(i, 2, out var _, out var p3);

                // Counts data rows on the writer in step with reportRowCount.
                writer.OneReportRowCount++;

                // The first cell is the 1-based triangle number.
                ExcelReportWriter.SetValueWithNewRow(writer, ref rowIndex, "", reportRowCount, (double)(i + 1), ref currentRow);
                ExcelReportWriter.SetNumberValueWithNewRow(writer, ref rowIndex, eastOne, reportRowCount, unitConverter.ToCoordinateValue(p1.X, CoordinateType.Easting, 0), ref currentRow);
                ExcelReportWriter.SetNumberValueWithNewRow(writer, ref rowIndex, northOne, reportRowCount, unitConverter.ToCoordinateValue(p1.Y, CoordinateType.Northing, 0), ref currentRow);
                ExcelReportWriter.SetNumberValueWithNewRow(writer, ref rowIndex, "", reportRowCount, unitConverter.ToCoordinateValue(p1.Z, CoordinateType.Elevation, 0), ref currentRow);

                ExcelReportWriter.SetNumberValueWithNewRow(writer, ref rowIndex, eastTwo, reportRowCount, unitConverter.ToCoordinateValue(p2.X, CoordinateType.Easting, 0), ref currentRow);
                ExcelReportWriter.SetNumberValueWithNewRow(writer, ref rowIndex, northTwo, reportRowCount, unitConverter.ToCoordinateValue(p2.Y, CoordinateType.Northing, 0), ref currentRow);
                ExcelReportWriter.SetNumberValueWithNewRow(writer, ref rowIndex, "", reportRowCount, unitConverter.ToCoordinateValue(p2.Z, CoordinateType.Elevation, 0), ref currentRow);

                ExcelReportWriter.SetNumberValueWithNewRow(writer, ref rowIndex, eastThree, reportRowCount, unitConverter.ToCoordinateValue(p3.X, CoordinateType.Easting, 0), ref currentRow);
                ExcelReportWriter.SetNumberValueWithNewRow(writer, ref rowIndex, northThree, reportRowCount, unitConverter.ToCoordinateValue(p3.Y, CoordinateType.Northing, 0), ref currentRow);
                ExcelReportWriter.SetNumberValueWithNewRow(writer, ref rowIndex, "", reportRowCount, unitConverter.ToCoordinateValue(p3.Z, CoordinateType.Elevation, 0), ref currentRow);

                // The mean of the three vertex Z values of the map triangle; for example, Z values
                // 0.3, 0.6 and 0.0 give 0.3.
                var diff = (p1.Z + p2.Z + p3.Z) / 3.0;
                ExcelReportWriter.SetNumberValueWithNewRow(writer, ref rowIndex, "", reportRowCount, unitConverter.ToLinearValue(diff, LinearType.Meters, 0), ref currentRow);

                // Half the absolute cross product of two edges gives the plan area. For (0,0),
                // (4,0) and (0,3): 0·(−3) − 4·(−3) = 12, and 12 / 2 = 6.
                var area = System.Math.Abs(((p1.X - p3.X) * (p2.Y - p3.Y) - (p2.X - p3.X) * (p1.Y - p3.Y)) / 2);
                ExcelReportWriter.SetNumberValueWithNewRow(writer, ref rowIndex, "", reportRowCount, unitConverter.ToAreaValue(area), ref currentRow);
                // Volume is plan area times mean Z, so the example above gives 6 × 0.3 = 1.8.
                ExcelReportWriter.SetNumberValueWithNewRow(writer, ref rowIndex, "", reportRowCount, unitConverter.ToVolumeValue(area * diff), ref currentRow);

                // Means within ±ErrorTolerance are labelled zero; only values beyond the band
                // count as fill or cut.
                if (diff > ErrorTolerance)
                {
                    ExcelReportWriter.SetValueWithNewRow(writer, ref rowIndex, "", reportRowCount, StrongTypedStringTable.JapaneseEarthworkReport_VolumeTypeFill, ref currentRow);
                }
                else if (diff < -ErrorTolerance)
                {
                    ExcelReportWriter.SetValueWithNewRow(writer, ref rowIndex, "", reportRowCount, StrongTypedStringTable.JapaneseEarthworkReport_VolumeTypeCut, ref currentRow);
                }
                else
                {
                    ExcelReportWriter.SetValueWithNewRow(writer, ref rowIndex, "", reportRowCount, StrongTypedStringTable.JapaneseEarthworkReport_VolumeTypeZero, ref currentRow);
                }

                // Moves to the next report row for the next triangle.
                reportRowCount++;

                // Updates Progress only after passing the next threshold. With 340 triangles, i =
                // 11 gives 34 × 11 / 340 = 1 by integer division, and the threshold then moves to
                // 20.
                if (i > nextProgress)
                {
                    nextProgress += progressStep;
                    Progress = 34 * i / triangleCount;
                }
            }

            return true;
        }

        /// <summary>
        /// Writes the title, the summary values and the two heading rows for the triangle table,
        /// and leaves reportRowCount on the first data row.
        /// </summary>
        private void WriteHeader(ExcelReportWriter writer, ref int rowIndex, ref int reportRowCount, bool increment, UnitConverter unitConverter)
        {
            var cutFillMap = m_VisualizeObject as SurfaceCutFillMap;
            var labelColumn = "A3";
            var pointOneColumn = "";
            var pointTwoColumn = "";
            var pointThreeColumn = "";

            // Summary values are written with AddSuffix on; WriteDetail turns it off again for its
            // data.
            unitConverter.AddSuffix = true;
            ExcelReportWriter.SetValue(writer, ref rowIndex, labelColumn, reportRowCount++, StrongTypedStringTable.JapaneseEarthworkReport_Title);
            // The title goes on row 1 and row 2 stays empty, so the summary pairs start on row 3
            // when the count starts at 1.
            reportRowCount++;

            // Each label and value pair takes its own row; eleven pairs fill rows 3 to 13.
            ExcelReportWriter.SetPairValue(writer, ref rowIndex, labelColumn, pointOneColumn, reportRowCount++, StrongTypedStringTable.JapaneseEarthworkReport_InitialSurface, m_InitialSurface.Name);
            ExcelReportWriter.SetPairValue(writer, ref rowIndex, labelColumn, pointOneColumn, reportRowCount++, StrongTypedStringTable.JapaneseEarthworkReport_FinalSurface, m_FinalSurface.Name);
            ExcelReportWriter.SetPairValue(writer, ref rowIndex, labelColumn, pointOneColumn, reportRowCount++, StrongTypedStringTable.JapaneseEarthworkReport_ComputationMethod, ComputationMethodName);
            ExcelReportWriter.SetPairValue(writer, ref rowIndex, labelColumn, pointOneColumn, reportRowCount++, StrongTypedStringTable.JapaneseEarthworkReport_NumOfTIN, ((Model3D)cutFillMap).NumberOfTriangles);
            ExcelReportWriter.SetPairValue(writer, ref rowIndex, labelColumn, pointOneColumn, reportRowCount++, StrongTypedStringTable.JapaneseEarthworkReport_EvaluatedArea, unitConverter.ToAreaValue(m_EarthworkResult.EvaluatedArea));
            ExcelReportWriter.SetPairValue(writer, ref rowIndex, labelColumn, pointOneColumn, reportRowCount++, StrongTypedStringTable.JapaneseEarthworkReport_TotalCutVolume, unitConverter.ToVolumeValue(m_EarthworkResult.CutVolume));
            ExcelReportWriter.SetPairValue(writer, ref rowIndex, labelColumn, pointOneColumn, reportRowCount++, StrongTypedStringTable.JapaneseEarthworkReport_TotalFillVolume, unitConverter.ToVolumeValue(m_EarthworkResult.FillVolume));
            ExcelReportWriter.SetPairValue(writer, ref rowIndex, labelColumn, pointOneColumn, reportRowCount++, StrongTypedStringTable.JapaneseEarthworkReport_ComputedVolume, unitConverter.ToVolumeValue(m_EarthworkResult.ComputedVolume));
            ExcelReportWriter.SetPairValue(writer, ref rowIndex, labelColumn, pointOneColumn, reportRowCount++, StrongTypedStringTable.JapaneseEarthworkReport_MaxDifferenceHeight, unitConverter.ToLinearValue(m_EarthworkResult.MaxElevation, LinearType.Meters, 0));
            ExcelReportWriter.SetPairValue(writer, ref rowIndex, labelColumn, pointOneColumn, reportRowCount++, StrongTypedStringTable.JapaneseEarthworkReport_MinDifferenceHeight, unitConverter.ToLinearValue(m_EarthworkResult.MinElevation, LinearType.Meters, 0));
            ExcelReportWriter.SetPairValue(writer, ref rowIndex, labelColumn, pointOneColumn, reportRowCount++, StrongTypedStringTable.JapaneseEarthworkReport_AverageDiff, unitConverter.ToLinearValue(m_EarthworkResult.AverageHeight, LinearType.Meters, 0));
            // Leaves row 14 empty, so the point labels go on row 15.
            reportRowCount++;

            ExcelReportWriter.SetValue(writer, ref rowIndex, pointOneColumn, reportRowCount, StrongTypedStringTable.JapaneseEarthworkReport_PointOne);
            ExcelReportWriter.SetValue(writer, ref rowIndex, pointTwoColumn, reportRowCount, StrongTypedStringTable.JapaneseEarthworkReport_PointTwo);
            ExcelReportWriter.SetValue(writer, ref rowIndex, pointThreeColumn, reportRowCount, StrongTypedStringTable.JapaneseEarthworkReport_PointThree);
            // The column headings go on row 16, and the final increment leaves data starting on
            // row 17.
            reportRowCount++;

            ExcelReportWriter.SetValue(writer, ref rowIndex, labelColumn, reportRowCount, StrongTypedStringTable.JapaneseEarthworkReport_No);

            // The same increment flag that orders the data cells decides which heading goes in
            // which column for each point.
            var eastColumn = pointOneColumn;
            var northColumn = "";
            if (!increment)
            {
                eastColumn = "";
                northColumn = pointOneColumn;
            }
            ExcelReportWriter.SetValue(writer, ref rowIndex, eastColumn, reportRowCount, StrongTypedStringTable.JapaneseEarthworkReport_East);
            ExcelReportWriter.SetValue(writer, ref rowIndex, northColumn, reportRowCount, StrongTypedStringTable.JapaneseEarthWorkReport_North);
            ExcelReportWriter.SetValue(writer, ref rowIndex, "", reportRowCount, StrongTypedStringTable.JapaneseEarthworkReport_Difference);

            eastColumn = pointTwoColumn;
            northColumn = "";
            if (!increment)
            {
                eastColumn = "";
                northColumn = pointTwoColumn;
            }
            ExcelReportWriter.SetValue(writer, ref rowIndex, eastColumn, reportRowCount, StrongTypedStringTable.JapaneseEarthworkReport_East);
            ExcelReportWriter.SetValue(writer, ref rowIndex, northColumn, reportRowCount, StrongTypedStringTable.JapaneseEarthWorkReport_North);
            ExcelReportWriter.SetValue(writer, ref rowIndex, "", reportRowCount, StrongTypedStringTable.JapaneseEarthworkReport_Difference);

            eastColumn = pointThreeColumn;
            northColumn = "";
            if (!increment)
            {
                eastColumn = "";
                northColumn = pointThreeColumn;
            }
            ExcelReportWriter.SetValue(writer, ref rowIndex, eastColumn, reportRowCount, StrongTypedStringTable.JapaneseEarthworkReport_East);
            ExcelReportWriter.SetValue(writer, ref rowIndex, northColumn, reportRowCount, StrongTypedStringTable.JapaneseEarthWorkReport_North);
            ExcelReportWriter.SetValue(writer, ref rowIndex, "", reportRowCount, StrongTypedStringTable.JapaneseEarthworkReport_Difference);

            // The remaining headings follow the order of WriteDetail's last four cells: average,
            // area, volume and type.
            ExcelReportWriter.SetValue(writer, ref rowIndex, "", reportRowCount, StrongTypedStringTable.JapaneseEarthworkReport_AverageDiff);
            ExcelReportWriter.SetValue(writer, ref rowIndex, "", reportRowCount, StrongTypedStringTable.FinishedSurfaceReport_AreaLabel);
            ExcelReportWriter.SetValue(writer, ref rowIndex, "", reportRowCount, StrongTypedStringTable.JapaneseEarthworkReport_Volume);
            ExcelReportWriter.SetValue(writer, ref rowIndex, "", reportRowCount, StrongTypedStringTable.JapaneseEarthworkReport_VolumeType);
            reportRowCount++;
        }
    }
}
