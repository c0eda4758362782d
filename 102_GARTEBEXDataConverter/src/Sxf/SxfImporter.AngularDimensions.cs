/*
 * Converts one SXF angular dimension, already read into plain numbers, into a single dimension
 * element for import. It can produce either a bent rotated linear dimension or a bent angular
 * dimension. Both methods take the same steps. They map the arrow codes to an arrow direction,
 * type and size, and build planar points from the coordinates. They place the location point on
 * the arc at the middle angle, choose an end radius and two end points for the measured arc, and
 * attach a text element made through CreateMText and CreateEntity when textMode is 1. Finally they
 * derive the dimension line length and the extension line offset and stretch from whichever
 * extension line or arrow is present.
 */
using System;
using Brimeto.Vce.Core.Enumerations.Library;
using Brimeto.Vce.Data.Exceptions;
using Brimeto.Vce.Data.Import;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.Model;
using Brimeto.Vce.Diagnostics;
using Brimeto.Vce.Enumerations.Materials;
using Brimeto.Vce.Extensions;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Arc = Brimeto.Vce.Geometry.PolySeg.Segment.Arc;
using Brimeto.Vce.Interfaces.SnapIn;

namespace GARTEBEX.Data.Converter.Sxf
{
    public partial class SxfImporter : IImporter
    {
        /// <summary>
        /// Builds one bent, rotated linear dimension from an SXF angular dimension and always
        /// returns exactly one element. The angles are in degrees and are turned into radians
        /// through RadianToAngle. file and unitString are not read here.
        /// </summary>
        private ImportTransactionData[] ImportAngularDimensionAsLinear(IntPtr file, int primitiveSerial, string unitString, IMemberManagement memberManagement, int layerSerial, int colorSerial, int lineTypeSerial, int thicknessSerial, double centerX, double centerY, double radius, double startAngle, double endAngle, int extensionLine1Mode, double extension1X1, double extension1Y1, double extension1X2, double extension1Y2, double extension1X3, double extension1Y3, int extensionLine2Mode, double extension2X1, double extension2Y1, double extension2X2, double extension2Y2, double extension2X3, double extension2Y3, int arrow1Code1, int arrow1Code2, double arrow1X, double arrow1Y, double arrow1Scale, int arrow2Code1, int arrow2Code2, double arrow2X, double arrow2Y, double arrow2Scale, int textMode, int fontSerial, string text, double textX, double textY, double textHeight, double textWidth, double textSpacing, double textAngle, double textSlant, int textBasePoint, int textDirection)
        {
            // Every field is written on this one object, which becomes the only entry of the
            // returned array; the method has no early return.
            LinearDimensionData linearDimensionData = new LinearDimensionData();
            // The direction code comes from arrow 1 unless its second code is 0, in which case
            // arrow 2's second code is used. Code 1 gives MeasureDependent, code 4 gives Inside,
            // and any other value, including 0 from both arrows, falls to Outside. For example,
            // arrow1Code2 = 0 and arrow2Code2 = 4 gives Inside.
            switch (arrow1Code2 == 0 ? arrow2Code2 : arrow1Code2)
            {
                default:
                    linearDimensionData.m_ArrowDirection = ArrowDirectionMode.Outside;
                    break;
                case 1:
                    linearDimensionData.m_ArrowDirection = ArrowDirectionMode.MeasureDependent;
                    break;
                case 4:
                    linearDimensionData.m_ArrowDirection = ArrowDirectionMode.Inside;
                    break;
            }
            // An extension line is drawn only for mode 1. Any other mode leaves it off and also
            // sends the end radius, end direction and length logic below into their other
            // branches.
            linearDimensionData.m_DrawExtensionLine1 = (extensionLine1Mode == 1);
            linearDimensionData.m_DrawExtensionLine2 = (extensionLine2Mode == 1);
            // Each arrow size is found from that arrow's first code and its scale, then passed
            // through GetAdjustLength; the arrow type uses both codes of the same arrow.
            linearDimensionData.m_Arrow2Size = this.GetAdjustLength(SxfImporter.PccArrowTypeToArrowSize(arrow2Code1, arrow2Scale));
            linearDimensionData.m_Arrow1Size = this.GetAdjustLength(SxfImporter.PccArrowTypeToArrowSize(arrow1Code1, arrow1Scale));
            linearDimensionData.m_Arrow1Type = SxfImporter.PccArrowTypeToSsArrowType(arrow1Code1, arrow1Code2);
            linearDimensionData.m_Arrow2Type = SxfImporter.PccArrowTypeToSsArrowType(arrow2Code1, arrow2Code2);
            linearDimensionData.m_DimensionStyleSerial = 51U;
            linearDimensionData.m_Color = this.GetColor0(colorSerial);
            linearDimensionData.m_Layer = this.GetColor(layerSerial);
            linearDimensionData.m_Visible = (1 == 1);
            linearDimensionData.m_LineStyle = this.GetLayer(lineTypeSerial);
            linearDimensionData.m_LineTypeScale = 2.0;
            linearDimensionData.m_Weight = this.GetLinetype(thicknessSerial);
            linearDimensionData.m_Normal = new Vector3D(0.0, 0.0, 2.0);
            linearDimensionData.m_EntityThickness = 0.0;
            // All points lie in the plane z = 0, so the distances taken below with Line2DLength,
            // which use only X and Y, agree with the 3D points.
            Point3D center = new Point3D(centerX, centerY, 0.0);
            Point3D extension1Point1 = new Point3D(extension1X1, extension1Y1, 0.0);
            Point3D extension1Point2 = new Point3D(extension1X2, extension1Y2, 0.0);
            Point3D extension1Point3 = new Point3D(extension1X3, extension1Y3, 0.0);
            Point3D extension2Point1 = new Point3D(extension2X1, extension2Y1, 0.0);
            Point3D extension2Point2 = new Point3D(extension2X2, extension2Y2, 0.0);
            Point3D extension2Point3 = new Point3D(extension2X3, extension2Y3, 0.0);
            Point3D arrow1Point = new Point3D(arrow1X, arrow1Y, 0.0);
            Point3D arrow2Point = new Point3D(arrow2X, arrow2Y, 0.0);
            // middleAngle bisects the arc from startAngle to endAngle. When the arc crosses the
            // zero direction, startAngle is not below endAngle and a full turn of 360 is added
            // before halving. For example, start 350 and end 10 give (350 + 10 + 360) / 2 = 360,
            // pointing along 0, while start 30 and end 90 give 60.
            double middleAngle;
            if (startAngle >= endAngle)
            {
                middleAngle = (startAngle + endAngle + 360.0) * 0.5;
            }
            else
            {
                middleAngle = (startAngle + endAngle) * 0.5;
            }
            // The location point lies on the dimension arc, at distance radius from the center
            // along the middle angle.
            Vector3D vector3D = default(Vector3D);
            vector3D.Angle = SxfImporter.RadianToAngle(middleAngle);
            vector3D.Length = radius;
            linearDimensionData.m_LocationPoint = center + vector3D;
            double endRadius = radius;
            if (extensionLine1Mode == 1)
            {
                endRadius = SxfImporter.Line2DLength(center.X, center.Y, extension1Point1.X, extension1Point1.Y);
            }
            if (endRadius < 8.0 && extensionLine2Mode == 1)
            {
                endRadius = SxfImporter.Line2DLength(center.X, center.Y, extension2Point1.X, extension2Point1.Y);
            }
            if (endRadius < 8.0)
            {
                endRadius = radius;
            }
            // The direction of the first arc end prefers the arrow 1 point, then the far point of
            // extension line 1, then the start angle. Only the direction is kept because the
            // length is overwritten with endRadius below.
            if (arrow1Code2 != 0)
            {
                vector3D = arrow1Point - center;
            }
            else if (extensionLine1Mode == 1)
            {
                vector3D = extension1Point3 - center;
            }
            else
            {
                // Here vector3D still holds the location vector from above, so only its angle is
                // replaced; its length is reset on the next line.
                vector3D.Angle = SxfImporter.RadianToAngle(startAngle);
            }
            vector3D.Length = endRadius;
            Point3D arcStart = center + vector3D;
            if (arrow2Code2 != 0)
            {
                vector3D = arrow2Point - center;
            }
            else if (extensionLine2Mode == 1)
            {
                vector3D = extension2Point3 - center;
            }
            else
            {
                // In this branch vector3D still holds the start-end vector, and only its angle is
                // changed before the length is set again.
                vector3D.Angle = SxfImporter.RadianToAngle(endAngle);
            }
            vector3D.Length = endRadius;
            Point3D arcEnd = center + vector3D;
            // The measured arc is given by its start point, center and end point, with the same
            // Side value for every import.
            linearDimensionData.m_DimensionType = LinearDimensionType.BentRotateDimension;
            linearDimensionData.m_MeasurementTarget = new DimensionMeasurementTarget(new Arc(arcStart, center, arcEnd, Side.TopRight));
            linearDimensionData.m_AnnotationSerial = 0U;
            // A text element is only attached when CreateMText yields exactly one element. In every other
            // case the annotation serial stays 0.
            if (textMode == 1)
            {
                ImportTransactionData[] elements = this.CreateMText(layerSerial, colorSerial, fontSerial, text, textX, textY, textHeight, textWidth, textSpacing, textAngle, textSlant, textBasePoint, textDirection);
                if (elements.Length == 1)
                {
                    linearDimensionData.m_AnnotationSerial = this.CreateEntity(elements[0], primitiveSerial, memberManagement);
                }
            }
            // The text layout fields are fixed. The SXF text is stored as edited text even when
            // textMode is not 1 and no text element was made.
            linearDimensionData.m_TextPosition = TextPositionMode.Centre;
            linearDimensionData.m_TextOrientation = TextOrientationMode.FollowTrueNorth;
            linearDimensionData.m_TextHorizontalPosition = TextHorizontalPositionMode.CenteredBetweenExtensionLines;
            linearDimensionData.m_EditedText = text;
            linearDimensionData.m_IndependentText = (1 == 1);
            if (extensionLine1Mode == 1)
            {
                // Only the Angle of this vector is read below; the Length set to radius does not
                // enter the result.
                Vector3D extension1Direction = new Vector3D(center, extension1Point3)
                {
                    Length = radius
                };
                // The angle runs from the start angle forward to the extension direction, and a
                // full turn 2π is added when the direction is not beyond the start. Examples: with
                // RadianToAngle(startAngle) = 6.0, direction 0.5 and radius 10, the length is (0.5
                // + 2π − 6.0) × 10 ≈ 7.83. With start 1.0 and direction 2.0 it is 10.
                if (SxfImporter.RadianToAngle(startAngle) >= extension1Direction.Angle)
                {
                    linearDimensionData.m_DimensionLineLength = (extension1Direction.Angle + Math.PI * 2.0 - SxfImporter.RadianToAngle(startAngle)) * radius;
                }
                else
                {
                    linearDimensionData.m_DimensionLineLength = (extension1Direction.Angle - SxfImporter.RadianToAngle(startAngle)) * radius;
                }
            }
            else if (extensionLine2Mode == 1)
            {
                Vector3D extension2Direction = new Vector3D(center, extension2Point3)
                {
                    Length = radius
                };
                if (extension2Direction.Angle >= SxfImporter.RadianToAngle(endAngle))
                {
                    linearDimensionData.m_DimensionLineLength = (SxfImporter.RadianToAngle(endAngle) + Math.PI * 2.0 - extension2Direction.Angle) * radius;
                }
                else
                {
                    linearDimensionData.m_DimensionLineLength = (SxfImporter.RadianToAngle(endAngle) - extension2Direction.Angle) * radius;
                }
            }
            else if (arrow1Code2 != 0)
            {
                Vector3D arrow1Direction = new Vector3D(center, arrow1Point)
                {
                    Length = radius
                };
                if (SxfImporter.RadianToAngle(startAngle) >= arrow1Direction.Angle)
                {
                    linearDimensionData.m_DimensionLineLength = (arrow1Direction.Angle + Math.PI * 2.0 - SxfImporter.RadianToAngle(startAngle)) * radius;
                }
                else
                {
                    linearDimensionData.m_DimensionLineLength = (arrow1Direction.Angle - SxfImporter.RadianToAngle(startAngle)) * radius;
                }
            }
            else if (arrow2Code2 != 0)
            {
                Vector3D arrow2Direction = new Vector3D(center, arrow2Point)
                {
                    Length = radius
                };
                if (arrow2Direction.Angle >= SxfImporter.RadianToAngle(endAngle))
                {
                    linearDimensionData.m_DimensionLineLength = (SxfImporter.RadianToAngle(endAngle) + Math.PI * 2.0 - arrow2Direction.Angle) * radius;
                }
                else
                {
                    linearDimensionData.m_DimensionLineLength = (SxfImporter.RadianToAngle(endAngle) - arrow2Direction.Angle) * radius;
                }
            }
            else
            {
                // With no extension line drawn and both arrows' second codes 0, no length can be
                // derived and 0 is stored.
                linearDimensionData.m_DimensionLineLength = 0.0;
            }
            linearDimensionData.m_DimensionLineStretch = 0.0;
            linearDimensionData.m_DimensionTextLength = 0.0;
            if (extensionLine1Mode == 1)
            {
                linearDimensionData.m_ExtensionLineOffset = SxfImporter.Line2DLength(extension1Point1.X, extension1Point1.Y, extension1Point2.X, extension1Point2.Y);
                linearDimensionData.m_ExtensionLineStretch = SxfImporter.Line2DLength(center.X, center.Y, extension1Point3.X, extension1Point3.Y) - radius;
            }
            else if (extensionLine2Mode == 1)
            {
                linearDimensionData.m_ExtensionLineOffset = SxfImporter.Line2DLength(extension2Point1.X, extension2Point1.Y, extension2Point2.X, extension2Point2.Y);
                linearDimensionData.m_ExtensionLineStretch = SxfImporter.Line2DLength(center.X, center.Y, extension2Point3.X, extension2Point3.Y) - radius;
            }
            else
            {
                linearDimensionData.m_ExtensionLineOffset = 0.0;
                linearDimensionData.m_ExtensionLineStretch = 0.0;
            }
            linearDimensionData.m_ExtensionLineObliqueAngle = 0.0;
            // An attached text element, if any, is not part of this array; the dimension refers to
            // it only through m_AnnotationSerial.
            return new ImportTransactionData[]
            {
                linearDimensionData
            };
        }

        /// <summary>
        /// This builds the same geometry as ImportAngularDimensionAsLinear, but as an angular bent dimension with a single arc
        /// target and an empty second target. The two methods must be kept in step: the arrow
        /// mapping, the 8-unit radius threshold and the length formulas are repeated here.
        /// </summary>
        private ImportTransactionData[] ImportAngularDimension(IntPtr file, int primitiveSerial, string unitString, IMemberManagement memberManagement, int layerSerial, int colorSerial, int lineTypeSerial, int thicknessSerial, double centerX, double centerY, double radius, double startAngle, double endAngle, int extensionLine1Mode, double extension1X1, double extension1Y1, double extension1X2, double extension1Y2, double extension1X3, double extension1Y3, int extensionLine2Mode, double extension2X1, double extension2Y1, double extension2X2, double extension2Y2, double extension2X3, double extension2Y3, int arrow1Code1, int arrow1Code2, double arrow1X, double arrow1Y, double arrow1Scale, int arrow2Code1, int arrow2Code2, double arrow2X, double arrow2Y, double arrow2Scale, int textMode, int fontSerial, string text, double textX, double textY, double textHeight, double textWidth, double textSpacing, double textAngle, double textSlant, int textBasePoint, int textDirection)
        {
            // Unlike the linear form, this fills an AngularDimensionData. The shared fields come
            // from the same serial lookups and the same constant values.
            AngularDimensionData angularDimensionData = new AngularDimensionData();
            angularDimensionData.m_LineTypeScale = 2.0;
            angularDimensionData.m_DimensionStyleSerial = 51U;
            angularDimensionData.m_Layer = this.GetColor(layerSerial);
            angularDimensionData.m_LineStyle = this.GetLayer(lineTypeSerial);
            angularDimensionData.m_Weight = this.GetLinetype(thicknessSerial);
            angularDimensionData.m_EntityThickness = 0.0;
            angularDimensionData.m_Normal = new Vector3D(0.0, 0.0, 2.0);
            angularDimensionData.m_Visible = (1 == 1);
            angularDimensionData.m_Color = this.GetColor0(colorSerial);
            // Example: arrow1Code2 = 1 gives MeasureDependent whatever arrow 2 holds, because
            // arrow 2's code is read only when arrow 1's is 0.
            switch (arrow1Code2 == 0 ? arrow2Code2 : arrow1Code2)
            {
                default:
                    angularDimensionData.m_ArrowDirection = ArrowDirectionMode.Outside;
                    break;
                case 1:
                    angularDimensionData.m_ArrowDirection = ArrowDirectionMode.MeasureDependent;
                    break;
                case 4:
                    angularDimensionData.m_ArrowDirection = ArrowDirectionMode.Inside;
                    break;
            }
            // Mode 1 is again the only value that draws an extension line and enables the
            // extension-based branches below.
            angularDimensionData.m_DrawExtensionLine1 = (extensionLine1Mode == 1);
            angularDimensionData.m_DrawExtensionLine2 = (extensionLine2Mode == 1);
            angularDimensionData.m_Arrow2Size = this.GetAdjustLength(SxfImporter.PccArrowTypeToArrowSize(arrow2Code1, arrow2Scale));
            angularDimensionData.m_Arrow1Size = this.GetAdjustLength(SxfImporter.PccArrowTypeToArrowSize(arrow1Code1, arrow1Scale));
            angularDimensionData.m_Arrow2Type = SxfImporter.PccArrowTypeToSsArrowType(arrow2Code1, arrow2Code2);
            angularDimensionData.m_Arrow1Type = SxfImporter.PccArrowTypeToSsArrowType(arrow1Code1, arrow1Code2);
            // The points again lie in z = 0, matching the two-dimensional distances taken with
            // Line2DLength.
            Point3D center = new Point3D(centerX, centerY, 0.0);
            Point3D extension1Point1 = new Point3D(extension1X1, extension1Y1, 0.0);
            Point3D extension1Point2 = new Point3D(extension1X2, extension1Y2, 0.0);
            Point3D extension1Point3 = new Point3D(extension1X3, extension1Y3, 0.0);
            Point3D extension2Point1 = new Point3D(extension2X1, extension2Y1, 0.0);
            Point3D extension2Point2 = new Point3D(extension2X2, extension2Y2, 0.0);
            Point3D extension2Point3 = new Point3D(extension2X3, extension2Y3, 0.0);
            Point3D arrow1Point = new Point3D(arrow1X, arrow1Y, 0.0);
            Point3D arrow2Point = new Point3D(arrow2X, arrow2Y, 0.0);
            // Example with the wrap: start 270 and end 90 give (270 + 90 + 360) / 2 = 360, which
            // points along 0 and lies midway on the arc through 0. Start 0 and end 180 give 90.
            double middleAngle;
            if (startAngle >= endAngle)
            {
                middleAngle = (startAngle + endAngle + 360.0) * 0.5;
            }
            else
            {
                middleAngle = (startAngle + endAngle) * 0.5;
            }
            Vector3D vector3D = default(Vector3D);
            vector3D.Angle = SxfImporter.RadianToAngle(middleAngle);
            vector3D.Length = radius;
            // The location point sits on the arc of the given radius, independent of the end
            // radius chosen next.
            angularDimensionData.m_LocationPoint = center + vector3D;
            // The end radius falls back through extension line 1, then extension line 2, then the
            // arc radius, using the same under-8 rule as in ImportAngularDimensionAsLinear.
            double endRadius = radius;
            if (extensionLine1Mode == 1)
            {
                endRadius = SxfImporter.Line2DLength(center.X, center.Y, extension1Point1.X, extension1Point1.Y);
            }
            if (endRadius < 8.0 && extensionLine2Mode == 1)
            {
                endRadius = SxfImporter.Line2DLength(center.X, center.Y, extension2Point1.X, extension2Point1.Y);
            }
            if (endRadius < 8.0)
            {
                endRadius = radius;
            }
            // These end directions come from the arrow, then the extension far point, then the
            // angle. Their lengths are then forced to endRadius.
            if (arrow1Code2 != 0)
            {
                vector3D = arrow1Point - center;
            }
            else if (extensionLine1Mode == 1)
            {
                vector3D = extension1Point3 - center;
            }
            else
            {
                // vector3D here is still the location vector; its angle is replaced and its length
                // is overwritten on the next line.
                vector3D.Angle = SxfImporter.RadianToAngle(startAngle);
            }
            vector3D.Length = endRadius;
            Point3D arcStart = center + vector3D;
            if (arrow2Code2 != 0)
            {
                vector3D = arrow2Point - center;
            }
            else if (extensionLine2Mode == 1)
            {
                vector3D = extension2Point3 - center;
            }
            else
            {
                // vector3D holds the start-end vector at this point, so only its direction changes
                // before the length is forced again.
                vector3D.Angle = SxfImporter.RadianToAngle(endAngle);
            }
            vector3D.Length = endRadius;
            Point3D arcEnd = center + vector3D;
            // The angular form takes the arc as target 1 and an empty DimensionMeasurementTarget
            // as target 2.
            angularDimensionData.m_DimensionType = AngularDimensionType.BentDimension;
            angularDimensionData.m_MeasurementTarget1 = new DimensionMeasurementTarget(new Arc(arcStart, center, arcEnd, Side.TopRight));
            angularDimensionData.m_MeasurementTarget2 = new DimensionMeasurementTarget();
            angularDimensionData.m_AnnotationSerial = 0U;
            // CreateEntity receives the primitiveSerial and memberManagement passed to this
            // method, and its return value is the only link from the dimension to the text.
            if (textMode == 1)
            {
                ImportTransactionData[] elements = this.CreateMText(layerSerial, colorSerial, fontSerial, text, textX, textY, textHeight, textWidth, textSpacing, textAngle, textSlant, textBasePoint, textDirection);
                if (elements.Length == 1)
                {
                    angularDimensionData.m_AnnotationSerial = this.CreateEntity(elements[0], primitiveSerial, memberManagement);
                }
            }
            angularDimensionData.m_TextPosition = TextPositionMode.Centre;
            angularDimensionData.m_TextOrientation = TextOrientationMode.FollowTrueNorth;
            angularDimensionData.m_TextHorizontalPosition = TextHorizontalPositionMode.CenteredBetweenExtensionLines;
            angularDimensionData.m_EditedText = text;
            angularDimensionData.m_IndependentText = (1 == 1);
            // Example without the wrap: RadianToAngle(startAngle) = 0.5, direction angle 1.5 and
            // radius 20 give (1.5 − 0.5) × 20 = 20.
            if (extensionLine1Mode == 1)
            {
                Vector3D extension1Direction = new Vector3D(center, extension1Point3)
                {
                    Length = radius
                };
                if (SxfImporter.RadianToAngle(startAngle) >= extension1Direction.Angle)
                {
                    angularDimensionData.m_DimensionLineLength = (extension1Direction.Angle + Math.PI * 2.0 - SxfImporter.RadianToAngle(startAngle)) * radius;
                }
                else
                {
                    angularDimensionData.m_DimensionLineLength = (extension1Direction.Angle - SxfImporter.RadianToAngle(startAngle)) * radius;
                }
            }
            else if (extensionLine2Mode == 1)
            {
                // Example: RadianToAngle(endAngle) = 0.2, direction 6.0 and radius 10. The
                // direction is not below the end, so the length is (0.2 + 2π − 6.0) × 10 ≈ 4.83.
                Vector3D extension2Direction = new Vector3D(center, extension2Point3)
                {
                    Length = radius
                };
                if (extension2Direction.Angle >= SxfImporter.RadianToAngle(endAngle))
                {
                    angularDimensionData.m_DimensionLineLength = (SxfImporter.RadianToAngle(endAngle) + Math.PI * 2.0 - extension2Direction.Angle) * radius;
                }
                else
                {
                    angularDimensionData.m_DimensionLineLength = (SxfImporter.RadianToAngle(endAngle) - extension2Direction.Angle) * radius;
                }
            }
            else if (arrow1Code2 != 0)
            {
                Vector3D arrow1Direction = new Vector3D(center, arrow1Point)
                {
                    Length = radius
                };
                if (SxfImporter.RadianToAngle(startAngle) >= arrow1Direction.Angle)
                {
                    angularDimensionData.m_DimensionLineLength = (arrow1Direction.Angle + Math.PI * 2.0 - SxfImporter.RadianToAngle(startAngle)) * radius;
                }
                else
                {
                    angularDimensionData.m_DimensionLineLength = (arrow1Direction.Angle - SxfImporter.RadianToAngle(startAngle)) * radius;
                }
            }
            else if (arrow2Code2 != 0)
            {
                Vector3D arrow2Direction = new Vector3D(center, arrow2Point)
                {
                    Length = radius
                };
                if (arrow2Direction.Angle >= SxfImporter.RadianToAngle(endAngle))
                {
                    angularDimensionData.m_DimensionLineLength = (SxfImporter.RadianToAngle(endAngle) + Math.PI * 2.0 - arrow2Direction.Angle) * radius;
                }
                else
                {
                    angularDimensionData.m_DimensionLineLength = (SxfImporter.RadianToAngle(endAngle) - arrow2Direction.Angle) * radius;
                }
            }
            else
            {
                // Without an extension line or an arrow second code, the length stays 0.
                angularDimensionData.m_DimensionLineLength = 0.0;
            }
            angularDimensionData.m_DimensionLineStretch = 0.0;
            angularDimensionData.m_DimensionTextLength = 0.0;
            if (extensionLine1Mode == 1)
            {
                angularDimensionData.m_ExtensionLineOffset = SxfImporter.Line2DLength(extension1Point1.X, extension1Point1.Y, extension1Point2.X, extension1Point2.Y);
                angularDimensionData.m_ExtensionLineStretch = SxfImporter.Line2DLength(center.X, center.Y, extension1Point3.X, extension1Point3.Y) - radius;
            }
            else if (extensionLine2Mode == 1)
            {
                angularDimensionData.m_ExtensionLineOffset = SxfImporter.Line2DLength(extension2Point1.X, extension2Point1.Y, extension2Point2.X, extension2Point2.Y);
                angularDimensionData.m_ExtensionLineStretch = SxfImporter.Line2DLength(center.X, center.Y, extension2Point3.X, extension2Point3.Y) - radius;
            }
            else
            {
                angularDimensionData.m_ExtensionLineOffset = 0.0;
                angularDimensionData.m_ExtensionLineStretch = 0.0;
            }
            // The stretch fields and the oblique angle not derived above are set to 0 on every
            // path.
            angularDimensionData.m_ExtensionLineObliqueAngle = 0.0;
            // The result holds only the angular dimension; the text element is reached through its
            // annotation serial.
            return new ImportTransactionData[]
            {
                angularDimensionData
            };
        }
    }
}
