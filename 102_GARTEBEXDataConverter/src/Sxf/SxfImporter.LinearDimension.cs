/*
 * Builds one linear-dimension entity from a flat set of record fields: style codes, dimension-line
 * endpoints, two optional extension lines, two arrows and optional text. Style codes go through
 * the class's CadValue mapping helpers. The presence flags for the extension lines and arrows then
 * choose the dimension type and the pair of measured points. When text is present, it is imported
 * through ImportText and ImportAnnotation, and only the resulting serial is kept. The line length,
 * stretch, extension offset and oblique angle are then derived from IntersectLines and Distance
 * results. Earlier branches overwrite some flag and direction locals that later sections test
 * again, so the order of the sections matters.
 */
using System;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;

namespace GARTEBEX.Data.Converter.Sxf
{
    public partial class SxfImporter : IImporter
    {
        /// <summary>
        /// Every input coordinate is two-dimensional and is lifted onto a single Z value further
        /// down. The result is a one-element array holding only the dimension entity. Any text
        /// entity created on the way is passed to ImportAnnotation and is not returned, so callers
        /// get just the dimension.
        /// </summary>
        private ImportTransactionData[] ImportLinearDimension(IntPtr handle, int sheetIndex, string name, IMemberManagement memberManagement,
            int layer, int color, int lineType, int lineWidth,
            double dimensionStartX, double dimensionStartY, double dimensionEndX, double dimensionEndY,
            int extension1Flag, double extension1OriginX, double extension1OriginY, double extension1StartX, double extension1StartY, double extension1EndX, double extension1EndY,
            int extension2Flag, double extension2OriginX, double extension2OriginY, double extension2StartX, double extension2StartY, double extension2EndX, double extension2EndY,
            int arrow1Code, int arrow1Direction, double arrow1X, double arrow1Y, double arrow1Scale,
            int arrow2Code, int arrow2Direction, double arrow2X, double arrow2Y, double arrow2Scale,
            int textFlag, int textFont, string text, double textX, double textY, double textHeight, double textWidth, double textSpacing, double textAngle, double textSlant, int textAlignment, int textDirection)
        {
            LinearDimensionData linearDimensionDatum = new LinearDimensionData();
            // Layer, colour, line style and weight are the only style fields taken from the
            // record. The scale, visibility, thickness, normal and dimension style serial that
            // follow are fixed values, identical for every record.
            linearDimensionDatum.m_Layer = LayerFromCadValue(layer);
            linearDimensionDatum.m_Color = ColorFromCadValue(color);
            linearDimensionDatum.m_LineStyle = LineStyleFromCadValue(lineType);
            linearDimensionDatum.m_Weight = WeightFromCadValue(lineWidth);
            linearDimensionDatum.m_LineTypeScale = global::a.d(2);
            linearDimensionDatum.m_Visible = global::a.xl(1) != 0;
            linearDimensionDatum.m_EntityThickness = global::a.d(0);
            linearDimensionDatum.m_Normal = new Vector3D(global::a.d(0), global::a.d(0), global::a.d(2));
            linearDimensionDatum.m_DimensionStyleSerial = (uint)global::a.xl(51);

            // Arrow 1's direction wins whenever it is non-zero, and arrow 2's is only a fallback.
            // A record with two different non-zero directions therefore takes arrow 1's value.
            int arrowDirection = arrow1Direction != 0 ? arrow1Direction : arrow2Direction;
            // Only two direction values map to an explicit mode. Any other value, including zero
            // when neither arrow has a direction, falls through to Automatic.
            if (arrowDirection == global::a.xl(1))
            {
                linearDimensionDatum.m_ArrowDirection = ArrowDirectionMode.Right;
            }
            else if (arrowDirection == global::a.xl(4))
            {
                linearDimensionDatum.m_ArrowDirection = ArrowDirectionMode.Left;
            }
            else
            {
                linearDimensionDatum.m_ArrowDirection = ArrowDirectionMode.Automatic;
            }
            // An extension line is drawn only when its flag equals the same lookup that every
            // later presence test in this method uses. Any other flag value is treated the same
            // way as zero.
            linearDimensionDatum.m_DrawExtensionLine1 = extension1Flag == global::a.xl(1);
            linearDimensionDatum.m_DrawExtensionLine2 = extension2Flag == global::a.xl(1);
            // The arrow type depends on both the code and the direction. The size comes from the
            // code and scale through ArrowSizeFromCode, and is then converted with
            // DistanceFromCadValue like other lengths.
            linearDimensionDatum.m_Arrow1Type = ArrowTypeFromCode(arrow1Code, arrow1Direction);
            linearDimensionDatum.m_Arrow1Size = DistanceFromCadValue(ArrowSizeFromCode(arrow1Code, arrow1Scale));
            linearDimensionDatum.m_Arrow2Type = ArrowTypeFromCode(arrow2Code, arrow2Direction);
            linearDimensionDatum.m_Arrow2Size = DistanceFromCadValue(ArrowSizeFromCode(arrow2Code, arrow2Scale));

            // All eleven points share one Z value from the same call, so every later vector angle,
            // intersection and distance is taken within a single plane.
            Point3D dimensionStart = new Point3D(dimensionStartX, dimensionStartY, global::a.d(0));
            Point3D dimensionEnd = new Point3D(dimensionEndX, dimensionEndY, global::a.d(0));
            Point3D textPoint = new Point3D(textX, textY, global::a.d(0));
            Point3D extension1Origin = new Point3D(extension1OriginX, extension1OriginY, global::a.d(0));
            Point3D extension1Start = new Point3D(extension1StartX, extension1StartY, global::a.d(0));
            Point3D extension1End = new Point3D(extension1EndX, extension1EndY, global::a.d(0));
            Point3D extension2Origin = new Point3D(extension2OriginX, extension2OriginY, global::a.d(0));
            Point3D extension2Start = new Point3D(extension2StartX, extension2StartY, global::a.d(0));
            Point3D extension2End = new Point3D(extension2EndX, extension2EndY, global::a.d(0));
            Point3D arrow1Point = new Point3D(arrow1X, arrow1Y, global::a.d(0));
            Point3D arrow2Point = new Point3D(arrow2X, arrow2Y, global::a.d(0));

            // With textFlag zero, the location is built from the summed dimension-line endpoints
            // scaled by a constant. Any other textFlag projects the text point onto the dimension
            // line through ProjectPointOnLine. A textFlag that is non-zero but not the present
            // value takes the projection here, yet skips the text import and text geometry below.
            if (textFlag == 0)
            {
                linearDimensionDatum.m_LocationPoint = new Point3D((dimensionStart.X + dimensionEnd.X) * global::a.d(25), (dimensionStart.Y + dimensionEnd.Y) * global::a.d(25), global::a.d(0));
            }
            else
            {
                linearDimensionDatum.m_LocationPoint = ProjectPointOnLine(textPoint.X, textPoint.Y, dimensionStart.X, dimensionStart.Y, dimensionEnd.X, dimensionEnd.Y);
            }

            // With both extension lines present, the type is Aligned when IsZeroAngle accepts the
            // included angle between the origin-to-origin vector and the dimension line. Otherwise
            // the dimension line's own angle is tested against two pairs of constants to choose
            // Horizontal, then Vertical, and Aligned is the fallback. The measured points are
            // always the two extension origins.
            if (extension1Flag == global::a.xl(1) && extension2Flag == global::a.xl(1))
            {
                Vector3D targetVector = new Vector3D(extension1Origin, extension2Origin);
                Vector3D dimensionVector = new Vector3D(dimensionStart, dimensionEnd);
                if (IsZeroAngle(Vector3D.IncludedAngle(targetVector, dimensionVector)))
                {
                    linearDimensionDatum.m_DimensionType = LinearDimensionType.Aligned;
                }
                else if (IsZeroAngle(dimensionVector.Angle) || IsZeroAngle(dimensionVector.Angle - global::a.d(20)))
                {
                    linearDimensionDatum.m_DimensionType = LinearDimensionType.Horizontal;
                }
                else if (IsZeroAngle(dimensionVector.Angle - global::a.d(10)) || IsZeroAngle(dimensionVector.Angle - global::a.d(27)))
                {
                    linearDimensionDatum.m_DimensionType = LinearDimensionType.Vertical;
                }
                else
                {
                    linearDimensionDatum.m_DimensionType = LinearDimensionType.Aligned;
                }
                linearDimensionDatum.m_MeasurementTarget = new DimensionMeasurementTarget(extension1Origin, extension2Origin);
            }
            else if (extension1Flag == global::a.xl(1))
            {
                Point3D intersection;
                // With both arrows present, the missing second origin is rebuilt from the first.
                // Arrow 2's point is shifted by the offset from arrow 1's point to extension 1's
                // origin. For example, arrow 1 at (0,0), origin 1 at (0,-5) and arrow 2 at (10,0)
                // give origin 2 at (10,-5).
                if (arrow1Direction != 0 && arrow2Direction != 0)
                {
                    extension2Origin = arrow2Point + new Vector3D(extension1Origin - arrow1Point);
                    linearDimensionDatum.m_DimensionType = LinearDimensionType.Aligned;
                    linearDimensionDatum.m_MeasurementTarget = new DimensionMeasurementTarget(extension1Origin, extension2Origin);
                }
                else if (IntersectLines(dimensionStart.X, dimensionStart.Y, dimensionEnd.X, dimensionEnd.Y, extension1Start.X, extension1Start.Y, extension1End.X, extension1End.Y, out intersection))
                {
                    // The length, extension offset and oblique-angle sections test extension1Flag
                    // again, so this overwrite changes which branches they take for this record.
                    extension1Flag = global::a.xl(0);
                    linearDimensionDatum.m_DimensionType = LinearDimensionType.Aligned;
                    if (arrow2Direction != 0)
                    {
                        linearDimensionDatum.m_MeasurementTarget = new DimensionMeasurementTarget(intersection, arrow2Point);
                    }
                    else
                    {
                        linearDimensionDatum.m_MeasurementTarget = new DimensionMeasurementTarget(intersection, dimensionEnd);
                    }
                }
                else
                {
                    // With no arrows and no crossing, both arrow directions are overwritten before
                    // the later length tests read them. The measured points fall back to the
                    // dimension line's own endpoints.
                    arrow1Direction = global::a.xl(0);
                    arrow2Direction = global::a.xl(0);
                    linearDimensionDatum.m_DimensionType = LinearDimensionType.Aligned;
                    linearDimensionDatum.m_MeasurementTarget = new DimensionMeasurementTarget(dimensionStart, dimensionEnd);
                }
            }
            else if (extension2Flag == global::a.xl(1))
            {
                Point3D intersection;
                if (arrow1Direction != 0 && arrow2Direction != 0)
                {
                    extension1Origin = arrow1Point + new Vector3D(extension2Origin - arrow2Point);
                    linearDimensionDatum.m_DimensionType = LinearDimensionType.Aligned;
                    linearDimensionDatum.m_MeasurementTarget = new DimensionMeasurementTarget(extension1Origin, extension2Origin);
                }
                else if (IntersectLines(dimensionStart.X, dimensionStart.Y, dimensionEnd.X, dimensionEnd.Y, extension2Start.X, extension2Start.Y, extension2End.X, extension2End.Y, out intersection))
                {
                    extension2Flag = global::a.xl(0);
                    linearDimensionDatum.m_DimensionType = LinearDimensionType.Aligned;
                    if (arrow1Direction != 0)
                    {
                        linearDimensionDatum.m_MeasurementTarget = new DimensionMeasurementTarget(arrow1Point, intersection);
                    }
                    else
                    {
                        linearDimensionDatum.m_MeasurementTarget = new DimensionMeasurementTarget(dimensionStart, intersection);
                    }
                }
                else
                {
                    arrow1Direction = global::a.xl(0);
                    arrow2Direction = global::a.xl(0);
                    linearDimensionDatum.m_DimensionType = LinearDimensionType.Aligned;
                    linearDimensionDatum.m_MeasurementTarget = new DimensionMeasurementTarget(dimensionStart, dimensionEnd);
                }
            }
            else
            {
                // Without extension lines the type is always Aligned. Each end of the measured
                // pair is that arrow's point when the arrow has a direction, otherwise the
                // matching dimension-line endpoint.
                linearDimensionDatum.m_DimensionType = LinearDimensionType.Aligned;
                if (arrow1Direction != 0 && arrow2Direction != 0)
                {
                    linearDimensionDatum.m_MeasurementTarget = new DimensionMeasurementTarget(arrow1Point, arrow2Point);
                }
                else if (arrow1Direction != 0)
                {
                    linearDimensionDatum.m_MeasurementTarget = new DimensionMeasurementTarget(arrow1Point, dimensionEnd);
                }
                else if (arrow2Direction != 0)
                {
                    linearDimensionDatum.m_MeasurementTarget = new DimensionMeasurementTarget(dimensionStart, arrow2Point);
                }
                else
                {
                    linearDimensionDatum.m_MeasurementTarget = new DimensionMeasurementTarget(dimensionStart, dimensionEnd);
                }
            }

            // The serial keeps this default unless ImportText yields exactly one transaction,
            // which ImportAnnotation then turns into a serial. With any other count, the
            // ImportText result is dropped and the dimension carries no annotation link.
            linearDimensionDatum.m_AnnotationSerial = (uint)global::a.xl(0);
            if (textFlag == global::a.xl(1))
            {
                ImportTransactionData[] importTransactionDataArray = ImportText(layer, color, textFont, text, textX, textY, textHeight, textWidth, textSpacing, textAngle, textSlant, textAlignment, textDirection);
                if (importTransactionDataArray.Length == global::a.xl(1))
                {
                    linearDimensionDatum.m_AnnotationSerial = ImportAnnotation(importTransactionDataArray[global::a.xl(0)], sheetIndex, memberManagement);
                }
            }
            // The text placement modes are fixed for every record. The edited text is set to the
            // record's text even when textFlag marks the text as absent.
            linearDimensionDatum.m_TextPosition = TextPositionMode.Automatic;
            linearDimensionDatum.m_TextOrientation = TextOrientationMode.Aligned;
            linearDimensionDatum.m_TextHorizontalPosition = TextHorizontalPositionMode.Centered;
            linearDimensionDatum.m_EditedText = text;
            linearDimensionDatum.m_IndependentText = global::a.xl(1) != 0;

            if (textFlag == global::a.xl(1))
            {
                Point3D textStart;
                Point3D textEnd;
                // ComputeTextLine yields the endpoints of the text's extent, which are then
                // flattened to the shared Z value.
                ComputeTextLine(textX, textY, textHeight, textWidth, textAngle, textAlignment, textDirection, out textStart, out textEnd);
                textStart = new Point3D(textStart.X, textStart.Y, global::a.d(0));
                textEnd = new Point3D(textEnd.X, textEnd.Y, global::a.d(0));
                double startParameter;
                double endParameter;
                Point3D startFoot;
                Point3D endFoot;
                // Each text endpoint is passed to Line2D.IsThruPoint against the dimension line,
                // giving a parameter along that line and a foot point. The tests below compare
                // these parameters with one lower and one upper constant.
                Line2D.IsThruPoint(ref dimensionStart, ref dimensionEnd, ref textStart, out startParameter, out startFoot);
                Line2D.IsThruPoint(ref dimensionStart, ref dimensionEnd, ref textEnd, out endParameter, out endFoot);
                Point3D intersection;
                // The first two cases handle text lying wholly outside the line. An end parameter
                // below the lower bound measures from the start to the text end's foot. A start
                // parameter above the upper bound measures from the end to the text start's foot.
                if (endParameter < global::a.d(0))
                {
                    linearDimensionDatum.m_DimensionLineLength = Distance(dimensionStart.X, dimensionStart.Y, endFoot.X, endFoot.Y);
                }
                else if (startParameter > global::a.d(2))
                {
                    linearDimensionDatum.m_DimensionLineLength = Distance(dimensionEnd.X, dimensionEnd.Y, startFoot.X, startFoot.Y);
                }
                else if (global::a.d(0) <= startParameter && extension1Flag == global::a.xl(1))
                {
                    if (IntersectLines(dimensionStart.X, dimensionStart.Y, dimensionEnd.X, dimensionEnd.Y, extension1Start.X, extension1Start.Y, extension1End.X, extension1End.Y, out intersection))
                    {
                        linearDimensionDatum.m_DimensionLineLength = Distance(intersection.X, intersection.Y, dimensionStart.X, dimensionStart.Y);
                    }
                    else
                    {
                        linearDimensionDatum.m_DimensionLineLength = global::a.d(0);
                    }
                }
                else if (endParameter <= global::a.d(2) && extension2Flag == global::a.xl(1))
                {
                    // On the second extension side the length runs from the crossing to the
                    // dimension line's end rather than its start.
                    if (IntersectLines(dimensionStart.X, dimensionStart.Y, dimensionEnd.X, dimensionEnd.Y, extension2Start.X, extension2Start.Y, extension2End.X, extension2End.Y, out intersection))
                    {
                        linearDimensionDatum.m_DimensionLineLength = Distance(intersection.X, intersection.Y, dimensionEnd.X, dimensionEnd.Y);
                    }
                    else
                    {
                        linearDimensionDatum.m_DimensionLineLength = global::a.d(0);
                    }
                }
                else if (global::a.d(0) <= startParameter && arrow1Direction != 0)
                {
                    // The arrow cases measure from the dimension line's own endpoint on that side
                    // to the arrow's point.
                    linearDimensionDatum.m_DimensionLineLength = Distance(dimensionStart.X, dimensionStart.Y, arrow1Point.X, arrow1Point.Y);
                }
                else if (endParameter <= global::a.d(2) && arrow2Direction != 0)
                {
                    linearDimensionDatum.m_DimensionLineLength = Distance(dimensionEnd.X, dimensionEnd.Y, arrow2Point.X, arrow2Point.Y);
                }
                else
                {
                    linearDimensionDatum.m_DimensionLineLength = global::a.d(0);
                }

                // Stretch is how far the text reaches past the dimension line. It is measured from
                // the start to the text start's foot when that parameter is below the lower bound,
                // or from the end to the text end's foot when the end parameter is above the upper
                // bound. In every other case it is zero.
                if (startParameter < global::a.d(0))
                {
                    linearDimensionDatum.m_DimensionLineStretch = Distance(dimensionStart.X, dimensionStart.Y, startFoot.X, startFoot.Y);
                }
                else if (endParameter > global::a.d(2))
                {
                    linearDimensionDatum.m_DimensionLineStretch = Distance(dimensionEnd.X, dimensionEnd.Y, endFoot.X, endFoot.Y);
                }
                else
                {
                    linearDimensionDatum.m_DimensionLineStretch = global::a.d(0);
                }
                // The text length comes straight from the record's width, not from the computed
                // text endpoints.
                linearDimensionDatum.m_DimensionTextLength = textWidth;
            }
            else
            {
                // Without text the same priority chain of extension 1, extension 2, arrow 1, arrow
                // 2 sets the length, but with no parameter conditions. Stretch and text length are
                // both zero.
                Point3D intersection;
                if (extension1Flag == global::a.xl(1))
                {
                    if (IntersectLines(dimensionStart.X, dimensionStart.Y, dimensionEnd.X, dimensionEnd.Y, extension1Start.X, extension1Start.Y, extension1End.X, extension1End.Y, out intersection))
                    {
                        linearDimensionDatum.m_DimensionLineLength = Distance(intersection.X, intersection.Y, dimensionStart.X, dimensionStart.Y);
                    }
                    else
                    {
                        linearDimensionDatum.m_DimensionLineLength = global::a.d(0);
                    }
                }
                else if (extension2Flag == global::a.xl(1))
                {
                    if (IntersectLines(dimensionStart.X, dimensionStart.Y, dimensionEnd.X, dimensionEnd.Y, extension2Start.X, extension2Start.Y, extension2End.X, extension2End.Y, out intersection))
                    {
                        linearDimensionDatum.m_DimensionLineLength = Distance(intersection.X, intersection.Y, dimensionEnd.X, dimensionEnd.Y);
                    }
                    else
                    {
                        linearDimensionDatum.m_DimensionLineLength = global::a.d(0);
                    }
                }
                else if (arrow1Direction != 0)
                {
                    linearDimensionDatum.m_DimensionLineLength = Distance(dimensionStart.X, dimensionStart.Y, arrow1Point.X, arrow1Point.Y);
                }
                else if (arrow2Direction != 0)
                {
                    linearDimensionDatum.m_DimensionLineLength = Distance(dimensionEnd.X, dimensionEnd.Y, arrow2Point.X, arrow2Point.Y);
                }
                else
                {
                    linearDimensionDatum.m_DimensionLineLength = global::a.d(0);
                }
                linearDimensionDatum.m_DimensionLineStretch = global::a.d(0);
                linearDimensionDatum.m_DimensionTextLength = global::a.d(0);
            }

            // The offset is the gap between an extension origin and the start of its drawn line.
            // Extension line stretch runs from where the line crosses the dimension line to the
            // line's end, and is zero without a crossing. Extension 2 is used only when extension
            // 1's flag, possibly overwritten earlier, fails the presence test.
            if (extension1Flag == global::a.xl(1))
            {
                linearDimensionDatum.m_ExtensionLineOffset = Distance(extension1Origin.X, extension1Origin.Y, extension1Start.X, extension1Start.Y);
                Point3D intersection;
                if (IntersectLines(dimensionStart.X, dimensionStart.Y, dimensionEnd.X, dimensionEnd.Y, extension1Start.X, extension1Start.Y, extension1End.X, extension1End.Y, out intersection))
                {
                    linearDimensionDatum.m_ExtensionLineStretch = Distance(intersection.X, intersection.Y, extension1End.X, extension1End.Y);
                }
                else
                {
                    linearDimensionDatum.m_ExtensionLineStretch = global::a.d(0);
                }
            }
            else if (extension2Flag == global::a.xl(1))
            {
                linearDimensionDatum.m_ExtensionLineOffset = Distance(extension2Origin.X, extension2Origin.Y, extension2Start.X, extension2Start.Y);
                Point3D intersection;
                if (IntersectLines(dimensionStart.X, dimensionStart.Y, dimensionEnd.X, dimensionEnd.Y, extension2Start.X, extension2Start.Y, extension2End.X, extension2End.Y, out intersection))
                {
                    linearDimensionDatum.m_ExtensionLineStretch = Distance(intersection.X, intersection.Y, extension2End.X, extension2End.Y);
                }
                else
                {
                    linearDimensionDatum.m_ExtensionLineStretch = global::a.d(0);
                }
            }
            else
            {
                linearDimensionDatum.m_ExtensionLineOffset = global::a.d(0);
                linearDimensionDatum.m_ExtensionLineStretch = global::a.d(0);
            }

            // The oblique angle compares the extension line's direction with the dimension line's
            // direction plus a constant, and the difference goes through NormalizeAngle. When
            // neither flag passes, the angle keeps its initial value.
            double obliqueAngle = global::a.d(0);
            if (extension1Flag == global::a.xl(1))
            {
                Vector3D dimensionVector = new Vector3D(dimensionStart, dimensionEnd);
                Vector3D extensionVector = new Vector3D(extension1Start, extension1End);
                obliqueAngle = NormalizeAngle(extensionVector.Angle - (dimensionVector.Angle + global::a.d(10)));
            }
            else if (extension2Flag == global::a.xl(1))
            {
                Vector3D dimensionVector = new Vector3D(dimensionStart, dimensionEnd);
                Vector3D extensionVector = new Vector3D(extension2Start, extension2End);
                obliqueAngle = NormalizeAngle(extensionVector.Angle - (dimensionVector.Angle + global::a.d(10)));
            }
            // Magnitudes under a small threshold snap back to the initial value. Values in two
            // ranges are then shifted down by two different constants, and the result is clamped
            // between two limits converted by ToRadians. Each step works on the output of the
            // previous one, so their order matters.
            if (Math.Abs(obliqueAngle) < global::a.d(23))
            {
                obliqueAngle = global::a.d(0);
            }
            if (global::a.d(10) < obliqueAngle && obliqueAngle <= global::a.d(27))
            {
                obliqueAngle -= global::a.d(20);
            }
            else if (obliqueAngle >= global::a.d(27))
            {
                obliqueAngle -= global::a.d(22);
            }
            if (obliqueAngle < ToRadians(global::a.d(28)))
            {
                obliqueAngle = ToRadians(global::a.d(28));
            }
            else if (obliqueAngle > ToRadians(global::a.d(29)))
            {
                obliqueAngle = ToRadians(global::a.d(29));
            }
            // Only the dimension is returned. The annotation was already handed to
            // ImportAnnotation, and its serial alone is stored on the entity.
            linearDimensionDatum.m_ExtensionLineObliqueAngle = obliqueAngle;
            return new ImportTransactionData[] { linearDimensionDatum };
        }
    }
}
