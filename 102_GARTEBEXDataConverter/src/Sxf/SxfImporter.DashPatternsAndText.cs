/*
 * Converts line-style and text parameters into drawing data for the import. GetDashPattern turns a
 * project line style's single pattern into alternating signed lengths, and CreateMText builds one
 * multiline-text record. CreateMText uses TryGetStringLength to measure the string in its text
 * style at a width factor of 1.0, then scales the width factor so the text fills the requested
 * extent.
 */
using System;
using System.Collections.Generic;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.GE.Base;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.SurveyCAD;

namespace GARTEBEX.Data.Converter.Sxf
{
    public partial class SxfImporter : IImporter
    {
        /// <summary>
        /// Returns an empty array when the style is missing, has other than one pattern, or
        /// contains a non-dash element.
        /// </summary>
        private double[] GetDashPattern(uint lineStyleSerial)
        {
            LineStyleCollection lineStyles = (LineStyleCollection)project.GetMemberContainer((MandatoryContainers)global::a.xl(4));
            List<double> list = new List<double>();
            ProjectLineStyle lineStyle = ((EntityContainerBase)lineStyles).Lookup(lineStyleSerial) as ProjectLineStyle;
            if (lineStyle != null && (int)lineStyle.SerialNumber != global::a.xl(7) && lineStyle.LineStyle.NumberOfPatterns == 1)
            {
                LSPattern pattern = lineStyle.LineStyle.GetPattern(0);
                int index = 0;
                double position = 0.0;
                double total = 0.0;
                // Dashes are positive lengths and gaps are negative. Example: a dash at 0 of
                // length 2, a dash at 3 of length 1 and a design length of 6 give [2, -1, 1, -2].
                while (pattern.ElementType(index) != 0)
                {
                    if ((int)pattern.ElementType(index) == 1)
                    {
                        // A dash starting past the end of the previous one leaves a gap, so that
                        // gap is stored as a negative value first.
                        if (pattern.ElementAlong(index) > position)
                        {
                            list.Add(position - pattern.ElementAlong(index));
                            total += Math.Abs(position - pattern.ElementAlong(index));
                        }
                        list.Add(pattern.ElementLength(index));
                        position = pattern.ElementAlong(index) + pattern.ElementLength(index);
                        total += Math.Abs(pattern.ElementLength(index));
                        index++;
                        continue;
                    }
                    // Any element type other than 1 makes the whole pattern unusable, so the
                    // partial result is discarded.
                    list.Clear();
                    break;
                }
                double design = lineStyle.LSDesignPatternLength;
                // Pads the pattern with a closing negative gap up to the style's design length.
                if (design > total)
                {
                    list.Add(total - design);
                }
            }
            // Only counts that are a multiple of a.xl(4) are returned.
            if (list.Count > 0 && list.Count % global::a.xl(4) == 0)
            {
                return list.ToArray();
            }
            return new double[0];
        }

        /// <summary>
        /// Leaves length untouched and returns false when no text style has the serial.
        /// </summary>
        private bool TryGetStringLength(uint textStyleSerial, string text, double height, ref double length)
        {
            TextStyle textStyle = (TextStyle)((EntityContainerBase)(TextStyleCollection)project.GetMemberContainer((MandatoryContainers)global::a.xl(1))).Lookup(textStyleSerial);
            if (textStyle == null)
            {
                return false;
            }
            length = imetrics.StringLength(height, 1.0, false, false, false, textStyle.Typeface, text, true);
            return true;
        }

        private ImportTransactionData[] CreateMText(int layer, int color, int textStyle, string text, double posX, double posY, double height, double width, double spacing, double angle, double slant, int basePoint, int direction)
        {
            MTextData val = new MTextData();
            val.m_Visible = true;
            val.m_Layer = GetColor(layer);
            val.m_Color = GetColor0(color);
            val.m_DrawDirection = default(FlowDirection);
            val.m_Normal = new Vector3D(0.0, 0.0, 1.0);
            val.m_EntityThickness = 0.0;
            val.m_ObliqueAngle = RadianToAngle(slant);
            val.m_TextStyleSerial = GetLineStyle(textStyle);
            val.m_LineSpacingStyle = (LineSpacingStyle)global::a.xl(4);
            val.m_LineSpacingFactor = 1.0;
            val.m_AddWhiteOut = false;
            val.m_TextString = text;
            val.m_Point0 = new Point3D(posX, posY, 0.0);
            // In this branch the roles of height and width are swapped, and the rotation gets the
            // extra a.d(26) term before it is normalized.
            if (direction == global::a.xl(4))
            {
                val.m_Height = width;
                val.m_Rotation = UnnormalizedAngleToNormalized(RadianToAngle(angle + global::a.d(26)));
                val.m_AttachPoint = PccTextPositionToDimAttachment(basePoint, true);
                // Inter-character spacing occupies text.Length - 1 gaps, so it is removed from the
                // extent the glyphs must fill.
                if (!IsSmallValue(spacing) && text.Length > 1)
                {
                    height -= spacing * (text.Length - 1);
                }
                double length = 0.0;
                if (TryGetStringLength(val.m_TextStyleSerial, text, width, ref length))
                {
                    // Example: an extent of 9 and a measured length of 6 give a width factor of
                    // 1.5.
                    val.m_WidthFactor = height / length;
                }
                else
                {
                    // Without a style metric, each character is assumed to be as wide as the text
                    // size: 9 / 3 / 2 = 1.5 for three characters of size 2.
                    val.m_WidthFactor = height / text.Length / width;
                }
            }
            else
            {
                val.m_Height = height;
                val.m_Rotation = RadianToAngle(angle);
                val.m_AttachPoint = PccTextPositionToDimAttachment(basePoint, false);
                // Example: width 10, spacing 0.5 and "abc" leave 10 - 0.5 * 2 = 9.
                if (!IsSmallValue(spacing) && text.Length > 1)
                {
                    width -= spacing * (text.Length - 1);
                }
                double length = 0.0;
                if (TryGetStringLength(val.m_TextStyleSerial, text, height, ref length))
                {
                    val.m_WidthFactor = width / length;
                }
                else
                {
                    val.m_WidthFactor = width / text.Length / height;
                }
            }
            return new ImportTransactionData[1] { val };
        }
    }
}
