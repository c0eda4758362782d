/*
 * Converts angles between numeric values and text: radians and degrees, degrees and gons, decimal
 * degrees and degree-minute-second strings, and latitude or longitude values with hemisphere
 * letters. ParseDegreesString does the parsing, and LatLongStringToReal calls it after stripping
 * the hemisphere letters. FormatDegreesString does the formatting and is reached from
 * FormatAngleInUnits, FormatRadiansAsDegreesString and DmsStringFromRadians, while
 * RealToLatLongString builds its own fixed-width text. The static flags UseLongSeconds and
 * UseLongerSeconds pick the seconds precision for DmsStringFromRadians, and each
 * FormatDegreesString call that formats a number clears them, so they must be set right before the
 * call they should affect. Failed parses yield Pas_DECL.nullreal, and arithmetic results pass
 * through EnsureFinite, which throws on NaN or infinity.
 */
using Borland.Vcl.Units;
using System;
using System.Globalization;


namespace angconv.Units
{
    /// <summary>Provides basic routines to convert angles to and from string values and double values (floating point).</summary>
    public sealed partial class angconv
    {

        /// <summary>Gons symbol.</summary>
        public const char Gons_Symbol = 'g';


        /// <summary>
        /// Code passed to Pas_lang.DVMstr to get the north marker text that LatLongStringToReal
        /// searches for and RealToLatLongString appends; the south, east and west codes below are
        /// used the same way for their hemispheres.
        /// </summary>
        internal static int NorthCode;

        internal static int SouthCode;

        internal static int EastCode;

        internal static int WestCode;

        internal static int SpareCode;

        /// <summary>
        /// When set, DmsStringFromRadians formats seconds with four decimals; it holds only until
        /// the next FormatDegreesString call that formats a number, which clears it.
        /// </summary>
        internal static bool UseLongSeconds;

        /// <summary>
        /// Takes precedence over UseLongSeconds and gives five second decimals in
        /// DmsStringFromRadians; FormatDegreesString clears it in the same place.
        /// </summary>
        internal static bool UseLongerSeconds;

        /// <summary>
        /// Sets the field defaults, then forces the static constructors of the units this code
        /// calls into to run in a fixed order, and finally calls Initialize.
        /// </summary>
        static angconv()
        {
            // Requesting this type's own class constructor from inside it returns at once, because
            // its initialization is already under way on this thread.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(angconv).TypeHandle);
            NorthCode = 23324;
            SouthCode = 23325;
            EastCode = 23326;
            WestCode = 23327;
            SpareCode = 3808;
            UseLongSeconds = false;
            UseLongerSeconds = false;
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_DECL.Units.Pas_DECL).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseType.Units.BaseType).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PAS_Str.Units.PAS_Str).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_lang.Units.Pas_lang).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PAS_MATH.Units.PAS_MATH).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MbcsUtils.Units.MbcsUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MathLib.Units.MathLib).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Locale.Units.Locale).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);

            // Initialize has an empty body, so this call adds nothing beyond the ordering above.
            Initialize();
        }

        /// <summary>Returns the number of radians in one unit of the given angle units.
        /// Gons are radian based gons (the 0.9 factor is not included).</summary>
        /// <param name="angle_units">(Pas_DECL.angle_units_type) The Angle_Units Type.</param>
        /// <returns>(System.Double) The Equivalent radians value.</returns>
        public static double AngleToRadians(Pas_DECL.angle_units_type angle_units)
        {
            // The result is radians per unit, so multiplying a value in the given units by it
            // converts that value: 90 degrees × 0.0174533 = 1.5708, and 100 gons × 0.0157080 =
            // 1.5708.
            double radiansPerUnit = 0d;

            switch (angle_units)
            {
                case Pas_DECL.angle_units_type.degrees:

                    // π/180.
                    radiansPerUnit = 0.017453292519943295;
                    break;
                case Pas_DECL.angle_units_type.gons:

                    // π/200, because 400 gons make a full circle.
                    radiansPerUnit = 0.015707963267948967;
                    break;
                case Pas_DECL.angle_units_type.mils:

                    radiansPerUnit = 0.0008726646259971648;
                    break;
                default:
                    // Any other unit value throws InvalidOperationException through
                    // AssertionFailure, so the zero start value is never returned.
                    AssertionFailure("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\dlls\\baselib\\Angconv.pas", 175);
                    break;
            }

            return radiansPerUnit;
        }


        /// <summary>Returns whether the string contains a valid angle and, in that case, the associated real value.
        /// For gons the "g" character is removed before conversion.</summary>
        /// <param name="angle">(System.Double) The output angle.</param>
        /// <param name="source">(System.String) Source string.</param>
        /// <param name="units">(Pas_DECL.angle_units_type) The Angle Units.</param>
        /// <param name="format">(Pas_DECL.DegreesDisplayFormat_type) Desired Display Format.</param>
        /// <returns>(System.Boolean) True on success.</returns>
        internal static bool ParseDegreesString(ref double angle, string source, Pas_DECL.angle_units_type units, Pas_DECL.DegreesDisplayFormat_type format)
        {
            byte degreePos;

            bool result = false;

            // Minutes and seconds start at 0 so that layouts which never set them add nothing to
            // the final sum.
            double minutes = 0d;

            byte minutePos, secondPos, decimalPos;

            double seconds = 0d;

            // result stays false until every check passes. All early returns sit inside the try,
            // so the finally block still runs for them and replaces angle with nullreal, and it
            // does the same when an exception escapes.
            result = false;
            try
            {
                // Gons are read as a plain number and scaled by 0.9 into degrees, so the output
                // angle is in degrees for every unit: "100g" gives 90.
                if (units == Pas_DECL.angle_units_type.gons)
                {
                    // Only the first "g" or "G" is removed; both the letter and the source are
                    // upper-cased for the search, so the lowercase suffix that FormatAngleInUnits
                    // appends is matched.
                    if (SysUtils.AnsiPos(SysUtils.AnsiUpperCase("g"), SysUtils.AnsiUpperCase(source)) > 0)
                    {
                        Delete(ref source, SysUtils.AnsiPos(SysUtils.AnsiUpperCase("g"), SysUtils.AnsiUpperCase(source)), 1);
                        source = PAS_Str.Units.PAS_Str.strip_blanks(source);
                    }

                    try
                    {
                        angle = EnsureFinite(Locale.Units.Locale.LocaleStrToFloat(source) * 0.9);
                    }

                    catch (Exception)
                    {
                        // Any exception from the conversion, including the OverflowException from
                        // EnsureFinite, becomes a false result instead of escaping.
                        return result;
                    }
                }
                else
                {
                    string minuteText, secondText;

                    // Every other unit, mils included, is read as degrees in one of three layouts
                    // chosen by format. The ANSI degree symbol is searched for first and the
                    // literal "°" second, with AnsiPos giving 1-based positions and 0 for not
                    // found.
                    string degreeSymbol = MbcsUtils.Units.MbcsUtils.AnsiDegreeSymbol();

                    // The separator position is taken before any blank is replaced. It stays valid
                    // because each replacement swaps one character for one character.
                    decimalPos = (byte)SysUtils.AnsiPos(SysUtils.DecimalSeparator, source);
                    degreePos = (byte)SysUtils.AnsiPos(degreeSymbol, source);
                    if (degreePos == 0)
                    {
                        degreeSymbol = "°";
                        degreePos = (byte)SysUtils.AnsiPos(degreeSymbol, source);
                    }

                    if (degreePos == 0)
                    {
                        // With no symbol at all, the first blank is taken as the degree mark and
                        // replaced, so "12 30 15" becomes "12°30 15".
                        degreePos = (byte)SysUtils.AnsiPos(" ", source);
                        if (degreePos != 0)
                        {
                            source = Copy(source, 1, degreePos - 1) + degreeSymbol + Copy(source, degreePos + 1, 255);
                        }
                    }

                    minutePos = (byte)SysUtils.AnsiPos("'", source);
                    // When a degree mark exists but no minute mark does, the next blank stands for
                    // the minute mark: "12°30 15" becomes "12°30'15".
                    if (degreePos != 0 && minutePos == 0)
                    {
                        minutePos = (byte)SysUtils.AnsiPos(" ", source);
                        if (minutePos != 0)
                        {
                            source = Copy(source, 1, minutePos - 1) + "'" + Copy(source, minutePos + 1, 255);
                        }
                    }

                    try
                    {
                        // Each layout puts the whole degrees into angle and fills minutes and
                        // seconds separately; the sign and the sum are applied after the switch.
                        switch (format)
                        {
                            case Pas_DECL.DegreesDisplayFormat_type.ddfDDDMMSSsssss:
                                // Symbol form, e.g. 12°30'15.5": the degrees are the integer
                                // before the symbol, and the minutes are the next two characters
                                // after it.
                                if (degreePos != 0)
                                {
                                    angle = SysUtils.StrToInt(Copy(source, 1, degreePos - 1));
                                    minuteText = Copy(source, degreePos + Length(degreeSymbol), 2);
                                    if (string.CompareOrdinal(minuteText, "") == 0)
                                    {
                                        minutes = 0d;
                                    }
                                    else
                                    {
                                        // A single minute digit is rejected, so minutes must be
                                        // written with two digits, as in 12°05'.
                                        if (Length(minuteText) == 1)
                                        {
                                            return result;
                                        }

                                        minutes = SysUtils.StrToInt(minuteText);

                                        // Seconds start after the minute mark if there is one,
                                        // else directly after the two minute digits, so "12°3015"
                                        // reads the seconds as "15".
                                        if (minutePos != 0)
                                        {
                                            secondText = Copy(source, minutePos + 1, 20);
                                        }
                                        else
                                        {
                                            secondText = Copy(source, degreePos + Length(degreeSymbol) + 2, 20);
                                        }

                                        if (Length(secondText) == 0)
                                        {
                                            seconds = 0d;
                                        }
                                        else
                                        {
                                            if (Length(secondText) == 1)
                                            {
                                                return result;
                                            }

                                            if (Length(secondText) > 2)
                                            {
                                                // With no separator anywhere in the source, the
                                                // digits after the first two become decimals: "155"
                                                // turns into 15, the separator, then 5.
                                                if (decimalPos == 0)
                                                {
                                                    secondText = Copy(secondText, 1, 2) + SysUtils.DecimalSeparator + Copy(secondText, 3, 20);
                                                }

                                                // A closing double quote and anything after it are
                                                // cut off, and a separator left at the end is
                                                // dropped, so 15.5" reads as 15.5.
                                                secondPos = (byte)SysUtils.AnsiPos("\"", secondText);
                                                if (secondPos != 0)
                                                {
                                                    secondText = Copy(secondText, 1, secondPos - 1);
                                                }

                                                if (SysUtils.AnsiPos(SysUtils.DecimalSeparator, secondText) == Length(secondText))
                                                {
                                                    secondText = Copy(secondText, 1, Length(secondText) - 1);
                                                }
                                            }

                                            try
                                            {
                                                seconds = Locale.Units.Locale.LocaleStrToFloat(secondText);
                                            }

                                            catch (Exception)
                                            {
                                                return result;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Compact form without a symbol, DDD.MMSSsss: the part before
                                    // the decimal separator is degrees, the next two digits are
                                    // minutes and the rest are seconds. "12.301525" gives 12, 30
                                    // and "1525", which becomes 15.25 seconds. With no separator
                                    // the whole text is degrees.
                                    if (decimalPos == 0)
                                    {
                                        decimalPos = (byte)(Length(source) + 1);
                                    }

                                    // Ten or more characters ahead of the separator are rejected.
                                    // When there is no separator, ten or more characters in total
                                    // are rejected.
                                    if (decimalPos > 10)
                                    {
                                        return result;
                                    }

                                    // A leading separator, as in ".3015", means zero degrees.
                                    if (decimalPos == 1)
                                    {
                                        angle = 0d;
                                    }
                                    else
                                    {
                                        angle = SysUtils.StrToInt(Copy(source, 1, decimalPos - 1));
                                    }

                                    seconds = 0d;
                                    minuteText = Copy(source, decimalPos + 1, 2);
                                    if (string.CompareOrdinal(minuteText, "") == 0)
                                    {
                                        minutes = 0d;
                                    }
                                    else
                                    {
                                        // Here the minutes need exactly two digits, so "12.3"
                                        // fails while "12.30" gives 12°30'.
                                        if (Length(minuteText) != 2)
                                        {
                                            return result;
                                        }

                                        minutes = SysUtils.StrToInt(minuteText);
                                        secondText = Copy(source, decimalPos + 3, 20);
                                        if (Length(secondText) == 0)
                                        {
                                            seconds = 0d;
                                        }
                                        else
                                        {
                                            if (Length(secondText) == 1)
                                            {
                                                return result;
                                            }

                                            // Digits past the first two seconds digits always
                                            // become decimals, because this layout has already
                                            // used the separator for the degrees.
                                            if (Length(secondText) > 2)
                                            {
                                                secondText = Copy(secondText, 1, 2) + SysUtils.DecimalSeparator + Copy(secondText, 3, 20);
                                            }

                                            seconds = Locale.Units.Locale.LocaleStrToFloat(secondText);
                                        }
                                    }
                                }

                                // Minutes are whole numbers here, so > 59 rejects exactly the
                                // values from 60 up; seconds may go up to just under 60.
                                if (minutes > 59f || seconds >= 60f)
                                {
                                    return result;
                                }

                                break;
                            case Pas_DECL.DegreesDisplayFormat_type.ddfDDDMMmmmmmmm:
                                // Symbol form with decimal minutes: 12°30.5' gives a minute text
                                // of "30.5'". When a minute mark is present, it must be the last
                                // character and is removed; a mark anywhere else rejects the text.
                                if (degreePos != 0)
                                {
                                    angle = SysUtils.StrToInt(Copy(source, 1, degreePos - 1));
                                    minuteText = Copy(source, degreePos + Length(degreeSymbol), 20);
                                    if (minutePos != 0)
                                    {
                                        if (minutePos == Length(source))
                                        {
                                            Delete(ref minuteText, Length(minuteText), 1);
                                        }
                                        else
                                        {
                                            return result;
                                        }
                                    }

                                    if (Length(minuteText) == 0)
                                    {
                                        minutes = 0d;
                                    }
                                    else
                                    {
                                        if (Length(minuteText) == 1)
                                        {
                                            return result;
                                        }

                                        // As with seconds, without a separator the digits after
                                        // the first two become decimals: "305" becomes 30.5
                                        // minutes.
                                        if (Length(minuteText) > 2)
                                        {
                                            if (decimalPos == 0)
                                            {
                                                minuteText = Copy(minuteText, 1, 2) + SysUtils.DecimalSeparator + Copy(minuteText, 3, 20);
                                            }

                                            if (SysUtils.AnsiPos(SysUtils.DecimalSeparator, minuteText) == Length(minuteText))
                                            {
                                                minuteText = Copy(minuteText, 1, Length(minuteText) - 1);
                                            }
                                        }

                                        minutes = Locale.Units.Locale.LocaleStrToFloat(minuteText);
                                    }
                                }
                                else
                                {
                                    // Compact form DDD.MMmmm: "12.305" gives 12 degrees and a
                                    // minute text of "305", which is read as 30.5 minutes.
                                    if (decimalPos == 0)
                                    {
                                        decimalPos = (byte)(Length(source) + 1);
                                    }

                                    if (decimalPos > 10)
                                    {
                                        return result;
                                    }

                                    if (decimalPos == 1)
                                    {
                                        angle = 0d;
                                    }
                                    else
                                    {
                                        angle = SysUtils.StrToInt(Copy(source, 1, decimalPos - 1));
                                    }

                                    minuteText = Copy(source, decimalPos + 1, 20);
                                    if (Length(minuteText) == 0)
                                    {
                                        seconds = 0d;
                                    }
                                    else
                                    {
                                        if (Length(minuteText) == 1)
                                        {
                                            return result;
                                        }

                                        if (Length(minuteText) > 2)
                                        {
                                            minuteText = Copy(minuteText, 1, 2) + SysUtils.DecimalSeparator + Copy(minuteText, 3, 20);
                                        }

                                        minutes = Locale.Units.Locale.LocaleStrToFloat(minuteText);
                                    }
                                }

                                // Fractional minutes must stay below 60, so 59.99 passes and 60.0
                                // fails.
                                if (minutes >= 60f)
                                {
                                    return result;
                                }

                                break;
                            case Pas_DECL.DegreesDisplayFormat_type.ddfDDDddddddddd:
                                // Decimal degrees: only the number before the symbol is read, and
                                // any character after the symbol makes the text invalid.
                                if (degreePos != 0)
                                {
                                    angle = SysUtils.StrToFloat(Copy(source, 1, degreePos - 1));
                                    if (Length(source) > degreePos)
                                    {
                                        return result;
                                    }
                                }
                                else
                                {
                                    // Without a symbol, the whole text must be a number for
                                    // StrToFloat.
                                    angle = SysUtils.StrToFloat(source);
                                }

                                break;
                            default:
                                // Any other format value throws InvalidOperationException. It is
                                // not caught here, so it leaves through the finally block with
                                // angle set to nullreal.
                                AssertionFailure("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\dlls\\baselib\\Angconv.pas", 507);
                                break;
                        }
                    }

                    catch (Borland.Delphi.EConvertError)
                    {
                        // Only EConvertError from the integer and float parsing becomes a false
                        // result here; other exceptions pass on to the caller.
                        return result;
                    }

                    // The sign is read from the first character, because the degree part alone
                    // would lose it for "-0°30'". The minutes and seconds are subtracted from the
                    // magnitude, so "-12°30'" gives -12.5 and not -11.5. An empty source is
                    // rejected at this point.
                    if (Length(source) == 0)
                    {
                        return result;
                    }

                    if (source[0] == '-')
                    {
                        // Abs keeps a degree part that was read as -12 from being negated twice.
                        // For -12°30'15" the result is -12 - 0.5 - 0.0041667 = -12.5041667.
                        angle = EnsureFinite(-EnsureFinite(System.Math.Abs(angle)) - minutes / 60d - seconds / 3600d);
                    }
                    else
                    {
                        angle = EnsureFinite(angle + minutes / 60d + seconds / 3600d);
                    }
                }

                result = true;
            }

            finally
            {
                if (!result)
                {
                    angle = Pas_DECL.Units.Pas_DECL.nullreal;
                }
            }

            return result;
        }


        /// <summary>Formats a value in degrees as a degrees, minutes and seconds string.</summary>
        /// <param name="degrees">(System.Double) The value in degrees to convert.</param>
        /// <param name="decimalPlaces">(System.Int16) Decimal places.</param>
        /// <param name="rounding">(BaseType.rounding_reqd_type) Rounding Type.</param>
        /// <returns>(System.String) A string formatted in DMS.</returns>
        internal static string FormatDegreesString(double degrees, short decimalPlaces, BaseType.rounding_reqd_type rounding)
        {
            short wholeDegrees, wholeMinutes;

            double seconds, minutes;

            string text, degreeText, minuteText, secondText = default(string), formatted = default(string), sign;

            short width;

            // Width is the seconds field size passed to LocaleStr: two integer digits, plus a
            // separator and the decimals when any are asked for. Four decimals give 7, as in
            // "15.5000".
            if (decimalPlaces == 0)
            {
                width = 2;
            }
            else
            {
                width = (short)(3 + decimalPlaces);
            }

            // The sign is kept apart and the rest works on the magnitude, so -12.5 is formatted as
            // "-" followed by the text for 12.5.
            if (degrees < 0f)
            {
                sign = "-";
            }
            else
            {
                sign = "";
            }


            degrees = EnsureFinite(System.Math.Abs(degrees));

            // Magnitudes above 32767 give "?" instead, because the whole degrees are held in a
            // short. The precision flags are not cleared on this path.
            if (degrees > 32767f)
            {
                text = "?";
            }
            else
            {
                // Splitting 12.5043055556 gives 12 degrees, 30.25833 minutes, 30 whole minutes and
                // 15.5 seconds before rounding to decimalPlaces.
                wholeDegrees = PAS_MATH.Units.PAS_MATH.itrunc(degrees);
                minutes = EnsureFinite((degrees - wholeDegrees) * 60d);
                wholeMinutes = PAS_MATH.Units.PAS_MATH.itrunc(minutes);
                seconds = EnsureFinite((minutes - wholeMinutes) * 60d);
                seconds = MathLib.Units.MathLib.RoundToPlace(seconds, (byte)decimalPlaces);
                // When rounding returns 60 seconds, the carry runs on into minutes and then
                // degrees. For example, 29.99999° has 59 minutes and 59.964 seconds, which round
                // to 60 with no decimals and so end as 30°00'00".
                if (seconds == 60f)
                {
                    seconds = 0d;
                    wholeMinutes = (short)(wholeMinutes + 1);
                }

                if (wholeMinutes == 60)
                {
                    wholeMinutes = 0;
                    wholeDegrees = (short)(wholeDegrees + 1);
                }

                // Whole degrees wrap at 360 after the carry, so a value that rounds up to 360
                // shows as 0.
                wholeDegrees = (short)(wholeDegrees % 360);
                degreeText = wholeDegrees.ToString(CultureInfo.InvariantCulture);
                // Minutes are padded to two characters and the pad blank is turned into "0", so 5
                // becomes "05".
                minuteText = wholeMinutes.ToString(CultureInfo.InvariantCulture).PadLeft(2);
                if (minuteText[0] == ' ')
                {
                    SetCharAt(ref minuteText, 0, '0');
                }

                Locale.Units.Locale.LocaleStr(seconds, width, decimalPlaces, ref secondText);
                // Only the first character is checked, which covers the single pad position of a
                // two-digit integer part, e.g. " 5.50" becomes "05.50".
                if (secondText[0] == ' ')
                {
                    SetCharAt(ref secondText, 0, '0');
                }

                switch (rounding)
                {
                    case BaseType.rounding_reqd_type.no_rounding:
                        formatted = sign + degreeText + MbcsUtils.Units.MbcsUtils.AnsiDegreeSymbol() + minuteText + "'" + secondText + "\"";
                        break;
                    case BaseType.rounding_reqd_type.trunc_at_seconds_if_zero:
                        // Seconds are dropped only when their text is all zeros: "00" for no
                        // decimals, or "00" plus the separator and that many zeros, such as
                        // "00.00" for two.
                        if (decimalPlaces == 0 ? string.CompareOrdinal(secondText, "00") == 0 : string.CompareOrdinal(secondText, "00" + SysUtils.DecimalSeparator + PAS_Str.Units.PAS_Str.Rep('0', (byte)decimalPlaces)) == 0)
                        {
                            formatted = sign + degreeText + MbcsUtils.Units.MbcsUtils.AnsiDegreeSymbol() + minuteText + "'";
                        }
                        else
                        {
                            formatted = sign + degreeText + MbcsUtils.Units.MbcsUtils.AnsiDegreeSymbol() + minuteText + "'" + secondText + "\"";
                        }

                        break;
                    // Seconds are left off even when they are not zero, but the minutes shown are
                    // those after the seconds were rounded and carried.
                    case BaseType.rounding_reqd_type.trunc_all_seconds:
                        formatted = sign + degreeText + MbcsUtils.Units.MbcsUtils.AnsiDegreeSymbol() + minuteText + "'";
                        break;
                    case BaseType.rounding_reqd_type.trunc_no_minutes_or_seconds:
                        // Only the degrees and the symbol remain; the degrees still include any
                        // carry from rounded seconds.
                        formatted = sign + degreeText + MbcsUtils.Units.MbcsUtils.AnsiDegreeSymbol();
                        break;
                }

                text = formatted;
                // Both precision flags are cleared after each formatted value, so a flag set
                // through set_longsecs or set_longersecs applies to one call only.
                UseLongSeconds = false;
                UseLongerSeconds = false;
            }

            return text;
        }


        /// <summary>Formats a value in radians as a degrees, minutes and seconds string.</summary>
        /// <param name="radians">(System.Double) The value to convert to a string (in radians).</param>
        /// <param name="decimalPlaces">(System.Int16) The number of decimal places.</param>
        /// <returns>(System.String) A string formatted in DMS.</returns>
        internal static string FormatRadiansAsDegreesString(double radians, short decimalPlaces)
        {
            // nullreal passes through unconverted, so FormatDegreesString receives the same marker
            // value; other values go from radians to degrees, so π/2 becomes 90.
            if (radians != Pas_DECL.Units.Pas_DECL.nullreal)
            {
                radians = EnsureFinite(radians / 3.141592653589793 * 180d);
            }

            // no_rounding keeps the seconds field whatever its value.
            string text = FormatDegreesString(radians, decimalPlaces, BaseType.rounding_reqd_type.no_rounding);
            return text;
        }


        /// <summary>Converts an angle to a string in the given angle units.
        /// Gons values include the "g" character.</summary>
        /// <param name="angle">(System.Double) The Value to convert.</param>
        /// <param name="units">(Pas_DECL.angle_units_type) The angle_units_type to convert to.</param>
        /// <param name="decimalPlaces">(System.Int16) The number of decimal places.</param>
        /// <param name="rounding">(BaseType.rounding_reqd_type) Rounding Type.</param>
        /// <returns>(System.String) A string of formatted angles.</returns>
        internal static string FormatAngleInUnits(double angle, Pas_DECL.angle_units_type units, short decimalPlaces, BaseType.rounding_reqd_type rounding)
        {
            string text, formatted = default(string);

            if (units == Pas_DECL.angle_units_type.gons)
            {
                if (angle == Pas_DECL.Units.Pas_DECL.nullreal)
                {
                    formatted = "?";
                }
                else
                {
                    // Degrees are divided by 0.9 to give gons, so 90 becomes 100.
                    angle = EnsureFinite(angle / 0.9);
                    if (rounding == BaseType.rounding_reqd_type.trunc_no_minutes_or_seconds)
                    {
                        // trunc_no_minutes_or_seconds passes zero for both numeric LocaleStr
                        // arguments; other rounding choices pass 4 + decimalPlaces for both.
                        Locale.Units.Locale.LocaleStr(angle, 0, 0, ref formatted);
                    }
                    else
                    {
                        Locale.Units.Locale.LocaleStr(angle, 4 + decimalPlaces, 4 + decimalPlaces, ref formatted);
                    }

                    // The lowercase "g" suffix is what ParseDegreesString strips off again when it
                    // reads gons.
                    formatted += "g";
                }
            }
            else if (units == Pas_DECL.angle_units_type.degrees)
            {
                // Degrees go through the DMS formatter with the caller's rounding choice.
                formatted = FormatDegreesString(angle, decimalPlaces, rounding);
            }


            text = formatted;
            return text;
        }


        /// <summary>Converts a bearing to a string with the requested rounding.</summary>
        /// <param name="bearing"></param>
        /// <param name="BearingType"></param>
        /// <param name="AngleUnits"></param>
        /// <param name="_IsSouthAzimuth"></param>
        /// <param name="DecimalPlaces"></param>
        /// <param name="rounding_reqd"></param>
        /// <returns>(System.String) Return string.</returns>
        public static string RoundedRealToBearingString(double bearing, Pas_DECL.bearing_display_type BearingType, Pas_DECL.angle_units_type AngleUnits, bool _IsSouthAzimuth, short DecimalPlaces, BaseType.rounding_reqd_type rounding_reqd)
        {
            // Delegates with Normalize0to360 as the fixed normalization; the formatting is done in
            // NormalizeRoundedRealToBearingString.
            string text = NormalizeRoundedRealToBearingString(bearing, BearingType, AngleUnits, _IsSouthAzimuth, DecimalPlaces, rounding_reqd, BaseType.AngleNormalizationMethod.Normalize0to360);
            return text;

        }


        /// <summary>Converts a bearing to a string without rounding.</summary>
        /// <param name="bearing">(System.Double) The Value to Convert.</param>
        /// <param name="BearingType">(Pas_DECL.bearing_display_type) The Bearing Type.</param>
        /// <param name="AngleUnits">(Pas_DECL.angle_units_type) Angle Units.</param>
        /// <param name="_IsSouthAzimuth">(System.Boolean) If set to true Southern Azimuth.</param>
        /// <param name="DecimalPlaces">(System.Int16) The Number of Decimal places to round to.</param>
        /// <returns>(System.String) A string representing the Bearing in specified format.</returns>
        public static string RealToBearingString(double bearing, Pas_DECL.bearing_display_type BearingType, Pas_DECL.angle_units_type AngleUnits, bool _IsSouthAzimuth, short DecimalPlaces)
        {
            // Same as RoundedRealToBearingString, with no_rounding passed on.
            string text = RoundedRealToBearingString(bearing, BearingType, AngleUnits, _IsSouthAzimuth, DecimalPlaces, BaseType.rounding_reqd_type.no_rounding);
            return text;

        }


        /// <summary>Converts a latitude or longitude string with a hemisphere letter to a value in degrees.</summary>
        /// <param name="Source">(System.String) Source value.</param>
        /// <param name="ValueIsLatitude">(System.Boolean) If true the value Is latitude or else longitude.</param>
        /// <param name="format">(Pas_DECL.DegreesDisplayFormat_type) The Degrees Display Format.</param>
        /// <param name="Err">(BaseType.expression_Errors) Err.</param>
        /// <returns>(System.Double) The convert real value.</returns>
        public static double LatLongStringToReal([System.Runtime.InteropServices.In] string Source, bool ValueIsLatitude, Pas_DECL.DegreesDisplayFormat_type format, ref BaseType.expression_Errors Err)
        {
            double angle = default(double);

            byte southPos, westPos, northPos, eastPos;

            // The result starts as nullreal and Err as bad_term. Every early return hands back
            // that pair, and both change only at the end.
            double value = Pas_DECL.Units.Pas_DECL.nullreal;

            Err = BaseType.expression_Errors.bad_term;
            // Upper-casing makes "n" and "N" match, and trimming lets a letter at either end be
            // found at position 1 or at the last position.
            string text = SysUtils.AnsiUpperCase(Source);
            text = PAS_Str.Units.PAS_Str.ANSITrim(text);
            northPos = (byte)SysUtils.AnsiPos(Pas_lang.Units.Pas_lang.DVMstr(NorthCode), text);
            southPos = (byte)SysUtils.AnsiPos(Pas_lang.Units.Pas_lang.DVMstr(SouthCode), text);
            eastPos = (byte)SysUtils.AnsiPos(Pas_lang.Units.Pas_lang.DVMstr(EastCode), text);
            westPos = (byte)SysUtils.AnsiPos(Pas_lang.Units.Pas_lang.DVMstr(WestCode), text);
            // Placement rules: a lone N or S must be the first or last character. When paired with
            // E or W, it must be first or next to last, and the E or W must then be second or
            // last. So N12°30', 12°30'N, NE… and …NE pass, while 12N30 fails.
            if (northPos > 0)
            {
                if (eastPos > 0 || westPos > 0)
                {
                    if (northPos != 1)
                    {
                        if (northPos != Length(text) - 1)
                        {
                            return value;
                        }
                    }
                }
                else if (northPos != 1)
                {
                    if (northPos != Length(text))
                    {
                        return value;
                    }
                }
            }

            if (southPos > 0)
            {
                if (eastPos > 0 || westPos > 0)
                {
                    if (southPos != 1)
                    {
                        if (southPos != Length(text) - 1)
                        {
                            return value;
                        }
                    }
                }
                else if (southPos != 1)
                {
                    if (southPos != Length(text))
                    {
                        return value;
                    }
                }
            }

            if (eastPos > 0)
            {
                if (northPos > 0 || southPos > 0)
                {
                    if (eastPos != 2)
                    {
                        if (eastPos != Length(text))
                        {
                            return value;
                        }
                    }
                }
                else if (eastPos != 1)
                {
                    if (eastPos != Length(text))
                    {
                        return value;
                    }
                }
            }

            if (westPos > 0)
            {
                if (northPos > 0 || southPos > 0)
                {
                    if (westPos != 2)
                    {
                        if (westPos != Length(text))
                        {
                            return value;
                        }
                    }
                }
                else if (westPos != 1)
                {
                    if (westPos != Length(text))
                    {
                        return value;
                    }
                }
            }

            // Each marker letter is blanked instead of removed, so the positions found above stay
            // valid; the trim afterwards drops the blanks at the ends.
            if (northPos > 0)
            {
                SetCharAt(ref text, northPos - 1, ' ');
            }

            if (southPos > 0)
            {
                SetCharAt(ref text, southPos - 1, ' ');
            }

            if (eastPos > 0)
            {
                SetCharAt(ref text, eastPos - 1, ' ');
            }

            if (westPos > 0)
            {
                SetCharAt(ref text, westPos - 1, ' ');
            }

            text = PAS_Str.Units.PAS_Str.ANSITrim(text);
            if (ValueIsLatitude)
            {
                // A latitude may not carry E or W, and a longitude may not carry N or S.
                if (eastPos > 0 || westPos > 0)
                {
                    return value;
                }

                if (!ParseDegreesString(ref angle, text, Pas_DECL.angle_units_type.degrees, format))
                {
                    return value;
                }

                // The range check uses the parsed value before the hemisphere sign is applied: a
                // latitude must lie within ±90 and a longitude within ±180.
                if (angle > 90f || angle < -90f)
                {
                    return value;
                }

                // S flips the sign, so 12°30'S gives -12.5.
                if (southPos > 0)
                {
                    angle = EnsureFinite(-angle);
                }
            }
            else
            {
                if (northPos > 0 || southPos > 0)
                {
                    return value;
                }

                if (!ParseDegreesString(ref angle, text, Pas_DECL.angle_units_type.degrees, format))
                {
                    return value;
                }

                if (angle > 180f || angle < -180f)
                {
                    return value;
                }

                // W flips the sign, so 45°15'W gives -45.25.
                if (westPos > 0)
                {
                    angle = EnsureFinite(-angle);
                }
            }

            value = angle;
            Err = BaseType.expression_Errors.no_Error;

            return value;
        }


        /// <summary>Converts a latitude or longitude in degrees to a string with a hemisphere letter.</summary>
        /// <param name="bearing">(System.Double) The value to be converted.</param>
        /// <param name="ValueIsLatitude">(System.Boolean) If true represents latitude else longitude.</param>
        /// <param name="format">(Pas_DECL.DegreesDisplayFormat_type) The Value of Display Angle Format.</param>
        /// <returns>(System.String) String Formatted to latitude longitude.</returns>
        public static string RealToLatLongString(double bearing, bool ValueIsLatitude, Pas_DECL.DegreesDisplayFormat_type format)
        {
            double degrees, minutes, seconds;

            string text = default(string);

            // nullreal gives the NullString marker instead of a number.
            if (bearing == Pas_DECL.Units.Pas_DECL.nullreal)
            {
                text = Pas_DECL.Units.Pas_DECL.NullString;
            }
            else
            {
                string part, hemisphere;
                if (ValueIsLatitude)
                {
                    // Out-of-range input throws InvalidOperationException through
                    // AssertionFailure; a latitude must be within ±90 and a longitude within ±180.
                    if (!(bearing >= -90f) || !(bearing <= 90f))
                    {
                        AssertionFailure("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\dlls\\baselib\\Angconv.pas", 1207);
                    }

                    // Zero and positive values get the north or east marker, and negative ones get
                    // south or west; the text itself uses the magnitude.
                    if (bearing < 0f)
                    {
                        hemisphere = Pas_lang.Units.Pas_lang.DVMstr(SouthCode);
                    }
                    else
                    {
                        hemisphere = Pas_lang.Units.Pas_lang.DVMstr(NorthCode);
                    }
                }
                else
                {
                    if (!(bearing >= -180f) || !(bearing <= 180f))
                    {
                        AssertionFailure("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\dlls\\baselib\\Angconv.pas", 1216);
                    }

                    if (bearing < 0f)
                    {
                        hemisphere = Pas_lang.Units.Pas_lang.DVMstr(WestCode);
                    }
                    else
                    {
                        hemisphere = Pas_lang.Units.Pas_lang.DVMstr(EastCode);
                    }
                }

                degrees = EnsureFinite(System.Math.Abs(bearing));
                if (format == Pas_DECL.DegreesDisplayFormat_type.ddfDDDddddddddd)
                {
                    // Fixed notation with nine decimals: 12.5 gives "12.500000000" followed by the
                    // degree symbol.
                    text = SysUtils.FloatToStrF(degrees, Borland.Vcl.TFloatFormat.ffFixed, 15, 9) + MbcsUtils.Units.MbcsUtils.AnsiDegreeSymbol();
                }
                else
                {


                    // Minutes come from the fraction before the degrees are truncated, so
                    // 12.5043055556 gives 30.2583333 minutes and 12 degrees.
                    minutes = EnsureFinite((degrees - EnsureFinite(System.Math.Truncate(degrees))) * 60d);
                    degrees = EnsureFinite(System.Math.Truncate(degrees));
                    if (format == Pas_DECL.DegreesDisplayFormat_type.ddfDDDMMmmmmmmm)
                    {
                        // When rounding to seven places reaches 60, the minutes reset and one
                        // degree is added, so 12.99999999999° shows as 13°00.0000000'.
                        minutes = MathLib.Units.MathLib.RoundToPlace(minutes, 7);
                        if (System.Math.Truncate(minutes) == 60d)
                        {
                            minutes = 0d;
                            degrees = EnsureFinite(degrees + 1d);
                        }

                        text = FormatFixed(degrees, 0, 0);
                        text = text + MbcsUtils.Units.MbcsUtils.AnsiDegreeSymbol();
                        // FormatFixed uses invariant culture, so the minutes come out with a dot
                        // and padded to 10 characters. A single-digit value such as " 5.0000000"
                        // gets its blank turned into "0", and the dot is then swapped for the
                        // current DecimalSeparator.
                        part = FormatFixed(minutes, 10, 7);
                        if (part[0] == ' ')
                        {
                            SetCharAt(ref part, 0, '0');
                        }

                        part = Borland.Vcl.Units.StrUtils.AnsiReplaceStr(part, ".", SysUtils.DecimalSeparator);
                        text = text + part + "'";
                    }
                    else if (format == Pas_DECL.DegreesDisplayFormat_type.ddfDDDMMSSsssss)
                    {
                        // Seconds split off the minutes the same way: 30.2583333 minutes give 30
                        // minutes and 15.5 seconds, shown as 12°30'15.50000" before the marker.
                        seconds = EnsureFinite((minutes - EnsureFinite(System.Math.Truncate(minutes))) * 60d);
                        minutes = EnsureFinite(System.Math.Truncate(minutes));
                        seconds = MathLib.Units.MathLib.RoundToPlace(seconds, 5);
                        // Carries run from seconds into minutes and then from minutes into
                        // degrees. Seconds that round to 60 become 0 and add one minute, which may
                        // in turn reach 60.
                        if (System.Math.Truncate(seconds) == 60d)
                        {
                            seconds = 0d;
                            minutes = EnsureFinite(minutes + 1d);
                        }

                        if (System.Math.Truncate(minutes) == 60d)
                        {
                            minutes = 0d;
                            degrees = EnsureFinite(degrees + 1d);
                        }

                        text = FormatFixed(degrees, 0, 0);
                        text = text + MbcsUtils.Units.MbcsUtils.AnsiDegreeSymbol();
                        part = FormatFixed(minutes, 2, 0);
                        if (part[0] == ' ')
                        {
                            SetCharAt(ref part, 0, '0');
                        }

                        text = text + part + "'";
                        part = FormatFixed(seconds, 8, 5);
                        if (part[0] == ' ')
                        {
                            SetCharAt(ref part, 0, '0');
                        }

                        part = Borland.Vcl.Units.StrUtils.AnsiReplaceStr(part, ".", SysUtils.DecimalSeparator);
                        text = text + part + "\"";
                    }
                    else
                    {
                        // Any other format throws InvalidOperationException.
                        AssertionFailure("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\dlls\\baselib\\Angconv.pas", 1296);
                    }
                }

                // The hemisphere marker goes last, e.g. 12°30'15.50000"N.
                text = text + hemisphere;
            }

            return text;
        }


        /// <summary>Converts radians to a DMS string, with more second decimals when long seconds are requested.</summary>
        /// <param name="radians">(System.Double) Value in radians to be converted.</param>
        /// <returns>(System.String) String converted from radians passed in.</returns>
        public static string DmsStringFromRadians(double radians)
        {
            string text;
            // UseLongerSeconds wins when both flags are set and gives five second decimals;
            // otherwise UseLongSeconds gives four, and neither gives whole seconds. The
            // FormatDegreesString call that follows clears both flags.
            if (UseLongerSeconds)
            {
                text = FormatRadiansAsDegreesString(radians, 5);
            }
            else if (UseLongSeconds)
            {
                text = FormatRadiansAsDegreesString(radians, 4);
            }
            else
            {
                text = FormatRadiansAsDegreesString(radians, 0);
            }

            return text;
        }


        /// <summary>Brings an angle in degrees into the range 0 to 360.</summary>
        /// <param name="degs">(System.Double&amp;) Angle in degree to be cleaned.</param>
        public static void NormalizeTo360(ref double degs)
        {
            // nullreal is left as it is, so the marker survives. Otherwise whole turns are added
            // or removed until the value lies in [0, 360): -30 gives 330, 720 gives 0, and 360
            // itself gives 0.
            if (degs != Pas_DECL.Units.Pas_DECL.nullreal)
            {
                while (degs < 0f)
                {
                    degs = EnsureFinite(degs + 360d);
                }

                while (degs >= 360f)
                {
                    degs = EnsureFinite(degs - 360d);
                }
            }
        }


        /// <summary>Returns an angle in degrees brought into the range 0 to 360.</summary>
        /// <param name="angle_in_degs">(System.Double) Angle to clean.</param>
        /// <returns>(System.Double) Clean 360 degree.</returns>
        public static double Cleaned_360_Angle(double angle_in_degs)
        {
            // Works on its own copy of the argument, so the caller's variable is left untouched.
            NormalizeTo360(ref angle_in_degs);
            double value = angle_in_degs;
            return value;
        }


        /// <summary>Brings an angle in degrees into the range -180 to 180.</summary>
        /// <param name="degs">(System.Double&amp;) Angle to be cleaned.</param>
        public static void NormalizeTo180(ref double degs)
        {
            // The range is half open, [-180, 180): 180 becomes -180, 190 becomes -170, and -190
            // becomes 170. nullreal is left unchanged.
            if (degs != Pas_DECL.Units.Pas_DECL.nullreal)
            {
                while (degs < -180f)
                {
                    degs = EnsureFinite(degs + 360d);
                }

                while (degs >= 180f)
                {
                    degs = EnsureFinite(degs - 360d);
                }
            }
        }


        /// <summary>Returns an angle in degrees brought into the range -180 to 180.</summary>
        /// <param name="angle_in_degs">(System.Double) Angle to be cleaned.</param>
        /// <returns>(System.Double) Clean180 degrees.</returns>
        public static double Cleaned_180_Angle(double angle_in_degs)
        {
            NormalizeTo180(ref angle_in_degs);
            double value = angle_in_degs;
            return value;
        }


        /// <summary>Converts an angle from radians to degrees.</summary>
        /// <param name="angle">(System.Double) The input angle in radians.</param>
        /// <param name="Normalization">(BaseType.AngleNormalizationMethod) The angle normalization method to be used on the result.</param>
        /// <returns>(System.double) Returns the specified angle converted from radians to degrees.</returns>
        public static double radians_to_degrees(double angle, BaseType.AngleNormalizationMethod Normalization = BaseType.AngleNormalizationMethod.NoNormalization)
        {
            // nullreal input returns nullreal. Otherwise the angle is multiplied by 180/π and the
            // degrees are then normalized, so -π/2 gives -90 with Normalize180to180 and 270 with
            // Normalize0to360.
            double degrees = Pas_DECL.Units.Pas_DECL.nullreal;

            if (angle != Pas_DECL.Units.Pas_DECL.nullreal)
            {
                switch (Normalization)
                {
                    case BaseType.AngleNormalizationMethod.NoNormalization:

                        degrees = EnsureFinite(angle * 180d / 3.141592653589793);
                        break;
                    case BaseType.AngleNormalizationMethod.Normalize180to180:
                        degrees = Cleaned_180_Angle(EnsureFinite(angle * 180d / 3.141592653589793));
                        break;
                    case BaseType.AngleNormalizationMethod.Normalize0to360:
                        degrees = Cleaned_360_Angle(EnsureFinite(angle * 180d / 3.141592653589793));
                        break;
                }
            }

            return degrees;
        }


        /// <summary>Converts angle in degrees to angle in radians.</summary>
        /// <param name="angle">(System.Double) A real value of angle in degree to be converted.</param>
        /// <param name="Normalization">(BaseType.AngleNormalizationMethod) The angle normalization method.</param>
        /// <returns>(System.Double) Returns angle in radians.</returns>
        public static double degrees_to_radians(double angle, BaseType.AngleNormalizationMethod Normalization = BaseType.AngleNormalizationMethod.NoNormalization)
        {
            double radians;

            if (angle != Pas_DECL.Units.Pas_DECL.nullreal)
            {
                // Here normalization runs on the degrees before conversion, so Normalize0to360
                // maps -90 to 270 and returns 4.712389, which lies in [0, 2π).
                if (Normalization != BaseType.AngleNormalizationMethod.Normalize0to360)
                {
                    if (Normalization == BaseType.AngleNormalizationMethod.Normalize180to180)
                    {
                        NormalizeTo180(ref angle);
                    }
                }
                else
                {
                    NormalizeTo360(ref angle);
                }

                // Multiplying by π/180 turns 90 degrees into 1.5707963.
                radians = EnsureFinite(angle * 3.141592653589793 / 180d);
            }
            else
            {
                radians = Pas_DECL.Units.Pas_DECL.nullreal;
            }

            return radians;
        }


        /// <summary>Brings an angle in gons into the range 0 to 400.</summary>
        /// <param name="gons">(System.Double&amp;) Angle to clean.</param>
        public static void NormalizeTo400(ref double gons)
        {
            // Same scheme as NormalizeTo360 with a 400-gon turn: 450 gives 50, -100 gives 300, and
            // 400 gives 0.
            if (gons != Pas_DECL.Units.Pas_DECL.nullreal)
            {
                while (gons < 0f)
                {
                    gons = EnsureFinite(gons + 400d);
                }

                while (gons >= 400f)
                {
                    gons = EnsureFinite(gons - 400d);
                }
            }
        }


        /// <summary>Returns an angle in gons brought into the range 0 to 400.</summary>
        /// <param name="angle_in_gons">(System.Double) Angle to clean.</param>
        /// <returns>(System.Double) Cleaned 400 gons.</returns>
        public static double Cleaned_400_Angle(double angle_in_gons)
        {
            NormalizeTo400(ref angle_in_gons);
            double value = angle_in_gons;
            return value;
        }


        /// <summary>Converts a latitude or longitude in radians to a DMS string with a hemisphere letter.</summary>
        /// <param name="value_in_rads">(System.Double) The value to be converted.</param>
        /// <param name="isLatitude">(System.Boolean) If true represent latitude else longitude.</param>
        /// <returns>(System.String) A string formatted in latitude or else longitude value.</returns>
        public static string LatLongStr(double value_in_rads, bool isLatitude)
        {
            string text;
            // nullreal gives "?", whereas RealToLatLongString returns NullString for it.
            if (value_in_rads == Pas_DECL.Units.Pas_DECL.nullreal)
            {

                text = "?";
            }
            else if (isLatitude)
            {

                // The radians are first brought into [-180, 180) degrees. A latitude outside ±90
                // after that still trips the range assertion in RealToLatLongString. π/4 gives
                // 45°00'00.00000"N.
                text = RealToLatLongString(radians_to_degrees(value_in_rads, BaseType.AngleNormalizationMethod.Normalize180to180), true, Pas_DECL.DegreesDisplayFormat_type.ddfDDDMMSSsssss);
            }
            else
            {

                // Longitudes take the same path with the east and west markers, so -π/2 gives
                // 90°00'00.00000"W.
                text = RealToLatLongString(radians_to_degrees(value_in_rads, BaseType.AngleNormalizationMethod.Normalize180to180), false, Pas_DECL.DegreesDisplayFormat_type.ddfDDDMMSSsssss);
            }

            return text;
        }


        /// <summary>Returns whether long seconds are used.</summary>
        /// <returns>(System.Boolean) If true.</returns>
        public static bool longsecs()
        {
            bool value = UseLongSeconds;
            return value;
        }


        /// <summary>Sets whether long seconds are used.</summary>
        /// <param name="set_value">(System.Boolean) New state.</param>
        public static void set_longsecs(bool set_value)
        {
            // The value holds only until the next FormatDegreesString call that formats a number,
            // which resets it.
            UseLongSeconds = set_value;
        }


        /// <summary>Returns whether longer seconds are used.</summary>
        /// <returns>(System.Boolean) If true.</returns>
        public static bool longersecs()
        {
            bool value = UseLongerSeconds;
            return value;
        }


        /// <summary>Sets whether longer seconds are used.</summary>
        /// <param name="set_value">(System.Boolean) New state.</param>
        public static void set_longersecs(bool set_value)
        {
            // Cleared again by the next FormatDegreesString call that formats a number.
            UseLongerSeconds = set_value;
        }

        /// <summary>
        /// Runs last in the static constructor; its body is empty.
        /// </summary>
        public static void Initialize()
        {
        }

        /// <summary>
        /// Guards each arithmetic step: NaN or infinity throws OverflowException instead of flowing
        /// on into later comparisons or text.
        /// </summary>
        private static double EnsureFinite(double value)
        {
            if (double.IsNaN(value) || double.IsInfinity(value))
            {
                throw new OverflowException();
            }

            return value;
        }

        /// <summary>
        /// Throws InvalidOperationException whose message joins the three arguments. Callers use it
        /// for values outside the cases they handle, so it never returns normally.
        /// </summary>
        private static void AssertionFailure(string message, string fileName, int lineNumber)
        {
            throw new InvalidOperationException(string.Format("{0} ({1}, line {2})", message, fileName, lineNumber));
        }

        /// <summary>
        /// Null counts as length 0, so the 1-based helpers below treat null and empty alike.
        /// </summary>
        private static int Length(string text)
        {
            return text == null ? 0 : text.Length;
        }

        /// <summary>
        /// 1-based substring: a start below 1 is raised to 1 and the count is cut at the end of the
        /// string. A zero count or a start past the end gives an empty string. Copy("12°30", 4, 2)
        /// gives "30", and Copy("12", 2, 255) gives "2".
        /// </summary>
        private static string Copy(string text, int index, int count)
        {
            int length = Length(text);
            if (index < 1)
            {
                index = 1;
            }

            if (count <= 0 || index > length)
            {
                return "";
            }

            if (count > length - index + 1)
            {
                count = length - index + 1;
            }

            return text.Substring(index - 1, count);
        }

        /// <summary>
        /// 1-based removal that does nothing for an out-of-range start or a non-positive count, and
        /// cuts the count at the end of the string: deleting 1 character at 4 from "100g" leaves
        /// "100".
        /// </summary>
        private static void Delete(ref string text, int index, int count)
        {
            int length = Length(text);
            if (index < 1 || index > length || count <= 0)
            {
                return;
            }

            if (count > length - index + 1)
            {
                count = length - index + 1;
            }

            text = text.Remove(index - 1, count);
        }

        /// <summary>
        /// Unlike Copy and Delete, this takes a 0-based index, which is why callers pass a 1-based
        /// position minus one. The index must lie inside the string, or Substring throws.
        /// </summary>
        private static void SetCharAt(ref string text, int index, char value)
        {
            text = text.Substring(0, index) + value + text.Substring(index + 1);
        }

        /// <summary>
        /// Formats with invariant culture, so the separator is always ".", then left-pads with
        /// blanks to width: FormatFixed(5.5, 8, 5) gives " 5.50000". A width of 0 leaves the text
        /// unpadded.
        /// </summary>
        private static string FormatFixed(double value, int width, int decimals)
        {
            return value.ToString("F" + decimals, CultureInfo.InvariantCulture).PadLeft(width);
        }
    }
}
