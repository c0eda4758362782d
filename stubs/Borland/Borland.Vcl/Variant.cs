// Stand-in for the Delphi for .NET runtime (Borland.Vcl): a variant value, converting to the Pascal type it is assigned to.
using System;
using System.Globalization;

namespace Borland.Vcl
{
    public struct Variant
    {
        public object Value;

        public Variant(object value) { Value = value; }

        public static implicit operator byte(Variant v) { return Convert.ToByte(v.Value, CultureInfo.InvariantCulture); }
        public static implicit operator int(Variant v) { return Convert.ToInt32(v.Value, CultureInfo.InvariantCulture); }
        public static implicit operator double(Variant v) { return Convert.ToDouble(v.Value, CultureInfo.InvariantCulture); }
        public static implicit operator string(Variant v) { return Convert.ToString(v.Value, CultureInfo.InvariantCulture); }
        public static implicit operator bool(Variant v) { return Convert.ToBoolean(v.Value, CultureInfo.InvariantCulture); }
    }
}
