// Stand-in for Brimeto.Vce.Coordinates.CoordQualityTypeDescriptor of the host application's SDK: writes a coordinate quality as text.
using System;
using System.ComponentModel;
using System.Globalization;

namespace Brimeto.Vce.Coordinates
{
    public class CoordQualityTypeDescriptor : EnumConverter
    {
        public static readonly CoordQualityTypeDescriptor Instance = new CoordQualityTypeDescriptor();

        public CoordQualityTypeDescriptor() : base(typeof(CoordQuality)) { }

        /// <summary>A quality by its name, first letter capital and the rest small ("CONTROL" gives "Control").</summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is CoordQuality quality)
            {
                string name = quality.ToString();
                return name.Substring(0, 1).ToUpperInvariant() + name.Substring(1).ToLowerInvariant();
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
