/*
 * Defines the colour tables and display choices used when drawing cracks and damages.
 * CrackDisplaySettings starts with five width bands and four damage colours. Its WidthModeEnum
 * decides which Crack2D width figure GetRepresentativeWidth reports, and GetRepresentativeColor
 * maps that width to a band colour through GetColor.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace GARTEBEX.Imaging.Model
{
    /// <summary>
    /// EndWidth is an inclusive upper bound. GetColor takes the first row whose bound is not below
    /// the width, so the rows must ascend by EndWidth for each one to act as a band.
    /// </summary>
    public class CrackDisplaySettingRow
    {
        public double EndWidth { get; set; }
        public byte Red { get; set; }
        public byte Green { get; set; }
        public byte Blue { get; set; }
    }

    public class DamageDisplaySettingRow
    {
        public DamageType DamageType { get; set; }
        public byte Red { get; set; }
        public byte Green { get; set; }
        public byte Blue { get; set; }
    }

    public class CrackDisplaySettings
    {
        public List<CrackDisplaySettingRow> CrackDisplaySettingRows { get; set; }
        public List<DamageDisplaySettingRow> DamageDisplaySettingsRows { get; set; }

        private NotationType _notation;
        private WidthType _widthMode;

        public NotationType NotationEnum
        {
            get
            {
                return _notation;
            }
            set
            {
                _notation = value;
            }
        }

        public WidthType WidthModeEnum
        {
            get
            {
                return _widthMode;
            }
            set
            {
                _widthMode = value;
            }
        }

        /// <summary>
        /// Each alias shares its value with a member above. .NET does not specify which of two
        /// names sharing a value Enum.ToString returns.
        /// </summary>
        public enum NotationType
        {
            None = 0,
            Name = 1,
            Width = 2,
            NameAndWidth = 3,

            // The names the CAD export reads these under.
            NONE = None,
            NAMING = Name,
            WIDTH_LENGTH = Width,
            NAMING_WIDTH_LENGTH = NameAndWidth,
        }

        public enum WidthType
        {
            MeasuredValue = 0,
            Max = 1,
            Min = 2,
            Average = 3,

            // The crack filter reads "no single width" under this name.
            NONE = MeasuredValue,
        }

        public CrackDisplaySettings()
        {
            // The last bound, double.MaxValue, catches every finite width, so with these rows
            // GetColor's fallback is reached only for NaN or infinity.
            CrackDisplaySettingRows = new List<CrackDisplaySettingRow>()
            {
                new CrackDisplaySettingRow(){ EndWidth = 0.1, Red = 0, Green = 0, Blue = 255},
                new CrackDisplaySettingRow(){ EndWidth = 0.2, Red = 0, Green = 255, Blue = 0},
                new CrackDisplaySettingRow(){ EndWidth = 0.3, Red = 255, Green = 255, Blue = 0},
                new CrackDisplaySettingRow(){ EndWidth = 0.4, Red = 253, Green = 126, Blue = 0},
                new CrackDisplaySettingRow(){ EndWidth = double.MaxValue, Red = 255, Green = 0, Blue = 0},
            };
            DamageDisplaySettingsRows = new List<DamageDisplaySettingRow>()
            {
                new DamageDisplaySettingRow(){ DamageType = DamageType.WaterLeak, Red = 1, Green = 210, Blue = 248},
                new DamageDisplaySettingRow(){ DamageType = DamageType.Abrasion, Red = 92, Green = 0, Blue = 251},
                new DamageDisplaySettingRow(){ DamageType = DamageType.Lime, Red = 248, Green = 39, Blue = 1},
                new DamageDisplaySettingRow(){ DamageType = DamageType.RebarExposure, Red = 159, Green = 251, Blue = 0},
            };
            NotationEnum = NotationType.NameAndWidth;
            WidthModeEnum = WidthType.Average;
        }

        /// <summary>
        /// Example with the default rows: 0.1 meets 0.1 + 0.0001 and returns blue at index 0, while
        /// 0.15 passes row 0 and returns green at index 1. The tolerance keeps a width that
        /// floating-point arithmetic leaves just above a bound inside that bound's band.
        /// </summary>
        public (Color color, int index) GetColor(double width)
        {
            var lastIndex = 0;
            foreach (var (element, index) in CrackDisplaySettingRows.Select((element, index) => (element, index)))
            {
                lastIndex = index;
                if (width <= element.EndWidth + 0.0001)
                {
                    return (Color.FromArgb(element.Red, element.Green, element.Blue), index);
                }
            }
            // Reached when no row matches, including an empty list. The index is then one past the
            // last row, or 1 for an empty list.
            return (Color.FromArgb(0, 0, 0), lastIndex + 1); // default color
        }

        /// <summary>
        /// MeasuredValue, and any value outside the enum, give NaN rather than a width. The other
        /// cases read Crack2D properties that recompute from the crack's points.
        /// </summary>
        public double GetRepresentativeWidth(Crack2D crack2D)
        {
            double width;
            switch (WidthModeEnum)
            {
                case WidthType.Max:
                    width = crack2D.MaximumWidth;
                    break;
                case WidthType.Min:
                    width = crack2D.MinimumWidth;
                    break;
                case WidthType.Average:
                    width = crack2D.AverageWidth;
                    break;
                case WidthType.MeasuredValue:
                default:
                    width = double.NaN;
                    break;
            }
            return width;
        }

        public Color GetRepresentativeColor(Crack2D crack2D)
        {
            var width = GetRepresentativeWidth(crack2D);
            // NaN from the measured-value mode falls back to the crack's average width before the
            // band lookup.
            if (double.IsNaN(width))
            {
                width = crack2D.AverageWidth;
            }
            var (color, index) = GetColor(width);
            return color;
        }
    }
}
