/*
 * Builds a default display symbol for one feature code. The constructor maps the geometry kind to
 * a feature-type byte. It fills the style, thickness and flag fields with default values that
 * ResourceHelper supplies once per type, and starts all three colours at zero. RGB holds one
 * colour as four bytes, set either to zero or from a System.Drawing.Color.
 */
using System;

namespace Brimeto.Vce.Data.SSF
{
    internal class DDSymbol
    {
        /// <summary>
        /// These defaults are resolved once, when the class is first used; the constructor casts
        /// each to byte, which keeps only the low eight bits.
        /// </summary>
        private static readonly int FeatureType_point = ResourceHelper.GetIntValue(4);
        private static readonly int FeatureType_line = ResourceHelper.GetIntValue(7);
        private static readonly int FeatureType_area = ResourceHelper.GetIntValue(10);
        private static readonly int Visibility_default = ResourceHelper.GetIntValue(4);
        private static readonly int LineType_solid = ResourceHelper.GetIntValue(0);
        private static readonly int LineThickness_medium = ResourceHelper.GetIntValue(4);
        private static readonly int AreaType_filled = ResourceHelper.GetIntValue(0);
        private static readonly int AreaFlags_none = ResourceHelper.GetIntValue(0);
        private static readonly int PointFlags_none = ResourceHelper.GetIntValue(0);

        public byte FeatureType;
        public byte visibility;
        public string IdCode;
        public byte line_style;
        public byte line_thickness;
        public RGB line_colour;
        public byte area_style;
        public byte area_flags;
        public RGB area_colour;
        public byte halo_flags;
        public byte point_flags;
        public RGB halo_colour;
        public UInt16 FontSymbolNumber;

        public DDSymbol(SsfGeometryType geometryType, String id)
        {
            // A geometry value that matches no case leaves FeatureType at its default of 0.
            switch (geometryType)
            {
                case SsfGeometryType.Point: FeatureType = (byte)FeatureType_point; break;
                case SsfGeometryType.Polyline: FeatureType = (byte)FeatureType_line; break;
                case SsfGeometryType.Polygone: FeatureType = (byte)FeatureType_area; break;
            }
            visibility = (byte)Visibility_default;
            IdCode = id;
            line_style = (byte)LineType_solid;
            line_thickness = (byte)LineThickness_medium;
            // Each colour gets its own RGB instance with every channel at zero, so changing one
            // symbol colour does not change another.
            line_colour = new RGB();
            area_style = (byte)AreaType_filled;
            area_flags = (byte)AreaFlags_none;
            area_colour = new RGB();
            // halo_flags takes the point-flags default rather than a separate halo value.
            halo_flags = (byte)PointFlags_none;
            point_flags = (byte)PointFlags_none;
            halo_colour = new RGB();
            FontSymbolNumber = 0;
        }
    }

    internal class RGB
    {
        public byte Red;
        public byte Green;
        public byte Blue;
        public byte Alpha;

        internal RGB() { Red = Green = Blue = Alpha = 0x00; }

        /// <summary>
        /// Alpha is copied along with the three colour channels, so a transparent Color stays
        /// transparent here.
        /// </summary>
        public RGB(System.Drawing.Color color)
        {
            this.Red = color.R;
            this.Blue = color.B;
            this.Green = color.G;
            this.Alpha = color.A;
        }
    }
}
