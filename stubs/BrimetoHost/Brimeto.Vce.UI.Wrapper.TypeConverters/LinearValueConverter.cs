// Stand-in for Brimeto.Vce.UI.Wrapper.TypeConverters.LinearValueConverter of the host application's SDK: shows a length (metres)
// as text and reads it back.
using System;
using System.ComponentModel;
using System.Globalization;

namespace Brimeto.Vce.UI.Wrapper.TypeConverters
{
    public class LinearValueConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string text)
            {
                return double.Parse(text.Trim().TrimEnd('m').Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
            }

            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is double d)
            {
                return d.ToString("0.000", CultureInfo.InvariantCulture);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
