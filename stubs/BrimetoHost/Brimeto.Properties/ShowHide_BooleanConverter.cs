// Stand-in for Brimeto.Properties.ShowHide_BooleanConverter of the host application's SDK: shows a boolean setting as "Show" (true) or "Hide" (false) in a property grid.
using System;
using System.ComponentModel;
using System.Globalization;

namespace Brimeto.Properties
{
    public class ShowHide_BooleanConverter : BooleanConverter
    {
        private const string Show = "Show";
        private const string Hide = "Hide";

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is bool flag)
            {
                return flag ? Show : Hide;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string text)
            {
                if (string.Equals(text, Show, StringComparison.OrdinalIgnoreCase)) return true;
                if (string.Equals(text, Hide, StringComparison.OrdinalIgnoreCase)) return false;
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new[] { true, false });
        }
    }
}
