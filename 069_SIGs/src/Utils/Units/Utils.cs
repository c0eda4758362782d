/*
 * Provides static helpers for a surveying-style program: formatting and parsing reals, angles,
 * bearings, chainages, latitudes/longitudes and grades, plus converting between unit systems,
 * string trimming and tokenising, and small file-system checks. Angles are held in radians and
 * distances in metres. Each conversion passes the shared NullReal sentinel through unchanged, and
 * the string functions render it as a null caption. Unit enums index three parallel tables each
 * (persisted name, resource id, default caption), which the static constructor fills before
 * anything reads them. Most string routines use 1-based positions through the private Copy helper,
 * and arithmetic is wrapped in CheckFinite so NaN or infinity surfaces as an OverflowException.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Utils.Units
{
	public sealed class Utils
	{
		/// <summary>
		/// Sentinel meaning "no value"; compared for equality by the formatters and converters,
		/// which return it or pass it through rather than computing with it.
		/// </summary>
		public static float NullReal;
		/// <summary>
		/// Angle and length conversion factors; the methods below repeat these values as literals,
		/// so a change here must be mirrored there.
		/// </summary>
		public const double TwoPi = 6.283185307179586;
		public const double HalfPi = 1.5707963267948966;
		public const double DegToRad = 0.017453292519943295;
		public const double RadToDeg = 57.29577951308232;
		public const double GonToRad = 0.015707963267948967;
		public const double RadToGon = 63.66197723675813;
		public const double GonToDeg = 0.9;
		public const double DegToGon = 1.1111111111111112;
		public const double MilToRad = 0.0009817477042468104;
		public const double RadToMil = 1018.5916357881301;
		public const double RadToSec = 206264.80624709636;
		public const double SecToRad = 4.84813681109536e-06;
		public const double FeetToMetres = 0.3048;
		public const double MetresToFeet = 3.2808398950131235;
		public const double MetresToUSFeet = 3.280833333333;
		public const double USFeetToMetres = 0.30480060960125016;
		/// <summary>
		/// Public constant with no reader in this class.
		/// </summary>
		public const byte vtEmpty = 9;
		public static string DegreeSymbol;
		public static string MinuteSymbol;
		public static string SecondSymbol;
		/// <summary>
		/// Upper-case names written to and matched against ini entries; index is the enum ordinal,
		/// so order must follow TAngleUnit.
		/// </summary>
		public static string[] AngleUnitName;
		public static string[] DistanceUnitName;
		public static string[] GradeUnitName;
		public const TAngleUnit DefaultAngleUnit = TAngleUnit.auDMS;
		public const TDistanceUnit DefaultDistanceUnit = TDistanceUnit.duMetres;
		public const TGradeUnit DefaultGradeUnit = TGradeUnit.guPercent;
		public const string AngleEntry = "AngleUnit";
		public const string DistanceEntry = "DistanceUnit";
		public const string GradeEntry = "GradeUnit";
		/// <summary>
		/// Resource string ids and fallback captions, parallel to the name tables and indexed by
		/// the same enum ordinals.
		/// </summary>
		internal static int[] AngleUnitCodes;
		internal static string[] AngleUnitCaptions;
		internal static int[] DistanceUnitCodes;
		internal static string[] DistanceUnitCaptions;
		internal static int[] GradeUnitCodes;
		internal static string[] GradeUnitCaptions;
		internal static TUnits DefaultUnits;
		/// <summary>
		/// Lazily cached null caption, filled on first RealToStr of NullReal.
		/// </summary>
		internal static string NullText;
		/// <summary>
		/// Sentinel that StrToReal passes to StrToRealDef to detect a failed parse.
		/// </summary>
		internal static double InvalidRealDefault;
		/// <summary>
		/// Added before truncation in RoundReal: index 0 for values at or below zero, index 1 for
		/// positive values.
		/// </summary>
		internal static float[] RoundingOffsets;
		internal static System.Char DegreeChar;
		internal static System.Char MinuteChar;
		internal static System.Char SecondChar;
		/// <summary>
		/// Fills the parallel unit tables, defaults, sentinels and symbol characters; InitSymbols
		/// must run last because it reads DegreeChar, MinuteChar and SecondChar.
		/// </summary>
		static Utils()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Utils).TypeHandle);
			Utils.NullReal = -1.2345E-35f;
			Utils.AngleUnitName = new string[]{
				"RADIANS",
				"DEGREES",
				"DECIMAL DEGREES",
				"GONS",
				"MILS"
			};
			Utils.DistanceUnitName = new string[]{
				"METRES",
				"FEET",
				"US FEET",
				"MM"
			};
			Utils.GradeUnitName = new string[]{
				"TAN ANGLE",
				"PERCENT",
				"RATIO"
			};
			Utils.AngleUnitCodes = new int[]{
				6524,
				6518,
				6519,
				6520,
				6528
			};
			Utils.AngleUnitCaptions = new string[]{
				"Radians",
				"DMS",
				"Decimal degrees",
				"Gons",
				"Mils"
			};
			Utils.DistanceUnitCodes = new int[]{
				6516,
				6517,
				6523,
				6526
			};
			Utils.DistanceUnitCaptions = new string[]{
				"Metres",
				"Feet",
				"US feet",
				"Millimetres"
			};
			Utils.GradeUnitCodes = new int[]{
				6525,
				6522,
				6521
			};
			Utils.GradeUnitCaptions = new string[]{
				"Tan(angle)",
				"Percent",
				"Ratio"
			};
			Utils.DefaultUnits = new TUnits
			{
				Angle = TAngleUnit.auDMS,
				Distance = TDistanceUnit.duMetres,
				Grade = TGradeUnit.guPercent,
				__PadByte = 0
			};
			Utils.InvalidRealDefault = -5.83562E-173;
			Utils.RoundingOffsets = new float[]{
				-0.5f,
				0.5f
			};
			Utils.DegreeChar = '\u00b0';
			Utils.MinuteChar = '\'';
			Utils.SecondChar = '\"';
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.IniFiles).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(NativeApi).TypeHandle);
			// Builds the one-character symbol strings used by AngleToStr's display format.
			Utils.InitSymbols();
		}
		/// <summary>
		/// Looks up the localised caption by resource id, falling back to the built-in caption; an
		/// out-of-range enum value throws from the array index.
		/// </summary>
		public static string AngleUnitText(TAngleUnit AngUnit)
		{
			string result = Utils.LoadStrDef((ushort)Utils.AngleUnitCodes[(int)((byte)AngUnit)], Utils.AngleUnitCaptions[(int)((byte)AngUnit)]);
			return result;
		}
		public static string DistanceUnitText(TDistanceUnit DistUnit)
		{
			string result = Utils.LoadStrDef((ushort)Utils.DistanceUnitCodes[(int)((byte)DistUnit)], Utils.DistanceUnitCaptions[(int)((byte)DistUnit)]);
			return result;
		}
		public static string GradeUnitText(TGradeUnit GradeUnit)
		{
			string result = Utils.LoadStrDef((ushort)Utils.GradeUnitCodes[(int)((byte)GradeUnit)], Utils.GradeUnitCaptions[(int)((byte)GradeUnit)]);
			return result;
		}
		public static string AnsiTrimLeft([In] string St)
		{
			string result = Borland.Vcl.Units.SysUtils.TrimLeft(St);
			return result;
		}
		public static string AnsiTrimRight([In] string St)
		{
			// Walks back from the end over characters at or below space, stopping at any that is
			// part of a multi-byte pair; ByteType takes a 1-based position.
			int length = (St != null) ? St.Length : 0;
			while (length > 0 && ((St[length - 1] <= ' ' && SysUtils.ByteType(St, length) == TMbcsByteType.mbSingleByte)))
			{
				length--;
			}
			string result = Utils.Copy(St, 1, length);
			return result;
		}
		public static string AnsiTrim([In] string St)
		{
			// Leading characters at or below space are skipped without a byte-type check; only
			// trailing ones are checked. Example: "  x " gives first 3, last 3, result "x". An
			// all-blank string leaves last below first, so Copy gets a count of zero and returns
			// "".
			int first = 1;
			while (first <= ((St != null) ? St.Length : 0) && St[first - 1] <= ' ')
			{
				first++;
			}
			int last = (St != null) ? St.Length : 0;
			while (last >= first && ((St[last - 1] <= ' ' && SysUtils.ByteType(St, last) == TMbcsByteType.mbSingleByte)))
			{
				last--;
			}
			string result = Utils.Copy(St, first, last - first + 1);
			return result;
		}
		public static int ANSICompareTextStringSort([In] string S1, [In] string S2)
		{
			// CompareString reports less, equal or greater as 1, 2 or 3, so subtracting 2 yields
			// -1, 0 or 1 like other compare functions.
			int result = NativeApi.CompareString(1024u, 4097u, S1, (S1 != null) ? S1.Length : 0, S2, (S2 != null) ? S2.Length : 0) - 2;
			return result;
		}
		/// <summary>
		/// ByteIndex is 1-based; a lead or trail byte returns the two-character pair it belongs to,
		/// a single byte returns just that character.
		/// </summary>
		public static string AnsiCharAt([In] string St, int ByteIndex)
		{
			string result = "";
			TMbcsByteType byteType = SysUtils.ByteType(St, ByteIndex);
			if (byteType != TMbcsByteType.mbSingleByte)
			{
				if (byteType == TMbcsByteType.mbLeadByte)
				{
					result = St.Substring(ByteIndex - 1, 2);
				}
				else
				{
					if (byteType == TMbcsByteType.mbTrailByte)
					{
						result = St.Substring(ByteIndex - 2, 2);
					}
				}
			}
			else
			{
				result = System.Convert.ToString(St[ByteIndex - 1]);
			}
			return result;
		}
		public static string TrimLeftChar([In] string St, [In] System.Char Ch)
		{
			// Counts leading Ch characters; Copy clamps the over-long count to the rest of the
			// string, so "00120" with '0' gives "120".
			int first = 1;
			while (first <= ((St != null) ? St.Length : 0) && St[first - 1] == Ch)
			{
				first++;
			}
			string result = Utils.Copy(St, first, (St != null) ? St.Length : 0);
			return result;
		}
		public static string TrimRightChar([In] string St, [In] System.Char Ch)
		{
			int length = (St != null) ? St.Length : 0;
			// Trailing Ch characters are removed only while they are single-byte, so the second
			// half of a multi-byte pair is never cut off.
			while (length > 0 && ((St[length - 1] == Ch && SysUtils.ByteType(St, length) == TMbcsByteType.mbSingleByte)))
			{
				length--;
			}
			string result = Utils.Left(St, length);
			return result;
		}
		public static string TrimChar([In] string St, [In] System.Char Ch)
		{
			// Trims the right first, then the left.
			string result = Utils.TrimLeftChar(Utils.TrimRightChar(St, Ch), Ch);
			return result;
		}
		public static string PadRight([In] string St, int Width)
		{
			string text = Utils.Left(St, Width);
			if (Width > ((text != null) ? text.Length : 0))
			{
				Borland.Delphi.Units.System.Assert("PadRight not implemented in .NET", "C:\\Dev v7.6-CYRAREX\\te\\utilities\\utils.PAS", 521);
			}
			return text;
		}
		public static string PadLeft([In] string St, int Width)
		{
			string text = Utils.Left(St, Width);
			if (Width > ((text != null) ? text.Length : 0))
			{
				Borland.Delphi.Units.System.Assert("PadLeft not implemented in .NET", "C:\\Dev v7.6-CYRAREX\\te\\utilities\\utils.PAS", 541);
			}
			return text;
		}
		public static string Right([In] string St, int Width)
		{
			string result;
			// Strings no longer than Width are returned as they are, including null.
			if (((St != null) ? St.Length : 0) <= Width)
			{
				result = St;
			}
			else
			{
				// Start of the last Width characters, 1-based: "abcdef" with Width 2 gives start 5
				// and "ef". If that start is the trail of a pair it moves on one, returning
				// Width-1 characters rather than half a pair.
				int start = ((St != null) ? St.Length : 0) - Width + 1;
				if (SysUtils.ByteType(St, start) == TMbcsByteType.mbTrailByte)
				{
					start++;
				}
				result = Utils.Copy(St, start, Width);
			}
			return result;
		}
		public static string Left([In] string St, int Width)
		{
			// If the Width-th character opens a multi-byte pair, one less character is kept so the
			// pair is not split; a Width beyond the length is clamped by Copy and Width at or
			// below zero gives "".
			if (Width > 0 && ((Width <= ((St != null) ? St.Length : 0) && SysUtils.ByteType(St, Width) == TMbcsByteType.mbLeadByte)))
			{
				Width--;
			}
			string result = Utils.Copy(St, 1, Width);
			return result;
		}
		/// <summary>
		/// Removes trailing zeros from the first run of digits after Separator, keeping at least
		/// MinDecPlaces decimals and whatever follows the digits. Example "12.3400", 1: separator
		/// at 3, digits end at 8, zeros at 7 and 6 are dropped, result "12.34". "12.000", 0: all
		/// decimals go, then lastKept equals the separator position and is stepped back, result
		/// "12".
		/// </summary>
		internal static string TrimDecimalZeros([In] string NumStr, System.Byte MinDecPlaces, string Separator)
		{
			string result = NumStr;
			int separatorPos = Borland.Delphi.Units.System.Pos(Separator, result);
			if (separatorPos != 0)
			{
				int digitsEnd = separatorPos + 1;
				while (digitsEnd <= ((result != null) ? result.Length : 0) && ((result[digitsEnd - 1] >= '0' && result[digitsEnd - 1] <= '9')))
				{
					digitsEnd++;
				}
				int lastKept = digitsEnd - 1;
				while (lastKept > separatorPos && (separatorPos + (int)MinDecPlaces < lastKept && result[lastKept - 1] == '0'))
				{
					lastKept--;
				}
				if (lastKept == separatorPos)
				{
					lastKept--;
				}
				// Joins the kept digits with up to 20 characters that followed the decimal digits.
				result = Utils.Copy(result, 1, lastKept) + Utils.Copy(result, digitsEnd, 20);
			}
			return result;
		}
		/// <summary>
		/// Uses the current locale decimal separator; the Period variant always uses ".".
		/// </summary>
		public static string StripTrailingZeroes([In] string NumStr, System.Byte MinDecPlaces)
		{
			string result = Utils.TrimDecimalZeros(NumStr, MinDecPlaces, Borland.Vcl.Units.SysUtils.DecimalSeparator);
			return result;
		}
		public static string StripTrailingZeroesPeriod([In] string NumStr, System.Byte MinDecPlaces)
		{
			string result = Utils.TrimDecimalZeros(NumStr, MinDecPlaces, ".");
			return result;
		}
		public static string RealToStr([In] double r, System.Byte DP)
		{
			string result;
			// NullReal is shown as the localised null caption instead of a number.
			if (r == Utils.NullReal)
			{
				if (string.IsNullOrEmpty(Utils.NullText))
				{
					Utils.NullText = Utils.LoadStrDef(6527, "<Null>");
				}
				result = Utils.NullText;
			}
			else
			{
				// Fixed format with DP decimals; precision DP+10 allows ten significant digits
				// before the point.
				result = Borland.Vcl.Units.SysUtils.FloatToStrF(r, TFloatFormat.ffFixed, (int)DP + 10, (int)DP);
			}
			return result;
		}
		public static string RealToStrPeriod([In] double r, System.Byte DP)
		{
			string result;
			// Swaps the process-wide decimal separator to "." for the call and restores it in
			// finally, even if formatting throws.
			string text = SysUtils.DecimalSeparator;
			Borland.Vcl.Units.SysUtils.DecimalSeparator = ".";
			try
			{
				result = Utils.RealToStr(r, DP);
			}
			finally
			{
				Borland.Vcl.Units.SysUtils.DecimalSeparator = text;
			}
			return result;
		}
		public static string RealToStrPeriodTrim([In] double r, System.Byte MaxDP)
		{
			// Formats with MaxDP decimals and then strips trailing zeros down to none, e.g. 2.5
			// with 3 gives "2.500" then "2.5".
			string text = Utils.RealToStrPeriod(r, MaxDP);
			text = Utils.StripTrailingZeroesPeriod(text, 0);
			return text;
		}
		public static string RealToStrTrim([In] double r, System.Byte MaxDP)
		{
			string text = Utils.RealToStr(r, MaxDP);
			text = Utils.StripTrailingZeroes(text, 0);
			return text;
		}
		/// <summary>
		/// Inserts StnMark StnPos digits left of the decimal point, zero-padding the integer part
		/// when too short. Example 1234.5, DP 2, StnPos 3, "+": "1234.50" gives "1+234.50". For
		/// 12.5: padding is 1+3-3+1=2, so "0012.50", separator moves to 5, result "0+012.50".
		/// </summary>
		public static string ChainageToStr([In] double r, System.Byte DP, bool ShowMark, System.Byte StnPos, [In] string StnMark)
		{
			string text = Utils.RealToStr(r, DP);
			if (ShowMark)
			{
				int separatorPos = Borland.Delphi.Units.System.Pos(Borland.Vcl.Units.SysUtils.DecimalSeparator, text);
				if (separatorPos > 0)
				{
					// Starting at position 2 skips a leading minus so zeros go after the sign:
					// -12.5 becomes "-0+012.50".
					int digitStart = (text[0] == '-') ? 2 : 1;
					int padding = digitStart + (int)StnPos - separatorPos + 1;
					if (padding > 0)
					{
						text = Utils.Copy(text, 1, digitStart - 1) + Utils.RepChar('0', padding) + Utils.Copy(text, digitStart, (text != null) ? text.Length : 0);
						separatorPos += padding;
					}
					Borland.Delphi.Units.System.Insert(StnMark, ref text, separatorPos - (int)StnPos);
				}
			}
			return text;
		}
		public static double StrToReal([In] string St)
		{
			double result;
			// An empty string means no value and returns NullReal rather than throwing.
			if (string.IsNullOrEmpty(St))
			{
				result = (double)Utils.NullReal;
			}
			else
			{
				// A parse failure comes back as the InvalidRealDefault sentinel and is turned into
				// an EConvertError carrying the text.
				result = Utils.StrToRealDef(St, Utils.InvalidRealDefault);
				if (result == Utils.InvalidRealDefault)
				{
					string message = Utils.LoadStrDef(6512, "\"%s\" is not a valid floating point value.");
					throw new Borland.Delphi.EConvertError(SysUtils.Format(message, new object[] { St }));
				}
			}
			return result;
		}
		public static double StrToRealDef([In] string NumStr, double Default)
		{
			string text = NumStr;
			// Replaces the first locale decimal separator with "." because Val only accepts a
			// period.
			System.Byte separatorPos = (byte)Borland.Delphi.Units.System.Pos(Borland.Vcl.Units.SysUtils.DecimalSeparator, text);
			if (separatorPos != 0)
			{
				Utils.SetCharAt(ref text, (int)(separatorPos - 1), '.');
			}
			int errorPos = 0;
			double value = Borland.Delphi.Units.System.Val(text, ref errorPos);
			// Any error position or an empty string gives Default.
			if (errorPos != 0 || ((text != null) ? text.Length : 0) == 0)
			{
				value = Default;
			}
			return value;
		}
		public static int FileLength([In] string Filename)
		{
			TSearchRec searchRec = default(TSearchRec);
			// The size is read from the search record of the first match; the record is released
			// afterwards.
			SysUtils.FindFirst(Filename, 63, ref searchRec);
			int size = (int)searchRec.Size;
			SysUtils.FindClose(ref searchRec);
			return size;
		}
		public static string AddSlash([In] string DirName)
		{
			string result = Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(DirName);
			return result;
		}
		public static string PathToDirName([In] string PathName)
		{
			string text = PathName;
			// Strips one trailing path delimiter unless the string is a single character or the
			// delimiter follows a colon, so "C:\Data\" becomes "C:\Data" but "C:\" is kept.
			if (SysUtils.IsPathDelimiter(text, (text != null) ? text.Length : 0) && ((text != null) ? text.Length : 0) > 1 && Utils.AnsiCharAt(text, ((text != null) ? text.Length : 0) - 1) != ":")
			{
				text = text.Substring(0, (((text != null) ? text.Length : 0) - 1 >= 1) ? (((text != null) ? text.Length : 0) - 1) : 0);
			}
			return text;
		}
		public static void EraseFile([In] string Filename)
		{
			if (SysUtils.FileExists(Filename))
			{
				// Attributes are cleared first so a read-only file can be erased.
				SysUtils.FileSetAttr(Filename, 0);
				Borland.Delphi.Text file = default(Borland.Delphi.Text);
				Borland.Delphi.Units.System.AssignFile(ref file, Filename);
				Borland.Delphi.Units.System.Erase(ref file);
			}
		}
		public static bool IsDirectory([In] string Path)
		{
			bool result;
			TSearchRec searchRec = default(TSearchRec);
			// True only when the first match for Path carries the directory attribute bit; no
			// match gives false.
			if (SysUtils.FindFirst(Path, 63, ref searchRec) == 0)
			{
				result = ((searchRec.Attr & 16) != 0);
			}
			else
			{
				result = false;
			}
			SysUtils.FindClose(ref searchRec);
			return result;
		}
		public static bool CanCreateFile([In] string Filename)
		{
			// An existing file counts as creatable when it is not read-only.
			if (SysUtils.FileExists(Filename))
			{
				return !SysUtils.FileIsReadOnly(Filename);
			}
			// Otherwise probes by creating, closing and deleting the file; each step runs only if
			// IOResult reported success for the previous one, and the last IOResult decides.
			Borland.Delphi.Text file = default(Borland.Delphi.Text);
			Borland.Delphi.Units.System.AssignFile(ref file, Filename);
			int ioResult = Borland.Delphi.Units.System.IOResult();
			if (ioResult == 0)
			{
				Borland.Delphi.Units.System.Rewrite(file);
				ioResult = Borland.Delphi.Units.System.IOResult();
			}
			if (ioResult == 0)
			{
				Borland.Delphi.Units.System.CloseFile(file);
				ioResult = Borland.Delphi.Units.System.IOResult();
			}
			if (ioResult == 0)
			{
				Borland.Delphi.Units.System.Erase(ref file);
				ioResult = Borland.Delphi.Units.System.IOResult();
			}
			bool result = ioResult == 0;
			return result;
		}
		/// <summary>
		/// Removes and returns the text before the first Separator, leaving the remainder in st.
		/// "a,b,c" with "," returns "a" and leaves "b,c"; with no separator the whole string is
		/// returned and st becomes "".
		/// </summary>
		public static string Token(ref string st, [In] string Separator)
		{
			int position = SysUtils.AnsiPos(Separator, st);
			string result;
			if (position == 0)
			{
				result = st;
				st = "";
			}
			else
			{
				int separatorLength = (Separator != null) ? Separator.Length : 0;
				result = Utils.Copy(st, 1, position - 1);
				st = Utils.Copy(st, position + separatorLength, ((st != null) ? st.Length : 0) - (position - 1) - separatorLength);
			}
			return result;
		}
		/// <summary>
		/// Calls Token Index times on a local copy, so the caller's string is unchanged. "a,b,c", 2
		/// gives "b"; past the last token gives ""; Index below 1 gives null.
		/// </summary>
		public static string NthToken(string St, string Separator, int Index)
		{
			string result = null;
			int remaining = Index;
			if (Index >= 1)
			{
				do
				{
					result = Utils.Token(ref St, Separator);
					remaining--;
				}
				while (remaining != 0);
			}
			return result;
		}
		/// <summary>
		/// Maps one hex digit of either case to 0..15; anything else throws with a localised
		/// message.
		/// </summary>
		public static System.Byte CharToHex(System.Char ch)
		{
			byte b;
			if ((ch >= '0' && ch <= '9'))
			{
				b = (byte)(ch - '0');
			}
			else
			{
				if ((ch >= 'A' && ch <= 'F'))
				{
					b = (byte)(ch - 'A' + 10);
				}
				else
				{
					if ((ch >= 'a' && ch <= 'f'))
					{
						b = (byte)(ch - 'a' + 10);
					}
					else
					{
						string message = Utils.LoadStrDef(6515, "Bad hexidecimal character \"%s\"");
						throw new System.Exception(SysUtils.Format(message, new object[] { ch }));
					}
				}
			}
			return b;
		}
		public static int HexToInt([In] string h)
		{
			int result = 0;
			int length = (h != null) ? h.Length : 0;
			for (int index = 1; index <= length; index++)
			{
				// Shifts four bits per digit: "1F" gives 1 then 1*16+15 = 31.
				result = (result << 4) + (int)Utils.CharToHex(h[index - 1]);
			}
			return result;
		}
		public static string RepChar(System.Char Ch, int Count)
		{
			string text = "";
			// A zero or negative Count gives "".
			if (Count > 0)
			{
				text = new string(Ch, Count);
			}
			return text;
		}
		/// <summary>
		/// Decodes each "\xHH" escape into the character with that code. The backslash position is
		/// overwritten with the decoded character and the following three characters "xHH" are
		/// deleted; the search restarts from the start each time.
		/// </summary>
		public static string ReplaceCodes([In] string CodedString)
		{
			string text = CodedString;
			while (true)
			{
				int codePos = SysUtils.AnsiPos("\\x", text);
				if (codePos == 0)
				{
					break;
				}
				Utils.SetCharAt(ref text, codePos - 1, (char)Utils.HexToInt(Utils.Copy(text, codePos + 2, 2)));
				Borland.Delphi.Units.System.Delete(ref text, codePos + 1, 3);
			}
			return text;
		}
		public static string InsertCodes([In] string UncodedString)
		{
			string text = UncodedString;
			int index = (text != null) ? text.Length : 0;
			if (index >= 1)
			{
				// Walks from the end so that inserting text never shifts positions not yet
				// visited.
				do
				{
					// A single-byte control character at 1-based index becomes "\x" plus two hex
					// digits: "x09" is inserted after it, then the character itself is replaced by
					// the backslash, so a tab becomes "\x09".
					if (text[index - 1] < ' ' && SysUtils.ByteType(text, index) == TMbcsByteType.mbSingleByte)
					{
						Borland.Delphi.Units.System.Insert("x" + SysUtils.IntToHex((int)text[index - 1], 2), ref text, index + 1);
						Utils.SetCharAt(ref text, index - 1, '\\');
					}
					index--;
				}
				while (index != 0);
			}
			return text;
		}
		public static string LoadStrDef(System.UInt16 ResourceID, [In] string Default)
		{
			// Resources are looked up by the decimal text of the id; a missing or empty string
			// gives Default.
			string text = Borland.Delphi.Units.System.LoadResString(SysUtils.IntToStr((int)ResourceID));
			if (string.IsNullOrEmpty(text))
			{
				text = Default;
			}
			return text;
		}
		[return: Extended]
		public static double Distance([In] [Extended] double x0, [In] [Extended] double y0, [In] [Extended] double x1, [In] [Extended] double y1)
		{
			double result = Borland.Vcl.Units.Math.Hypot(Utils.CheckFinite(x1 - x0), Utils.CheckFinite(y1 - y0));
			return result;
		}
		[return: Extended]
		public static double GetBearing([In] [Extended] double x0, [In] [Extended] double y0, [In] [Extended] double x1, [In] [Extended] double y1)
		{
			// Passes the x difference as the first ArcTan2 argument, so the bearing is measured
			// from the +Y axis toward +X, in 0 to 2π. Example: dx 1, dy 0 gives π/2.
			double result = Utils.Atan(Utils.CheckFinite(x1 - x0), Utils.CheckFinite(y1 - y0));
			return result;
		}
		public static void OffsetPoint([In] [Extended] double OriginX, [In] [Extended] double OriginY, [In] [Extended] double Distance, [In] [Extended] double Bearing, ref double X, ref double Y)
		{
			double sin = 0.0;
			double cos = 0.0;
			// Sine moves X and cosine moves Y, matching GetBearing: bearing 0 moves straight along
			// +Y.
			Borland.Vcl.Units.Math.SinCos(Bearing, ref sin, ref cos);
			X = Utils.CheckFinite(OriginX + Distance * sin);
			Y = Utils.CheckFinite(OriginY + Distance * cos);
		}
		[return: Extended]
		public static double Atan([In] [Extended] double y, [In] [Extended] double x)
		{
			double angle = Borland.Vcl.Units.Math.ArcTan2(y, x);
			// Negative results of ArcTan2 are shifted by a full turn into 0 to 2π.
			if (angle < 0.0)
			{
				angle = Utils.CheckFinite(angle + 6.283185307179586);
			}
			return angle;
		}
		public static string AngleToStr([In] double Angle, System.Byte dp, TAngleFormats AngleFormat, TAngleUnit AngleUnit)
		{
			string result = null;
			// NullReal is handed to RealToStr, which shows the null caption.
			if (Angle == Utils.NullReal)
			{
				result = Utils.RealToStr(Angle, 0);
			}
			else
			{
				switch (AngleUnit)
				{
				case TAngleUnit.auRadians:
					// Extra decimals per unit keep similar resolution: dp+6 for radians, dp+4 for
					// degrees and gons, dp+3 for mils.
					result = Utils.RealToStr(Angle, (byte)((int)dp + 6));
					break;
				case TAngleUnit.auDMS:
				{
					// Works on the absolute value; the sign is added back at the end.
					double degrees = Utils.CheckFinite(Utils.CheckFinite(System.Math.Abs(Angle)) * 57.29577951308232);
					int wholeDegrees = (int)System.Math.Truncate(degrees);
					double minutes = Utils.CheckFinite(Utils.CheckFinite(System.Math.Abs(Borland.Delphi.Units.System.Frac(degrees))) * 60.0);
					int wholeMinutes = (int)System.Math.Truncate(minutes);
					float seconds = Utils.CheckFinite((float)Utils.CheckFinite(Borland.Delphi.Units.System.Frac(minutes) * 60.0));
					// Seconds are formatted as 100+s and the leading "1" dropped, which pads to
					// two integer digits. Example 45.5°: minutes 30, seconds 0, "100.00" becomes
					// "00.00".
					string text = Utils.Copy(Utils.RealToStr(Utils.CheckFinite(100.0 + seconds), dp), 2, (int)dp + 3);
					// Rounding can push seconds to 60, seen as a leading "6"; it becomes "0" and
					// carries into minutes and, at 60 minutes, into degrees. Example 59.996 s at
					// dp 2 gives "60.00", shown as "00.00" with one more minute.
					if (text[0] == '6')
					{
						Utils.SetCharAt(ref text, 0, '0');
						wholeMinutes++;
						if (wholeMinutes == 60)
						{
							wholeDegrees++;
							wholeMinutes = 0;
						}
					}
					switch (AngleFormat)
					{
					case TAngleFormats.afDisplay:
						// Display form, e.g. 45°30'00.00".
						text = string.Concat(new string[]
						{
							SysUtils.IntToStr(wholeDegrees),
							Utils.DegreeSymbol,
							Utils.Copy(SysUtils.IntToStr(100 + wholeMinutes), 2, 2),
							Utils.MinuteSymbol,
							text,
							Utils.SecondSymbol
						});
						break;
					case TAngleFormats.afEditing:
						if (dp > 0)
						{
							// Editing form drops the separator inside the seconds text (its third
							// character), so 45.5° becomes "45" + separator + "30" + "0000".
							Borland.Delphi.Units.System.Delete(ref text, 3, 1);
						}
						text = SysUtils.IntToStr(wholeDegrees) + SysUtils.DecimalSeparator + Utils.Copy(SysUtils.IntToStr(100 + wholeMinutes), 2, 2) + text;
						break;
					}
					if (Angle < 0.0)
					{
						text = "-" + text;
					}
					result = text;
					break;
				}
				case TAngleUnit.auDecimalDegrees:
					result = Utils.RealToStr(Utils.CheckFinite(Angle * 57.29577951308232), (byte)((int)dp + 4));
					break;
				case TAngleUnit.auGons:
					result = Utils.RealToStr(Utils.CheckFinite(Angle * 63.66197723675813), (byte)((int)dp + 4));
					break;
				case TAngleUnit.auMils:
					result = Utils.RealToStr(Utils.CheckFinite(Angle * 1018.5916357881301), (byte)((int)dp + 3));
					break;
				}
			}
			return result;
		}
		public static double StrToAngle([In] string St, TAngleUnit AngleUnit)
		{
			double result;
			if (string.IsNullOrEmpty(St))
			{
				result = (double)Utils.NullReal;
			}
			else
			{
				result = 0.0;
				switch (AngleUnit)
				{
				case TAngleUnit.auRadians:
					result = Utils.StrToReal(St);
					break;
				case TAngleUnit.auDMS:
				{
					// DMS text is D.MMSS with optional extra second decimals; "." is tried before
					// the locale separator, and no separator means whole degrees.
					byte separatorPos = (byte)Borland.Delphi.Units.System.Pos(".", St);
					if (separatorPos == 0)
					{
						separatorPos = (byte)Borland.Delphi.Units.System.Pos(Borland.Vcl.Units.SysUtils.DecimalSeparator, St);
					}
					if (separatorPos == 0)
					{
						separatorPos = (byte)(((St != null) ? St.Length : 0) + 1);
					}
					// Degrees are taken as an absolute integer; the sign comes from the first
					// character further down.
					double degrees = System.Math.Abs((double)SysUtils.StrToInt(Utils.Copy(St, 1, separatorPos - 1)));
					// Minutes are the two characters after the separator, right-padded with zeros,
					// so "45.3" reads as 30 minutes.
					string minutes = Utils.Copy(Utils.Copy(St, separatorPos + 1, 2) + "00", 1, 2);
					string seconds = Utils.Copy(St, separatorPos + 3, 20);
					// Fewer than two second digits are zero-padded; more than two get a point
					// after the first two. "45.301525" gives minutes "30" and seconds "15.25",
					// i.e. 45 + 30/60 + 15.25/3600 degrees.
					if (((seconds != null) ? seconds.Length : 0) < 2)
					{
						seconds = Utils.Copy(seconds + "00", 1, 2);
					}
					else
					{
						if (((seconds != null) ? seconds.Length : 0) > 2)
						{
							Borland.Delphi.Units.System.Insert(".", ref seconds, 3);
						}
					}
					degrees = Utils.CheckFinite(degrees + (double)SysUtils.StrToInt(minutes) / 60.0 + Utils.StrToReal(seconds) / 3600.0);
					result = Utils.CheckFinite(degrees * 0.017453292519943295);
					if (St[0] == '-')
					{
						result = Utils.CheckFinite(-result);
					}
					break;
				}
				case TAngleUnit.auDecimalDegrees:
					result = Utils.CheckFinite(Utils.StrToReal(St) * 0.017453292519943295);
					break;
				case TAngleUnit.auGons:
					result = Utils.CheckFinite(Utils.StrToReal(St) * 0.015707963267948967);
					break;
				case TAngleUnit.auMils:
					result = Utils.CheckFinite(Utils.StrToReal(St) * 0.0009817477042468104);
					break;
				}
			}
			return result;
		}
		public static string LatLonToStr([In] double Angle, System.Byte dp, TAngleFormats AngleFormat, bool IsLatitude)
		{
			string result;
			if (Angle == Utils.NullReal)
			{
				result = "";
			}
			else
			{
				// The hemisphere letter is picked from "NESW": latitude starts at N, longitude at
				// E, and a negative angle moves two along to S or W. The angle itself is formatted
				// without sign.
				result = Utils.AngleToStr(Utils.CheckFinite(System.Math.Abs(Angle)), dp, AngleFormat, TAngleUnit.auDMS) + "NESW".Substring((IsLatitude ? 0 : 1) + ((Angle < 0.0) ? 2 : 0), 1);
			}
			return result;
		}
		public static double StrToLatLon(string St)
		{
			double result;
			if (string.IsNullOrEmpty(St))
			{
				result = (double)Utils.NullReal;
			}
			else
			{
				// Position of the last character within "NESW"; a match is stripped before
				// parsing, and positions 3 and 4 (S, W) negate the result.
				int hemisphere = Borland.Delphi.Units.System.Pos(System.Convert.ToString(St[St.Length - 1]), "NESW");
				if (hemisphere > 0)
				{
					string text = St;
					St = SysUtils.Trim(Utils.Left(text, ((text != null) ? text.Length : 0) - 1));
				}
				result = Utils.StrToAngle(St, TAngleUnit.auDMS);
				if (result != Utils.NullReal && hemisphere > 2)
				{
					result = Utils.CheckFinite(-result);
				}
			}
			return result;
		}
		public static bool PathExists([In] string Filename)
		{
			// Checks that the directory part of Filename exists, with its trailing delimiter
			// removed first.
			bool result = Utils.IsDirectory(Utils.PathToDirName(Borland.Vcl.Units.SysUtils.ExtractFilePath(Filename)));
			return result;
		}
		public static string StrReplace([In] string St, [In] string OrigStr, [In] string NewStr)
		{
			int position = SysUtils.AnsiPos(OrigStr, St);
			string result;
			if (position != 0)
			{
				// Replaces every occurrence left to right by recursing on the text after each
				// match; inserted NewStr text is not searched again.
				result = St.Substring(0, ((position - 1 >= 1) ? (position - 1) : 0)) + NewStr + Utils.StrReplace(St.Substring(position - 1 + ((OrigStr != null) ? OrigStr.Length : 0)), OrigStr, NewStr);
			}
			else
			{
				result = St;
			}
			return result;
		}
		public static string UnquoteString([In] string St)
		{
			string result;
			// Strips the first and last characters whenever they match each other, whatever the
			// character; "'abc'" gives "abc" and "''" gives "".
			if (((St != null) ? St.Length : 0) < 2 || St[0] != St[((St != null) ? St.Length : 0) - 1])
			{
				result = St;
			}
			else
			{
				result = St.Substring(1, ((((St != null) ? St.Length : 0) - 2 >= 1) ? (((St != null) ? St.Length : 0) - 2) : 0));
			}
			return result;
		}
		public static string IntToStr0(int i, System.Byte Width)
		{
			string text = SysUtils.IntToStr(i);
			// Left-pads with zeros to Width ("42", 5 gives "00042"); a longer number is cut to its
			// first Width characters, so 123456 with 3 gives "123".
			if (((text != null) ? text.Length : 0) >= (int)Width)
			{
				text = text.Substring(0, (int)((Width >= 1) ? Width : 0));
			}
			else
			{
				text = Utils.RepChar('0', (int)Width - ((text != null) ? text.Length : 0)) + text;
			}
			return text;
		}
		public static TAngleUnit AngleUnitFromName(string Name, TAngleUnit DefaultUnit)
		{
			// Matches the trimmed upper-case name against the name table by enum ordinal; running
			// past the last value (auMils) returns DefaultUnit.
			Name = Utils.AnsiTrim(SysUtils.AnsiUpperCase(Name));
			TAngleUnit angleUnit = TAngleUnit.auRadians;
			while (Name != Utils.AngleUnitName[(int)((byte)angleUnit)])
			{
				angleUnit += 1;
				if (angleUnit > TAngleUnit.auMils)
				{
					angleUnit = DefaultUnit;
					break;
				}
			}
			return angleUnit;
		}
		public static TDistanceUnit DistanceUnitFromName(string Name, TDistanceUnit DefaultUnit)
		{
			Name = Utils.AnsiTrim(SysUtils.AnsiUpperCase(Name));
			TDistanceUnit distanceUnit = TDistanceUnit.duMetres;
			while (Name != Utils.DistanceUnitName[(int)((byte)distanceUnit)])
			{
				distanceUnit += 1;
				if (distanceUnit > TDistanceUnit.duMillimetres)
				{
					distanceUnit = DefaultUnit;
					break;
				}
			}
			return distanceUnit;
		}
		public static TGradeUnit GradeUnitFromName(string Name, TGradeUnit DefaultUnit)
		{
			Name = Utils.AnsiTrim(SysUtils.AnsiUpperCase(Name));
			TGradeUnit gradeUnit = TGradeUnit.guTanAngle;
			while (Name != Utils.GradeUnitName[(int)((byte)gradeUnit)])
			{
				gradeUnit += 1;
				if (gradeUnit > TGradeUnit.guRatio)
				{
					gradeUnit = DefaultUnit;
					break;
				}
			}
			return gradeUnit;
		}
		/// <summary>
		/// Missing keys read as "", which matches no name, so each unit falls back to its default.
		/// </summary>
		public static TUnits ReadUnits(TIniFile IniFile, [In] string Section)
		{
			TUnits result = new TUnits
			{
				Angle = Utils.AngleUnitFromName(IniFile.ReadString(Section, "AngleUnit", ""), TAngleUnit.auDMS),
				Distance = Utils.DistanceUnitFromName(IniFile.ReadString(Section, "DistanceUnit", ""), TDistanceUnit.duMetres),
				Grade = Utils.GradeUnitFromName(IniFile.ReadString(Section, "GradeUnit", ""), TGradeUnit.guPercent),
				__PadByte = 0
			};
			return result;
		}
		public static TUnits DecodeUnits(TStrings Section)
		{
			TUnits result = Utils.DecodeUnitsDef(Section, Utils.DefaultUnits);
			return result;
		}
		/// <summary>
		/// Reads name=value pairs from the string list; absent or unknown names take the matching
		/// field of DefaultUnits.
		/// </summary>
		public static TUnits DecodeUnitsDef(TStrings Section, TUnits DefaultUnits)
		{
			TUnits result = new TUnits
			{
				Angle = Utils.AngleUnitFromName(Section.get_Values("AngleUnit"), DefaultUnits.Angle),
				Distance = Utils.DistanceUnitFromName(Section.get_Values("DistanceUnit"), DefaultUnits.Distance),
				Grade = Utils.GradeUnitFromName(Section.get_Values("GradeUnit"), DefaultUnits.Grade),
				__PadByte = 0
			};
			return result;
		}
		/// <summary>
		/// Writes the upper-case table names, the same strings the FromName functions match when
		/// reading back.
		/// </summary>
		public static void WriteUnits(TIniFile IniFile, [In] string Section, TUnits Units)
		{
			IniFile.WriteString(Section, "AngleUnit", Utils.AngleUnitName[(int)((byte)Units.Angle)]);
			IniFile.WriteString(Section, "DistanceUnit", Utils.DistanceUnitName[(int)((byte)Units.Distance)]);
			IniFile.WriteString(Section, "GradeUnit", Utils.GradeUnitName[(int)((byte)Units.Grade)]);
		}
		public static double MetresToUnits([In] double Value, TDistanceUnit DistanceUnit)
		{
			double result;
			// Metres and NullReal pass through; a unit with no case here yields NullReal.
			if (DistanceUnit == TDistanceUnit.duMetres || Value == Utils.NullReal)
			{
				result = Value;
			}
			else
			{
				switch (DistanceUnit)
				{
				case TDistanceUnit.duFeet:
					result = Utils.CheckFinite(Value * 3.2808398950131235);
					return result;
				case TDistanceUnit.duUSFeet:
					result = Utils.CheckFinite(Value * 3.280833333333);
					return result;
				case TDistanceUnit.duMillimetres:
					result = Utils.CheckFinite(Value * 1000.0);
					return result;
				}
				result = (double)Utils.NullReal;
			}
			return result;
		}
		/// <summary>
		/// DMS and decimal degrees both give plain degrees; display splitting happens in
		/// AngleToStr.
		/// </summary>
		public static double RadiansToUnits([In] double Value, TAngleUnit AngleUnit)
		{
			double result;
			if (AngleUnit == TAngleUnit.auRadians || Value == Utils.NullReal)
			{
				result = Value;
			}
			else
			{
				switch (AngleUnit)
				{
				case TAngleUnit.auDMS:
				case TAngleUnit.auDecimalDegrees:
					result = Utils.CheckFinite(Value * 57.29577951308232);
					return result;
				case TAngleUnit.auGons:
					result = Utils.CheckFinite(Value * 63.66197723675813);
					return result;
				case TAngleUnit.auMils:
					result = Utils.CheckFinite(Value * 1018.5916357881301);
					return result;
				}
				result = (double)Utils.NullReal;
			}
			return result;
		}
		public static double TanAngleToUnits([In] double Value, TGradeUnit GradeUnit)
		{
			double result;
			// Zero passes through so the ratio case never divides by zero. Example tan 0.05 gives
			// 5 percent or a ratio of 20.
			if (GradeUnit == TGradeUnit.guTanAngle || Value == Utils.NullReal || Value == 0.0)
			{
				result = Value;
			}
			else
			{
				switch (GradeUnit)
				{
				case TGradeUnit.guPercent:
					result = Utils.CheckFinite(Value * 100.0);
					return result;
				case TGradeUnit.guRatio:
					result = Utils.CheckFinite(1.0 / Value);
					return result;
				}
				result = (double)Utils.NullReal;
			}
			return result;
		}
		public static double DistanceToMetres([In] double Value, TDistanceUnit DistanceUnit)
		{
			double result;
			if (DistanceUnit == TDistanceUnit.duMetres || Value == Utils.NullReal)
			{
				result = Value;
			}
			else
			{
				switch (DistanceUnit)
				{
				case TDistanceUnit.duFeet:
					result = Utils.CheckFinite(Value * 0.3048);
					return result;
				case TDistanceUnit.duUSFeet:
					result = Utils.CheckFinite(Value * 0.30480060960125016);
					return result;
				case TDistanceUnit.duMillimetres:
					result = Utils.CheckFinite(Value * 0.001);
					return result;
				}
				result = (double)Utils.NullReal;
			}
			return result;
		}
		public static double AngleToRadians([In] double Value, TAngleUnit AngleUnit)
		{
			double result;
			if (AngleUnit == TAngleUnit.auRadians || Value == Utils.NullReal)
			{
				result = Value;
			}
			else
			{
				switch (AngleUnit)
				{
				case TAngleUnit.auDMS:
				case TAngleUnit.auDecimalDegrees:
					result = Utils.CheckFinite(Value * 0.017453292519943295);
					return result;
				case TAngleUnit.auGons:
					result = Utils.CheckFinite(Value * 0.015707963267948967);
					return result;
				case TAngleUnit.auMils:
					result = Utils.CheckFinite(Value * 0.0009817477042468104);
					return result;
				}
				result = (double)Utils.NullReal;
			}
			return result;
		}
		public static double GradeToTanAngle([In] double Value, TGradeUnit GradeUnit)
		{
			double result;
			// Zero bypasses the ratio reciprocal; NullReal and tan angle pass through unchanged.
			if (GradeUnit == TGradeUnit.guTanAngle || Value == Utils.NullReal || Value == 0.0)
			{
				result = Value;
			}
			else
			{
				switch (GradeUnit)
				{
				case TGradeUnit.guPercent:
					result = Utils.CheckFinite(Value * 0.01);
					return result;
				case TGradeUnit.guRatio:
					result = Utils.CheckFinite(1.0 / Value);
					return result;
				}
				result = (double)Utils.NullReal;
			}
			return result;
		}
		public static string GradeToStr([In] double Grade, System.Byte PercentDP, TAngleFormats GradeFormat, TGradeUnit GradeUnit)
		{
			int decimals;
			switch (GradeUnit)
			{
			case TGradeUnit.guTanAngle:
				decimals = (int)PercentDP + 2;
				break;
			case TGradeUnit.guRatio:
				if (Grade == 0.0)
				{
					decimals = (int)PercentDP;
				}
				else
				{
					// Ln divided by 2.3 approximates a base-10 logarithm, so ratio decimals shrink
					// as the ratio grows. Example PercentDP 2, grade 0.05: ln 0.05 / 2.3 ≈ -1.30,
					// rounds to -1, decimals 1, shown as "1:20.0".
					decimals = (int)((long)PercentDP + checked((long)System.Math.Round(Borland.Delphi.Units.System.Ln(Utils.CheckFinite(System.Math.Abs(Grade))) / 2.3)));
				}
				if (decimals < 0)
				{
					decimals = 0;
				}
				break;
			default:
				decimals = (int)PercentDP;
				break;
			}
			// At least one decimal is always shown.
			if (decimals <= 0)
			{
				decimals = 1;
			}
			string text = Utils.RealToStr(Utils.TanAngleToUnits(Grade, GradeUnit), (byte)decimals);
			if (Grade != Utils.NullReal && GradeFormat == TAngleFormats.afDisplay)
			{
				if (GradeUnit != TGradeUnit.guPercent)
				{
					if (GradeUnit == TGradeUnit.guRatio)
					{
						// A negative ratio keeps its sign in front of the "1:" prefix.
						if (text[0] == '-')
						{
							text = "-1:" + Utils.Copy(text, 2, 20);
						}
						else
						{
							text = "1:" + text;
						}
					}
				}
				else
				{
					text += "%";
				}
			}
			return text;
		}
		public static double NormalizeRadians(double Angle)
		{
			// Brings the angle into 0 to 2π by removing whole turns; Int truncates toward zero, so
			// negatives take one extra turn. Example -π/2: turns 0 then -1, result 3π/2. Example
			// 7: turns 1, result 7-2π ≈ 0.7168.
			if (Angle != Utils.NullReal && (Angle < 0.0 || Angle >= 6.283185307179586))
			{
				double turns = Borland.Delphi.Units.System.Int(Utils.CheckFinite(Angle / 6.283185307179586));
				if (Angle < 0.0)
				{
					turns = Utils.CheckFinite(turns - 1.0);
				}
				Angle = Utils.CheckFinite(Angle - turns * 6.283185307179586);
			}
			return Angle;
		}
		public static double NormalizeDeflection(double Angle)
		{
			double angle = Utils.NormalizeRadians(Angle);
			// Maps the 0 to 2π range onto -π to π, so deflections left are negative.
			if (angle >= 3.141592653589793)
			{
				angle = Utils.CheckFinite(angle - 6.283185307179586);
			}
			return angle;
		}
		public static double RoundReal([In] double Value, [In] double Resolution)
		{
			double result;
			if (Resolution <= 0.0 || Value == Utils.NullReal)
			{
				result = Value;
			}
			else
			{
				// Adding ±0.5 then truncating rounds half away from zero. Example 2.25 at 0.5:
				// 4.5+0.5=5, result 2.5; -2.25 gives -5, result -2.5. Zero or negative Resolution
				// returns Value unchanged.
				result = Utils.CheckFinite(Borland.Delphi.Units.System.Int(Utils.CheckFinite(Value / Resolution + (double)Utils.RoundingOffsets[(Value <= 0.0) ? 0 : 1])) * Resolution);
				// -0.0 compares equal to 0.0, so this replaces a negative zero with positive zero
				// and avoids a "-0" when formatted.
				if (result == 0.0)
				{
					result = 0.0;
				}
			}
			return result;
		}
		public static double MaxD([In] params double[] Values)
		{
			// At least one value is required; an empty array throws at Values[0].
			double max = Values[0];
			int last = ((Values != null) ? Values.Length : 0) - 1;
			for (int index = 1; index <= last; index++)
			{
				if (Values[index] > max)
				{
					max = Values[index];
				}
			}
			return max;
		}
		public static double MinD([In] params double[] Values)
		{
			double min = Values[0];
			int last = ((Values != null) ? Values.Length : 0) - 1;
			for (int index = 1; index <= last; index++)
			{
				if (Values[index] < min)
				{
					min = Values[index];
				}
			}
			return min;
		}
		public static void MinMaxD([In] double[] Values, ref double Min, ref double Max)
		{
			// Min and Max both start at the first element, so an else-if is enough for each later
			// value.
			Min = Values[0];
			Max = Min;
			int last = ((Values != null) ? Values.Length : 0) - 1;
			for (int index = 1; index <= last; index++)
			{
				if (Values[index] < Min)
				{
					Min = Values[index];
				}
				else
				{
					if (Values[index] > Max)
					{
						Max = Values[index];
					}
				}
			}
		}
		public static int MaxI([In] params int[] Values)
		{
			int max = Values[0];
			int last = ((Values != null) ? Values.Length : 0) - 1;
			for (int index = 1; index <= last; index++)
			{
				if (Values[index] > max)
				{
					max = Values[index];
				}
			}
			return max;
		}
		public static int MinI([In] params int[] Values)
		{
			int min = Values[0];
			int last = ((Values != null) ? Values.Length : 0) - 1;
			for (int index = 1; index <= last; index++)
			{
				if (Values[index] < min)
				{
					min = Values[index];
				}
			}
			return min;
		}
		public static void Swap(ref double x, ref double y)
		{
			double temp = x;
			x = y;
			y = temp;
		}
		public static void Swap(ref int a, ref int b)
		{
			int temp = a;
			a = b;
			b = temp;
		}
		public static bool IsPrime(int Value)
		{
			// Requires an odd Value, then tries odd divisors 3, 5, … up to the truncated square
			// root. Example 15: limit 3, 15 % 3 = 0, false. Example 13: limit 3, remainder 1,
			// true.
			int limit = (int)System.Math.Truncate(Borland.Delphi.Units.System.Sqrt((double)Value));
			int divisor = 1;
			bool result = (Value & 1) != 0;
			while (divisor < limit && result)
			{
				divisor += 2;
				result = (Value % divisor != 0);
			}
			return result;
		}
		public static int GetPrime(int StartValue)
		{
			// Forces the start odd and steps by two: 14 becomes 15, not prime, then 17.
			int candidate = StartValue | 1;
			while (!Utils.IsPrime(candidate))
			{
				candidate += 2;
			}
			return candidate;
		}
		public static void InitSymbols()
		{
			Utils.DegreeSymbol = System.Convert.ToString(Utils.DegreeChar);
			Utils.MinuteSymbol = System.Convert.ToString(Utils.MinuteChar);
			Utils.SecondSymbol = System.Convert.ToString(Utils.SecondChar);
		}
		/// <summary>
		/// Clamped 1-based substring: an Index below 1 becomes 1, a count past the end is
		/// shortened, and a null or too-short string or non-positive count gives "". Example
		/// Copy("abc", 2, 10) gives "bc".
		/// </summary>
		private static string Copy(string St, int Index, int Count)
		{
			int length = (St != null) ? St.Length : 0;
			if (Index < 1)
			{
				Index = 1;
			}
			if (Count <= 0 || Index > length)
			{
				return "";
			}
			if (Count > length - Index + 1)
			{
				Count = length - Index + 1;
			}
			return St.Substring(Index - 1, Count);
		}
		/// <summary>
		/// Index is 0-based, unlike Copy, so callers pass a 1-based position minus one; the string
		/// is rebuilt because strings are immutable.
		/// </summary>
		private static void SetCharAt(ref string St, int Index, System.Char Ch)
		{
			char[] chars = St.ToCharArray();
			chars[Index] = Ch;
			St = new string(chars);
		}
		/// <summary>
		/// Turns a NaN or infinite intermediate into an OverflowException instead of letting it
		/// spread into later results.
		/// </summary>
		private static double CheckFinite(double Value)
		{
			if (double.IsNaN(Value) || double.IsInfinity(Value))
			{
				throw new OverflowException();
			}
			return Value;
		}
		private static float CheckFinite(float Value)
		{
			if (float.IsNaN(Value) || float.IsInfinity(Value))
			{
				throw new OverflowException();
			}
			return Value;
		}
		/// <summary>
		/// Groups angle, distance and grade units, a TUnits record, an angle format and a string
		/// event as private fields, with no methods of its own.
		/// </summary>
		private sealed class UnitPreferences
		{
			private TAngleUnit AngleUnit;
			private TDistanceUnit DistanceUnit;
			private TGradeUnit GradeUnit;
			private TUnits Units;
			private TAngleFormats AngleFormat;
			private TStringEvent StringEvent;
		}
	}
}
