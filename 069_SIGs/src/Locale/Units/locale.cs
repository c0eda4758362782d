/*
 * Converts between numbers and strings in two modes. The Locale methods use the current culture
 * through Borland SysUtils and strip its thousands separator before parsing. The NoLocale methods
 * use the invariant culture, so text keeps '.' as the decimal separator on any machine. The float
 * methods share a sentinel pair: nullreal is written as NullString, and NullString is read back as
 * nullreal, so a missing number survives a round trip.
 */
using System;
using System.Globalization;
using Pas_DECL.Units;
using Borland.Vcl;

namespace Locale.Units
{
    public sealed partial class Locale
    {
        /// <summary>
        /// Finds the first match with AnsiPos, which is 1-based, and deletes that many characters
        /// there, repeating until no match is left. For example, removing ',' from '1,234,567'
        /// leaves '1234567'.
        /// </summary>
        internal static string RemoveAllOccurrences(string _FindStr, string _InputStr)
        {
            string ResultStr;

            ResultStr = _InputStr;
            while (Borland.Vcl.Units.SysUtils.AnsiPos(_FindStr, ResultStr) > 0)
            {
                Borland.Delphi.Units.System.Delete(ref ResultStr, Borland.Vcl.Units.SysUtils.AnsiPos(_FindStr, ResultStr), _FindStr == null ? 0 : _FindStr.Length);
            }
            return ResultStr;
        }

        /// <summary>
        /// Parses with the current culture after removing its thousands separator, so '1,234.5'
        /// parses as 1234.5 where ',' is the separator and '.' the decimal point.
        /// </summary>
        public static double LocaleStrToFloat(string S)
        {
            double LocaleStrToFloatResult = default(double);

            // Both the NullString sentinel and the empty string map to nullreal instead of being
            // parsed.
            if (Borland.Delphi.Units.System.StrComp(S, Pas_DECL.Units.Pas_DECL.NullString) == 0 || Borland.Delphi.Units.System.StrComp(S, "") == 0)
                LocaleStrToFloatResult = Pas_DECL.Units.Pas_DECL.nullreal;
            else
                LocaleStrToFloatResult = Borland.Vcl.Units.SysUtils.StrToFloat(RemoveAllOccurrences(Borland.Vcl.Units.SysUtils.ThousandSeparator, S));
            return LocaleStrToFloatResult;
        }

        public static string LocaleFloatToStr(double F)
        {
            string LocaleFloatToStrResult = default(string);

            // Exact equality is used, so only the sentinel value itself prints as NullString.
            if (F == Pas_DECL.Units.Pas_DECL.nullreal)
                LocaleFloatToStrResult = Pas_DECL.Units.Pas_DECL.NullString;
            else
                LocaleFloatToStrResult = Borland.Vcl.Units.SysUtils.FloatToStr(F);
            return LocaleFloatToStrResult;
        }

        /// <summary>
        /// Fixed-point output with DP decimals, so 2.5 with DP 2 gives '2.50' in a culture that
        /// uses '.'.
        /// </summary>
        public static string LocaleFloatToStrF(double F, int DP)
        {
            string LocaleFloatToStrFResult = default(string);

            if (F == Pas_DECL.Units.Pas_DECL.nullreal)
                LocaleFloatToStrFResult = Pas_DECL.Units.Pas_DECL.NullString;
            else
                LocaleFloatToStrFResult = Borland.Vcl.Units.SysUtils.FloatToStrF(F, Borland.Vcl.TFloatFormat.ffFixed, 18, DP);
            return LocaleFloatToStrFResult;
        }

        public static double NoLocaleStrToFloat(string S)
        {
            double NoLocaleStrToFloatResult = default(double);

            // Unlike LocaleStrToFloat, the empty string is not tested here; only NullString is
            // caught before parsing.
            if (Borland.Delphi.Units.System.StrComp(S, Pas_DECL.Units.Pas_DECL.NullString) == 0)
                NoLocaleStrToFloatResult = Pas_DECL.Units.Pas_DECL.nullreal;
            else if (!Borland.Vcl.Units.SysUtils.TryStrToFloat(S, out NoLocaleStrToFloatResult, System.Globalization.CultureInfo.InvariantCulture.NumberFormat))
                NoLocaleStrToFloatResult = Pas_DECL.Units.Pas_DECL.nullreal;
            return NoLocaleStrToFloatResult;
        }

        public static string NoLocaleFloatToStr(double F)
        {
            string NoLocaleFloatToStrResult = default(string);

            if (F == Pas_DECL.Units.Pas_DECL.nullreal)
                NoLocaleFloatToStrResult = Pas_DECL.Units.Pas_DECL.NullString;
            else
                NoLocaleFloatToStrResult = Borland.Vcl.Units.SysUtils.FloatToStr(F, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
            return NoLocaleFloatToStrResult;
        }

        public static string NoLocaleFloatToStrF(double F, int DP)
        {
            NumberFormatInfo mset;

            string NoLocaleFloatToStrFResult = default(string);

            if (F == Pas_DECL.Units.Pas_DECL.nullreal)
                NoLocaleFloatToStrFResult = Pas_DECL.Units.Pas_DECL.NullString;
            else
            {
                // The invariant culture's NumberFormatInfo is read-only, so it is cloned before
                // NumberDecimalDigits is set to DP.
                mset = System.Globalization.CultureInfo.InvariantCulture.NumberFormat.Clone() as NumberFormatInfo;
                mset.NumberDecimalDigits = DP;
                NoLocaleFloatToStrFResult = Borland.Vcl.Units.SysUtils.FloatToStrF(F, Borland.Vcl.TFloatFormat.ffFixed, 18, DP, mset);
            }
            return NoLocaleFloatToStrFResult;
        }

        /// <summary>
        /// Thousands separators are removed before StrToInt, so '12,345' parses as 12345 where ','
        /// is the separator.
        /// </summary>
        public static int LocaleStrToInt(string S)
        {
            int LocaleStrToIntResult = default(int);

            LocaleStrToIntResult = Borland.Vcl.Units.SysUtils.StrToInt(RemoveAllOccurrences(Borland.Vcl.Units.SysUtils.ThousandSeparator, S));
            return LocaleStrToIntResult;
        }

        public static int LocaleStrToIntDef(string S, int Def)
        {
            int LocaleStrToIntDefResult = default(int);

            // Def is returned when the stripped text does not parse as an integer.
            LocaleStrToIntDefResult = Borland.Vcl.Units.SysUtils.StrToIntDef(RemoveAllOccurrences(Borland.Vcl.Units.SysUtils.ThousandSeparator, S), Def);
            return LocaleStrToIntDefResult;
        }

        public static string LocaleIntToStr(int I)
        {
            string LocaleIntToStrResult = default(string);

            LocaleIntToStrResult = Borland.Vcl.Units.SysUtils.IntToStr(I);
            return LocaleIntToStrResult;
        }

        public static string NoLocaleFormat(string F, params Object[] Args)
        {
            NumberFormatInfo mset;

            string NoLocaleFormatResult = default(string);

            // A writable clone of the invariant format is made so that the decimal separator can
            // be forced to '.' for Format.
            mset = System.Globalization.CultureInfo.InvariantCulture.NumberFormat.Clone() as NumberFormatInfo;
            mset.NumberDecimalSeparator = ".";
            NoLocaleFormatResult = Borland.Vcl.Units.SysUtils.Format(F, Args, mset);
            return NoLocaleFormatResult;
        }

        /// <summary>
        /// Formats Value with Precision decimals and left-pads it with spaces to at least Width
        /// characters; longer results are kept whole. For example, 3.14159 with Width 8 and
        /// Precision 2 gives '    3.14' in a culture that uses '.'.
        /// </summary>
        public static void LocaleStr(double Value, int Width, int Precision, ref string s)
        {
            s = Borland.Vcl.Units.SysUtils.FloatToStrF(Value, Borland.Vcl.TFloatFormat.ffFixed, 18, Precision);
            while ((s == null ? 0 : s.Length) < Width)
                s = @" " + s;
        }

        public static void InitializeLocaleUnit()
        {
        }
    }
}
