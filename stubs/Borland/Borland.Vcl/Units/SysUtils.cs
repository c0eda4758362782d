// Stand-in for the Delphi for .NET runtime (Borland.Vcl.Units.SysUtils): the Pascal SysUtils unit's string, number, file-name, file and date routines.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

namespace Borland.Vcl.Units
{
    public sealed class SysUtils
    {
        public const int faReadOnly = 0x01;
        public const int faHidden = 0x02;
        public const int faSysFile = 0x04;
        public const int faVolumeID = 0x08;
        public const int faDirectory = 0x10;
        public const int faArchive = 0x20;
        public const int faAnyFile = 0x3F;

        public const ushort fmOpenRead = 0x0000;
        public const ushort fmOpenWrite = 0x0001;
        public const ushort fmOpenReadWrite = 0x0002;
        public const ushort fmShareCompat = 0x0000;
        public const ushort fmShareExclusive = 0x0010;
        public const ushort fmShareDenyWrite = 0x0020;
        public const ushort fmShareDenyRead = 0x0030;
        public const ushort fmShareDenyNone = 0x0040;

        public const string PathDelim = "\\";
        public const string DriveDelim = ":";

        public const int VER_PLATFORM_WIN32_NT = 2;

        public static string DecimalSeparator;
        public static string ShortDateFormat;
        public static string LongDateFormat;
        public static string ShortTimeFormat;
        public static string LongTimeFormat;
        public static string ThousandSeparator;
        public static TSysLocale SysLocale;
        public static int Win32Platform;
        public static int Win32MajorVersion;
        public static int Win32MinorVersion;

        static SysUtils()
        {
            NumberFormatInfo nf = CultureInfo.CurrentCulture.NumberFormat;
            DecimalSeparator = nf.NumberDecimalSeparator;
            ThousandSeparator = nf.NumberGroupSeparator;
            DateTimeFormatInfo df = CultureInfo.CurrentCulture.DateTimeFormat;
            ShortDateFormat = df.ShortDatePattern.Replace("M", "m");
            LongDateFormat = df.LongDatePattern.Replace("M", "m");
            ShortTimeFormat = df.ShortTimePattern.Replace("mm", "nn");
            LongTimeFormat = df.LongTimePattern.Replace("mm", "nn");
            SysLocale.DefaultLCID = CultureInfo.CurrentCulture.LCID;
            Win32Platform = VER_PLATFORM_WIN32_NT;
            Win32MajorVersion = Environment.OSVersion.Version.Major;
            Win32MinorVersion = Environment.OSVersion.Version.Minor;
        }

        /// <summary>Number formatting that follows DecimalSeparator and ThousandSeparator.</summary>
        private static NumberFormatInfo Numbers
        {
            get
            {
                NumberFormatInfo nf = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
                nf.NumberDecimalSeparator = DecimalSeparator;
                nf.NumberGroupSeparator = ThousandSeparator;
                nf.CurrencyDecimalSeparator = DecimalSeparator;
                nf.CurrencyGroupSeparator = ThousandSeparator;
                return nf;
            }
        }

        // ---- Format ----

        /// <summary>Pascal Format: %[index:][-][width][.prec]type with d u x e f g n m s p; %% is a percent sign.</summary>
        public static string Format(string format, object[] args)
        {
            StringBuilder sb = new StringBuilder();
            int argIndex = 0;
            int i = 0;
            args = args ?? new object[0];
            while (i < format.Length)
            {
                char c = format[i];
                if (c != '%') { sb.Append(c); i++; continue; }
                i++;
                if (i < format.Length && format[i] == '%') { sb.Append('%'); i++; continue; }
                int start = i;
                int num = -1;
                bool left = false;
                int width = -1, prec = -1;
                // index, or width
                int n = ReadNumber(format, ref i, args, ref argIndex);
                if (i < format.Length && format[i] == ':') { argIndex = n < 0 ? 0 : n; i++; n = -1; }
                if (i < format.Length && format[i] == '-') { left = true; i++; }
                if (n < 0) n = ReadNumber(format, ref i, args, ref argIndex);
                width = n;
                if (i < format.Length && format[i] == '.') { i++; prec = ReadNumber(format, ref i, args, ref argIndex); if (prec < 0) prec = 0; }
                if (i >= format.Length) throw new Borland.Delphi.EConvertError("Format '" + format + "' invalid or incompatible with argument");
                char type = char.ToLowerInvariant(format[i++]);
                if (argIndex >= args.Length) throw new Borland.Delphi.EConvertError("Format '" + format + "' invalid or incompatible with argument");
                object arg = args[argIndex++];
                string text = FormatOne(type, arg, prec, format);
                if (width > text.Length) text = left ? text.PadRight(width) : text.PadLeft(width);
                sb.Append(text);
                num = start;
            }
            return sb.ToString();
        }

        private static int ReadNumber(string format, ref int i, object[] args, ref int argIndex)
        {
            if (i < format.Length && format[i] == '*')
            {
                i++;
                // A '*' with no argument left throws IndexOutOfRangeException here instead of
                // Delphi's EConvertError.
                return Convert.ToInt32(args[argIndex++]);
            }
            int start = i;
            while (i < format.Length && char.IsDigit(format[i])) i++;
            return i > start ? int.Parse(format.Substring(start, i - start), CultureInfo.InvariantCulture) : -1;
        }

        private static string FormatOne(char type, object arg, int prec, string format)
        {
            switch (type)
            {
                case 'd':
                // %u prints a negative value with its minus sign here; Delphi prints it as
                // unsigned, so -1 gives 4294967295.
                case 'u':
                    if (!IsInteger(arg)) throw new Borland.Delphi.EConvertError("Format '" + format + "' invalid or incompatible with argument");
                    {
                        long v = Convert.ToInt64(arg);
                        string digits = global::System.Math.Abs(v).ToString(CultureInfo.InvariantCulture);
                        if (prec > digits.Length) digits = digits.PadLeft(prec, '0');
                        return v < 0 ? "-" + digits : digits;
                    }
                case 'x':
                    if (!IsInteger(arg)) throw new Borland.Delphi.EConvertError("Format '" + format + "' invalid or incompatible with argument");
                    {
                        // An int is widened to 64 bits first, so -1 gives sixteen F digits here,
                        // where Delphi gives FFFFFFFF.
                        string hex = Convert.ToInt64(arg).ToString("X", CultureInfo.InvariantCulture);
                        return prec > hex.Length ? hex.PadLeft(prec, '0') : hex;
                    }
                case 'f':
                    return ToDouble(arg, format).ToString("F" + (prec < 0 ? 2 : prec), Numbers);
                case 'n':
                    return ToDouble(arg, format).ToString("N" + (prec < 0 ? 2 : prec), Numbers);
                // %m gives the same text as %n here, with no currency symbol; Delphi applies
                // CurrencyString and CurrencyFormat.
                case 'm':
                    return ToDouble(arg, format).ToString("N" + (prec < 0 ? 2 : prec), Numbers);
                case 'e':
                    return ToDouble(arg, format).ToString((prec < 0 ? "0.00000000000000" : "0." + new string('0', global::System.Math.Max(prec - 1, 0))) + "E+000", Numbers);
                case 'g':
                    return FloatToStrF(ToDouble(arg, format), TFloatFormat.ffGeneral, prec < 0 ? 15 : prec, 3);
                case 's':
                    {
                        string s = arg == null ? string.Empty : Convert.ToString(arg, CultureInfo.InvariantCulture);
                        return prec >= 0 && prec < s.Length ? s.Substring(0, prec) : s;
                    }
                case 'p':
                    return Convert.ToInt64(arg is IntPtr ? ((IntPtr)arg).ToInt64() : Convert.ToInt64(arg)).ToString("X8", CultureInfo.InvariantCulture);
                default:
                    throw new Borland.Delphi.EConvertError("Format '" + format + "' invalid or incompatible with argument");
            }
        }

        private static bool IsInteger(object arg)
        {
            return arg is int || arg is long || arg is short || arg is byte || arg is sbyte || arg is ushort || arg is uint || arg is ulong || arg is Enum;
        }

        private static double ToDouble(object arg, string format)
        {
            if (arg == null || arg is string) throw new Borland.Delphi.EConvertError("Format '" + format + "' invalid or incompatible with argument");
            return Convert.ToDouble(arg, CultureInfo.InvariantCulture);
        }

        // ---- numbers ----

        public static string IntToStr(int value) { return value.ToString(CultureInfo.InvariantCulture); }
        public static string IntToStr(long value) { return value.ToString(CultureInfo.InvariantCulture); }

        public static string IntToHex(int value, int digits) { return value.ToString("X" + digits, CultureInfo.InvariantCulture); }
        public static string IntToHex(long value, int digits) { return value.ToString("X" + digits, CultureInfo.InvariantCulture); }

        /// <summary>Decimal or $hex integer, spaces around allowed; anything else raises EConvertError.</summary>
        public static int StrToInt(string s)
        {
            int value;
            if (!TryStrToInt(s, out value))
                throw new Borland.Delphi.EConvertError("'" + s + "' is not a valid integer value");
            return value;
        }

        public static int StrToIntDef(string s, int defaultValue)
        {
            int value;
            return TryStrToInt(s, out value) ? value : defaultValue;
        }

        public static bool TryStrToInt(string s, out int value)
        {
            value = 0;
            if (s == null) return false;
            string t = s.Trim();
            bool neg = false;
            if (t.StartsWith("-")) { neg = true; t = t.Substring(1); }
            else if (t.StartsWith("+")) t = t.Substring(1);
            long v;
            if (t.StartsWith("$") || t.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                if (!long.TryParse(t.Substring(t[0] == '$' ? 1 : 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out v)) return false;
            }
            else if (t.Length == 0 || !char.IsDigit(t[0]) || !long.TryParse(t, NumberStyles.None, CultureInfo.InvariantCulture, out v)) return false;
            if (neg) v = -v;
            if (v < int.MinValue || v > uint.MaxValue) return false;
            value = unchecked((int)v);
            return true;
        }

        /// <summary>Parses with DecimalSeparator as the decimal point; anything else raises EConvertError.</summary>
        public static double StrToFloat(string s)
        {
            double value;
            if (!TryStrToFloat(s, out value))
                throw new Borland.Delphi.EConvertError("'" + s + "' is not a valid floating point value");
            return value;
        }

        /// <summary>Parses with the given separators; anything else raises EConvertError.</summary>
        public static double StrToFloat(string s, TFormatSettings settings)
        {
            double value;
            if (!TryStrToFloat(s, out value, settings.ToNumberFormat()))
                throw new Borland.Delphi.EConvertError("'" + s + "' is not a valid floating point value");
            return value;
        }

        public static bool TryStrToFloat(string s, out double value)
        {
            return TryStrToFloat(s, out value, Numbers);
        }

        public static bool TryStrToFloat(string s, out double value, IFormatProvider provider)
        {
            value = 0;
            if (s == null) return false;
            return double.TryParse(s.Trim(), NumberStyles.Float, provider, out value);
        }

        /// <summary>General format with the provider's decimal separator (up to 15 significant digits).</summary>
        public static string FloatToStr(double value, IFormatProvider provider)
        {
            NumberFormatInfo nf = NumberFormatInfo.GetInstance(provider);
            string saved = DecimalSeparator;
            try
            {
                DecimalSeparator = nf.NumberDecimalSeparator;
                return FloatToStr(value);
            }
            finally
            {
                DecimalSeparator = saved;
            }
        }

        /// <summary>Format with the provider's decimal and thousand separators.</summary>
        public static string Format(string format, object[] args, IFormatProvider provider)
        {
            NumberFormatInfo nf = NumberFormatInfo.GetInstance(provider);
            string savedDecimal = DecimalSeparator, savedThousand = ThousandSeparator;
            try
            {
                DecimalSeparator = nf.NumberDecimalSeparator;
                ThousandSeparator = nf.NumberGroupSeparator;
            DateTimeFormatInfo df = CultureInfo.CurrentCulture.DateTimeFormat;
            ShortDateFormat = df.ShortDatePattern.Replace("M", "m");
            LongDateFormat = df.LongDatePattern.Replace("M", "m");
            ShortTimeFormat = df.ShortTimePattern.Replace("mm", "nn");
            LongTimeFormat = df.LongTimePattern.Replace("mm", "nn");
                return Format(format, args);
            }
            finally
            {
                DecimalSeparator = savedDecimal;
                ThousandSeparator = savedThousand;
            }
        }

        /// <summary>FloatToStrF with the provider's decimal separator.</summary>
        public static string FloatToStrF(double value, TFloatFormat format, int precision, int digits, IFormatProvider provider)
        {
            NumberFormatInfo nf = NumberFormatInfo.GetInstance(provider);
            string savedDecimal = DecimalSeparator, savedThousand = ThousandSeparator;
            try
            {
                DecimalSeparator = nf.NumberDecimalSeparator;
                ThousandSeparator = nf.NumberGroupSeparator;
                return FloatToStrF(value, format, precision, digits);
            }
            finally
            {
                DecimalSeparator = savedDecimal;
                ThousandSeparator = savedThousand;
            }
        }

        public static string FloatToStr(double value)
        {
            return FloatToStrF(value, TFloatFormat.ffGeneral, 15, 0);
        }

        /// <summary>ffFixed/ffNumber give Digits decimals; ffGeneral the shortest form within Precision digits; ffExponent Precision significant digits.</summary>
        public static string FloatToStrF(double value, TFloatFormat format, int precision, int digits)
        {
            if (double.IsNaN(value)) return "NAN";
            if (double.IsPositiveInfinity(value)) return "INF";
            if (double.IsNegativeInfinity(value)) return "-INF";
            if (precision > 15) precision = 15;
            if (precision < 1) precision = 1;
            NumberFormatInfo nf = Numbers;
            switch (format)
            {
                case TFloatFormat.ffFixed:
                    {
                        double exp = value == 0 ? 0 : global::System.Math.Floor(global::System.Math.Log10(global::System.Math.Abs(value))) + 1;
                        if (exp > precision) return FloatToStrF(value, TFloatFormat.ffGeneral, precision, digits);
                        return global::System.Math.Round(value, global::System.Math.Min(digits, 15), MidpointRounding.AwayFromZero).ToString("F" + global::System.Math.Min(digits, 18), nf);
                    }
                case TFloatFormat.ffNumber:
                // ffCurrency is formatted like ffNumber in this stub, without the currency symbol
                // Delphi adds.
                case TFloatFormat.ffCurrency:
                    return value.ToString("N" + digits, nf);
                case TFloatFormat.ffExponent:
                    return value.ToString("0." + new string('0', precision - 1) + "E+" + new string('0', global::System.Math.Max(digits, 1)), nf);
                default:
                    {
                        string s = double.Parse(value.ToString("G" + precision, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture);
                        double abs = global::System.Math.Abs(value);
                        if (abs != 0 && (abs >= global::System.Math.Pow(10, precision) || abs < 1e-5))
                            s = value.ToString("0." + new string('#', precision - 1) + "E+00", CultureInfo.InvariantCulture);
                        return s.Replace(".", DecimalSeparator);
                    }
            }
        }

        public static string BoolToStr(bool value, bool useBoolStrs)
        {
            return useBoolStrs ? (value ? "True" : "False") : (value ? "-1" : "0");
        }

        public static int InterlockedIncrement(ref int value) { return Interlocked.Increment(ref value); }
        public static int InterlockedDecrement(ref int value) { return Interlocked.Decrement(ref value); }

        // ---- strings ----

        public static string Trim(string s) { return s == null ? string.Empty : s.Trim(TrimChars); }
        public static string TrimLeft(string s) { return s == null ? string.Empty : s.TrimStart(TrimChars); }
        public static string TrimRight(string s) { return s == null ? string.Empty : s.TrimEnd(TrimChars); }

        private static readonly char[] TrimChars = BuildTrimChars();

        private static char[] BuildTrimChars()
        {
            char[] chars = new char[33];
            for (int i = 0; i <= 32; i++) chars[i] = (char)i;
            return chars;
        }

        /// <summary>ASCII-only upper case, as Pascal UpperCase.</summary>
        public static string UpperCase(string s)
        {
            if (s == null) return string.Empty;
            char[] c = s.ToCharArray();
            for (int i = 0; i < c.Length; i++) if (c[i] >= 'a' && c[i] <= 'z') c[i] = (char)(c[i] - 32);
            return new string(c);
        }

        public static string LowerCase(string s)
        {
            if (s == null) return string.Empty;
            char[] c = s.ToCharArray();
            for (int i = 0; i < c.Length; i++) if (c[i] >= 'A' && c[i] <= 'Z') c[i] = (char)(c[i] + 32);
            return new string(c);
        }

        public static string AnsiUpperCase(string s) { return s == null ? string.Empty : s.ToUpper(CultureInfo.CurrentCulture); }
        public static string AnsiLowerCase(string s) { return s == null ? string.Empty : s.ToLower(CultureInfo.CurrentCulture); }
        public static string WideLowerCase(string s) { return AnsiLowerCase(s); }

        /// <summary>ASCII case-insensitive ordinal comparison.</summary>
        public static int CompareText(string a, string b) { return string.CompareOrdinal(UpperCase(a), UpperCase(b)); }
        public static int CompareStr(string a, string b) { return string.CompareOrdinal(a ?? string.Empty, b ?? string.Empty); }
        public static bool SameText(string a, string b) { return CompareText(a, b) == 0; }

        public static int AnsiCompareText(string a, string b) { return string.Compare(a ?? string.Empty, b ?? string.Empty, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase); }
        public static int AnsiCompareStr(string a, string b) { return string.Compare(a ?? string.Empty, b ?? string.Empty, CultureInfo.CurrentCulture, CompareOptions.None); }
        public static bool AnsiSameText(string a, string b) { return AnsiCompareText(a, b) == 0; }
        public static bool AnsiSameStr(string a, string b) { return AnsiCompareStr(a, b) == 0; }
        public static int WideCompareStr(string a, string b) { return AnsiCompareStr(a, b); }
        public static int AnsiCompareFileName(string a, string b) { return AnsiCompareText(a, b); }

        /// <summary>1-based position of Sub in S, 0 when absent.</summary>
        public static int AnsiPos(string sub, string s)
        {
            if (string.IsNullOrEmpty(sub) || string.IsNullOrEmpty(s)) return 0;
            return s.IndexOf(sub, StringComparison.Ordinal) + 1;
        }

        public static string StringReplace(string s, string oldPattern, string newPattern, TReplaceFlags flags)
        {
            if (string.IsNullOrEmpty(s) || string.IsNullOrEmpty(oldPattern)) return s ?? string.Empty;
            StringComparison cmp = (flags & TReplaceFlags.rfIgnoreCase) != 0 ? StringComparison.CurrentCultureIgnoreCase : StringComparison.Ordinal;
            StringBuilder sb = new StringBuilder();
            int pos = 0;
            while (pos <= s.Length)
            {
                int found = s.IndexOf(oldPattern, pos, cmp);
                if (found < 0) break;
                sb.Append(s, pos, found - pos).Append(newPattern);
                pos = found + oldPattern.Length;
                if ((flags & TReplaceFlags.rfReplaceAll) == 0) break;
            }
            sb.Append(s, pos, s.Length - pos);
            return sb.ToString();
        }

        /// <summary>The kind of the byte at 1-based Index; .NET strings hold whole characters, so every byte is single.</summary>
        public static TMbcsByteType ByteType(string s, int index) { return TMbcsByteType.mbSingleByte; }

        public static int CharToByteIndex(string s, int index) { return s != null && index >= 1 && index <= s.Length ? index : 0; }
        public static int CharToByteLen(string s, int maxLen) { return s == null ? 0 : global::System.Math.Min(s.Length, maxLen); }
        public static int CharLength(string s, int index) { return 1; }

        public static bool IsPathDelimiter(string s, int index) { return s != null && index >= 1 && index <= s.Length && s[index - 1] == '\\'; }

        public static bool IsEqualGUID(Guid a, Guid b) { return a == b; }

        public static bool Supports(object instance, RuntimeTypeHandle iface)
        {
            return instance != null && Type.GetTypeFromHandle(iface).IsInstanceOfType(instance);
        }

        public static bool Supports(object instance, Type iface)
        {
            return instance != null && iface.IsInstanceOfType(instance);
        }

        public static void FreeAndNil<T>(ref T obj) where T : class
        {
            T tmp = obj;
            obj = null;
            if (tmp != null) Borland.Delphi.TObjectHelper.Free(tmp);
        }

        public static void Abort() { throw new EAbort("Operation aborted"); }

        public static void Sleep(int milliseconds) { Thread.Sleep(milliseconds); }
        public static void Sleep(uint milliseconds) { Thread.Sleep((int)milliseconds); }

        public static string GetEnvironmentVariable(string name) { return Environment.GetEnvironmentVariable(name) ?? string.Empty; }

        public static string SysErrorMessage(int errorCode) { return new System.ComponentModel.Win32Exception(errorCode).Message; }

        // ---- file names: Windows style, '\' and ':' are the delimiters ----

        private static int LastDelimiter(string delimiters, string s)
        {
            if (s == null) return -1;
            return s.LastIndexOfAny(delimiters.ToCharArray());
        }

        public static string ExtractFilePath(string fileName)
        {
            // '/' counts as a delimiter here too; Delphi's file-name routines on Windows split
            // only at '\' and ':'.
            int i = LastDelimiter("\\/:", fileName);
            return i < 0 ? string.Empty : fileName.Substring(0, i + 1);
        }

        /// <summary>The directory part without its trailing '\' (kept after a drive, "C:\").</summary>
        public static string ExtractFileDir(string fileName)
        {
            int i = LastDelimiter("\\/:", fileName);
            if (i > 0 && (fileName[i] == '\\' || fileName[i] == '/') && fileName[i - 1] != '\\' && fileName[i - 1] != ':') i--;
            return i < 0 ? string.Empty : fileName.Substring(0, i + 1);
        }

        public static string ExtractFileName(string fileName)
        {
            int i = LastDelimiter("\\/:", fileName);
            return fileName == null ? string.Empty : fileName.Substring(i + 1);
        }

        public static string ExtractFileExt(string fileName)
        {
            int i = LastDelimiter(".\\/:", fileName);
            return i >= 0 && fileName[i] == '.' ? fileName.Substring(i) : string.Empty;
        }

        public static string ChangeFileExt(string fileName, string extension)
        {
            int i = LastDelimiter(".\\/:", fileName);
            if (i < 0 || fileName[i] != '.') i = fileName == null ? 0 : fileName.Length;
            return (fileName ?? string.Empty).Substring(0, i) + extension;
        }

        /// <summary>"C:" for a drive path, "\\server\share" for a UNC path, else empty.</summary>
        public static string ExtractFileDrive(string fileName)
        {
            if (fileName == null) return string.Empty;
            if (fileName.Length >= 2 && fileName[1] == ':') return fileName.Substring(0, 2);
            if (fileName.Length >= 2 && fileName[0] == '\\' && fileName[1] == '\\')
            {
                int n = 0, i = 2;
                while (i < fileName.Length && n < 2)
                {
                    if (fileName[i] == '\\') n++;
                    if (n < 2) i++;
                }
                if (i < fileName.Length && fileName[i] == '\\') i--;
                return fileName.Substring(0, global::System.Math.Min(i + 1, fileName.Length));
            }
            return string.Empty;
        }

        /// <summary>There are no 8.3 short names here: the name is returned as it is when the file exists, else empty.</summary>
        public static string ExtractShortPathName(string fileName)
        {
            return File.Exists(fileName) || Directory.Exists(fileName) ? fileName : string.Empty;
        }

        public static string IncludeTrailingPathDelimiter(string s)
        {
            s = s ?? string.Empty;
            return IsPathDelimiter(s, s.Length) ? s : s + "\\";
        }

        public static string IncludeTrailingBackslash(string s) { return IncludeTrailingPathDelimiter(s); }

        public static string ExcludeTrailingPathDelimiter(string s)
        {
            s = s ?? string.Empty;
            return IsPathDelimiter(s, s.Length) ? s.Substring(0, s.Length - 1) : s;
        }

        public static string ExcludeTrailingBackslash(string s) { return ExcludeTrailingPathDelimiter(s); }

        // ---- files ----

        /// <summary>Maps a Windows path to this machine's: backslashes become the local separator.</summary>
        public static string LocalPath(string path)
        {
            if (path == null) return null;
            return Path.DirectorySeparatorChar == '\\' ? path : path.Replace('\\', Path.DirectorySeparatorChar);
        }

        public static bool FileExists(string fileName) { return !string.IsNullOrEmpty(fileName) && File.Exists(LocalPath(fileName)); }

        public static bool DirectoryExists(string directory) { return !string.IsNullOrEmpty(directory) && Directory.Exists(LocalPath(directory)); }

        public static bool DeleteFile(string fileName)
        {
            try
            {
                if (!FileExists(fileName)) return false;
                File.Delete(LocalPath(fileName));
                return true;
            }
            catch (IOException) { return false; }
            catch (UnauthorizedAccessException) { return false; }
        }

        public static bool RemoveDir(string directory)
        {
            try
            {
                Directory.Delete(LocalPath(directory), false);
                return true;
            }
            catch (IOException) { return false; }
            catch (UnauthorizedAccessException) { return false; }
        }

        /// <summary>Removes the directory; with Recursive its contents go too.</summary>
        public static bool RemoveDir(string directory, bool recursive)
        {
            try
            {
                Directory.Delete(LocalPath(directory), recursive);
                return true;
            }
            catch (IOException) { return false; }
            catch (UnauthorizedAccessException) { return false; }
        }

        public static bool CreateDir(string directory)
        {
            try
            {
                if (Directory.Exists(LocalPath(directory))) return false;
                // CreateDirectory also makes missing parents, so this succeeds where Delphi's
                // CreateDir fails for lack of a parent.
                Directory.CreateDirectory(LocalPath(directory));
                return true;
            }
            catch (IOException) { return false; }
            catch (UnauthorizedAccessException) { return false; }
        }

        public static bool ForceDirectories(string directory)
        {
            if (string.IsNullOrEmpty(directory)) return false;
            try
            {
                Directory.CreateDirectory(LocalPath(ExcludeTrailingPathDelimiter(directory)));
                return true;
            }
            catch (IOException) { return false; }
            catch (UnauthorizedAccessException) { return false; }
        }

        public static int FileGetAttr(string fileName)
        {
            // Only IOException is caught: an access error throws here, where Delphi returns -1.
            try { return (int)File.GetAttributes(LocalPath(fileName)) & 0x3F; }
            catch (IOException) { return -1; }
        }

        /// <summary>True when the file has the read-only attribute (or its attributes can't be read).</summary>
        public static bool FileIsReadOnly(string fileName)
        {
            return (FileGetAttr(fileName) & faReadOnly) != 0;
        }

        /// <summary>Sets the read-only/hidden/archive attributes; returns 0 or an error code.</summary>
        public static int FileSetAttr(string fileName, int attr)
        {
            try
            {
                FileAttributes a = (FileAttributes)(attr & 0x27);
                File.SetAttributes(LocalPath(fileName), a == 0 ? FileAttributes.Normal : a);
                return 0;
            }
            catch (FileNotFoundException) { return 2; }
            catch (DirectoryNotFoundException) { return 3; }
            catch (IOException) { return 5; }
            catch (UnauthorizedAccessException) { return 5; }
        }

        public static int FileRead(FileStream handle, ref byte[] buffer, uint count)
        {
            return handle.Read(buffer, 0, (int)count);
        }

        public static int FileWrite(FileStream handle, byte[] buffer, uint count)
        {
            handle.Write(buffer, 0, (int)count);
            return (int)count;
        }

        /// <summary>Starts a directory search: Path may hold * and ? in its last part; only entries whose attributes are within Attr (plus plain files) match. Returns 0 when one is found.</summary>
        public static int FindFirst(string path, int attr, ref TSearchRec f)
        {
            string local = LocalPath(path);
            string dir = Path.GetDirectoryName(local);
            if (string.IsNullOrEmpty(dir)) dir = ".";
            string mask = Path.GetFileName(local);
            if (!Directory.Exists(dir)) return 3;
            try
            {
                // GetFileSystemEntries never returns the . and .. entries that Delphi's FindFirst
                // reports when directories are asked for.
                string[] entries = Directory.GetFileSystemEntries(dir, mask == "*.*" ? "*" : mask);
                Array.Sort(entries, StringComparer.OrdinalIgnoreCase);
                f.Entries = entries;
                f.Next = 0;
                f.Directory = dir;
                f.ExcludeAttr = ~attr & (faHidden | faSysFile | faVolumeID | faDirectory);
                // With nothing matching this gives 18; Delphi's FindFirst gives the Windows error
                // 2.
                return FindNext(ref f);
            }
            catch (IOException) { return 3; }
            catch (UnauthorizedAccessException) { return 5; }
        }

        public static int FindNext(ref TSearchRec f)
        {
            while (f.Entries != null && f.Next < f.Entries.Length)
            {
                string entry = f.Entries[f.Next++];
                FileSystemInfo info = Directory.Exists(entry) ? (FileSystemInfo)new DirectoryInfo(entry) : new FileInfo(entry);
                int a = (int)info.Attributes & 0x3F;
                if (info is DirectoryInfo) a |= faDirectory;
                if ((a & f.ExcludeAttr) != 0) continue;
                f.Attr = a;
                f.Name = info.Name;
                f.Size = info is FileInfo ? ((FileInfo)info).Length : 0;
                f.Time = DateTimeToFileDate(info.LastWriteTime);
                return 0;
            }
            return 18;
        }

        public static void FindClose(ref TSearchRec f)
        {
            f.Entries = null;
        }

        private static int DateTimeToFileDate(DateTime d)
        {
            if (d.Year < 1980) return 0;
            return ((d.Year - 1980) << 25) | (d.Month << 21) | (d.Day << 16) | (d.Hour << 11) | (d.Minute << 5) | (d.Second >> 1);
        }

        // ---- dates ----

        public static double Now() { return DateTime.Now.ToOADate(); }

        public static double Date() { return DateTime.Today.ToOADate(); }

        public static double EncodeTime(ushort hour, ushort min, ushort sec, ushort msec)
        {
            if (hour >= 24 || min >= 60 || sec >= 60 || msec >= 1000) throw new Borland.Delphi.EConvertError("Invalid argument to time encode");
            return (hour * 3600000.0 + min * 60000.0 + sec * 1000.0 + msec) / 86400000.0;
        }

        public static double EncodeDate(ushort year, ushort month, ushort day)
        {
            try { return new DateTime(year, month, day).ToOADate(); }
            catch (ArgumentException) { throw new Borland.Delphi.EConvertError("Invalid argument to date encode"); }
        }

        /// <summary>Pascal date format: yyyy yy mm m dd d hh h nn n ss s zzz, am/pm, "quoted" text; mm after h is minutes.</summary>
        public static string FormatDateTime(string format, double dateTime)
        {
            DateTime d = DateTime.FromOADate(dateTime);
            StringBuilder sb = new StringBuilder();
            int i = 0;
            bool lastWasHour = false;
            while (i < format.Length)
            {
                char c = format[i];
                char lc = char.ToLowerInvariant(c);
                int run = 1;
                while (i + run < format.Length && char.ToLowerInvariant(format[i + run]) == lc) run++;
                // Delphi's c, t, tt, ddddd, dddddd, a/p and am/pm have no case of their own here,
                // and '/' and ':' are copied as they are rather than replaced by the separators.
                // Letters among them fall to the other cases or are copied, so am/pm prints its m
                // as a month and hours stay 24-hour.
                switch (lc)
                {
                    case '"':
                    case '\'':
                        {
                            int end = format.IndexOf(c, i + 1);
                            if (end < 0) end = format.Length;
                            sb.Append(format, i + 1, end - i - 1);
                            i = end + 1;
                            continue;
                        }
                    case 'y':
                        sb.Append(run <= 2 ? (d.Year % 100).ToString("00") : d.Year.ToString("0000"));
                        break;
                    case 'm':
                        if (lastWasHour) sb.Append(run >= 2 ? d.Minute.ToString("00") : d.Minute.ToString());
                        else if (run >= 4) sb.Append(d.ToString("MMMM", CultureInfo.CurrentCulture));
                        else if (run == 3) sb.Append(d.ToString("MMM", CultureInfo.CurrentCulture));
                        else sb.Append(run == 2 ? d.Month.ToString("00") : d.Month.ToString());
                        break;
                    case 'd':
                        if (run >= 4) sb.Append(d.ToString("dddd", CultureInfo.CurrentCulture));
                        else if (run == 3) sb.Append(d.ToString("ddd", CultureInfo.CurrentCulture));
                        else sb.Append(run == 2 ? d.Day.ToString("00") : d.Day.ToString());
                        break;
                    case 'h':
                        sb.Append(run >= 2 ? d.Hour.ToString("00") : d.Hour.ToString());
                        break;
                    case 'n':
                        sb.Append(run >= 2 ? d.Minute.ToString("00") : d.Minute.ToString());
                        break;
                    case 's':
                        sb.Append(run >= 2 ? d.Second.ToString("00") : d.Second.ToString());
                        break;
                    case 'z':
                        sb.Append(run >= 3 ? d.Millisecond.ToString("000") : d.Millisecond.ToString());
                        break;
                    default:
                        sb.Append(format, i, run);
                        break;
                }
                if (lc == 'h') lastWasHour = true;
                else if (lc != ' ' && lc != ':') lastWasHour = false;
                i += run;
            }
            return sb.ToString();
        }
    }
}
