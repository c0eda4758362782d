// Stand-in for the Delphi for .NET runtime (Borland.Vcl, SysUtils unit): the separators a conversion uses instead of the locale's.
using System.Globalization;

namespace Borland.Vcl
{
    public struct TFormatSettings
    {
        public string ThousandSeparator;
        public string DecimalSeparator;

        /// <summary>The invariant number format with these separators (unset ones stay invariant).</summary>
        public NumberFormatInfo ToNumberFormat()
        {
            NumberFormatInfo nf = (NumberFormatInfo)NumberFormatInfo.InvariantInfo.Clone();
            if (!string.IsNullOrEmpty(DecimalSeparator)) nf.NumberDecimalSeparator = DecimalSeparator;
            if (!string.IsNullOrEmpty(ThousandSeparator)) nf.NumberGroupSeparator = ThousandSeparator;
            return nf;
        }
    }
}
