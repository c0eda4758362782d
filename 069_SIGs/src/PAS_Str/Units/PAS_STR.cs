/*
 * Static string helpers. They cover file-name pieces built on the SysUtils path routines,
 * trimming, padding and centering, and case changes. Others parse two numbers, measure length and
 * capitalize a first letter the multibyte way, compare strings by locale, and read delimited
 * fields that callers drive with a position variable. Most methods are one-line wrappers, and
 * positions follow the 1-based Pascal convention, shifted by one whenever the string is indexed.
 * The static constructor forces the units these helpers call to initialize and then calls the
 * empty InitPasStr hook.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using Borland.Delphi;
using Borland.Vcl;
using Pas_DECL;
using MbcsUtils;
using Borland.Delphi.Units;
using Pas_DECL.Units;
using DOS.Units;
using MbcsUtils.Units;

namespace PAS_Str.Units
{
    public sealed class PAS_Str
    {
        static PAS_Str()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PAS_Str).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_DECL.Units.Pas_DECL).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DOS.Units.DOS).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NativeApi).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MbcsUtils.Units.MbcsUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            InitPasStr();
        }

        /// <summary>
        /// Always replaces an existing extension, exactly as ForceExtension does; for example
        /// "a.txt" with ".bak" gives "a.bak".
        /// </summary>
        public static string DefaultExtension([In] string Name, [In] string Ext)
        {
            string Result = Borland.Vcl.Units.SysUtils.ChangeFileExt(Name, Ext);
            return Result;
        }

        public static string ForceExtension([In] string Name, [In] string Ext)
        {
            string Result = Borland.Vcl.Units.SysUtils.ChangeFileExt(Name, Ext);
            return Result;
        }

        public static string JustExtension([In] string Name)
        {
            // ExtractFileExt keeps the dot, and copying from position 2 to int.MaxValue drops it,
            // so "c:\dir\a.txt" gives "txt" and a name with no extension gives an empty string.
            string Result = Borland.Delphi.Units.System.Copy(Borland.Vcl.Units.SysUtils.ExtractFileExt(Name), 2, 2147483647);
            return Result;
        }

        public static string JustFilename([In] string PathName)
        {
            string Result = Borland.Vcl.Units.SysUtils.ExtractFileName(PathName);
            return Result;
        }

        public static string JustPathname([In] string PathName)
        {
            string Result = Borland.Vcl.Units.SysUtils.ExtractFilePath(PathName);
            return Result;
        }

        public static string AddBackSlash([In] string DirName)
        {
            string Result = Borland.Vcl.Units.SysUtils.IncludeTrailingBackslash(DirName);
            return Result;
        }

        /// <summary>
        /// TrimEnd with an empty character array removes all trailing white space, unlike
        /// ANSITrimLeft, which tests for characters at or below a space; S must not be null.
        /// </summary>
        public static string ANSITrimRight(string S)
        {
            string result;
            char[] trimmed = { };

            result = S.TrimEnd(trimmed);
            return result;
        }

        /// <summary>
        /// An N of 0 gives an empty string.
        /// </summary>
        public static string Rep(char ch, byte N)
        {
            string Result = (new string(ch, N));
            return Result;
        }

        /// <summary>
        /// S is first clipped to N with AnsiClipRight and then left-justified in a field N wide, so
        /// "ab" with 5 gives "ab" followed by three spaces.
        /// </summary>
        public static string PadRight([In] string S, byte N)
        {
            string Result = Borland.Vcl.Units.SysUtils.Format("%-*s", new object[] { N, MbcsUtils.Units.MbcsUtils.AnsiClipRight(S, N) });
            return Result;
        }

        /// <summary>
        /// Uses the same clipping as PadRight but right-justifies, so "ab" with 5 gives three
        /// spaces and then "ab".
        /// </summary>
        public static string PadLeft([In] string S, byte N)
        {
            string Result = Borland.Vcl.Units.SysUtils.Format("%*s", new object[] { N, MbcsUtils.Units.MbcsUtils.AnsiClipRight(S, N) });
            return Result;
        }

        public static string ANSITrimLeft([In] string S)
        {
            int I;
            int Count;

            Count = S == null ? 0 : S.Length;
            for (I = 1; I <= Count; I++)
                if (Borland.Vcl.Units.SysUtils.ByteType(S, I) != Borland.Vcl.TMbcsByteType.mbSingleByte || S[I - 1] > ' ')
                    break;
            string Result = Borland.Delphi.Units.System.Copy(S, I, Count - I + 1);
            return Result;
        }

        /// <summary>
        /// Text already N or more characters long is returned untouched, not truncated.
        /// </summary>
        public static string Center([In] string T, byte N)
        {
            string Result;

            int _with1 = T == null ? 0 : T.Length;
            // Both sides get (N - length) / 2 spaces with integer division, so an odd difference
            // leaves the result one short of N; "ab" with 7 gives two spaces, "ab" and two spaces,
            // six characters in all.
            if (_with1 < N)
            {
                // A null T concatenates as an empty string, so only the padding is returned.
                Result = new string(' ', (N - (T == null ? 0 : T.Length)) / 2).ToString() + T + new string(' ', (N - (T == null ? 0 : T.Length)) / 2).ToString();
            }
            else
            {
                Result = T;
            }

            return Result;
        }

        public static string upper([In] string str)
        {
            string Result = Borland.Vcl.Units.SysUtils.AnsiUpperCase(str);
            return Result;
        }

        public static string strip_leading_blanks([In] string s)
        {
            string Result = ANSITrimLeft(s);
            return Result;

        }

        public static string strip_trailing_blanks([In] string s)
        {
            string Result = ANSITrimRight(s);
            return Result;

        }

        public static string strip_blanks([In] string s)
        {
            // Trims the left side first, then the right, with the same result as ANSITrim.
            string Result = ANSITrimRight(ANSITrimLeft(s));
            return Result;

        }

        public static string ANSITrim([In] string S)
        {
            string Result = ANSITrimRight(ANSITrimLeft(S));
            return Result;
        }

        /// <summary>
        /// Reads exactly two numbers from S into R1 and R2, each pass of the outer loop scanning on
        /// from where the previous one stopped. For "x=12.5, y=-3" the first pass skips "x=",
        /// collects "12.5" and stops at the comma; the second skips ", y=" and collects "-3". A
        /// number that is missing or fails to parse sets its output to 0 rather than leaving it
        /// unchanged.
        /// </summary>
        public static void StrToReal([In] string S, ref double R1, ref double R2)
        {
            int I;
            int Count;
            int J;
            double R;
            Pas_DECL.string20 Temp;
            int Code = default;
            Temp.Data = new byte[21];

            Count = S == null ? 0 : S.Length;
            I = 1;
            J = 1;
            do
            {
                // A number may start only with a minus or a digit; a leading dot is skipped.
                while ((I <= Count) && ("-0123456789".IndexOf(S[I - 1]) < 0))
                    I++;
                // Temp is a length-prefixed buffer: byte 0 holds the count and bytes 1 to 20 hold
                // the characters.
                Temp.Data[0] = 0;
                while ((I <= Count) && ("-0123456789.".IndexOf(S[I - 1]) >= 0))
                {
                    // Characters beyond the 20th are consumed but dropped, so the token is cut at
                    // 20 characters.
                    if (Temp.Data[0] < 20)
                    {
                        Temp.Data[0]++;
                        Temp.Data[Temp.Data[0]] = (byte)S[I - 1];
                    }
                    I++;
                }

                string TempText = Encoding.ASCII.GetString(Temp.Data, 1, Temp.Data[0]).Trim();
                // Parsing uses the invariant culture, so the dot is always the decimal point. A
                // token such as "1-2", collected whole because minus is accepted anywhere, fails
                // and becomes 0.
                Code = double.TryParse(TempText, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out R) ? 0 : 1;
                if (Code != 0 || Temp.Data[0] == 0)
                {
                    R = 0;
                }

                switch (J)
                {
                    case 1:
                        R1 = R;
                        break;
                    case 2:
                        R2 = R;
                        break;
                }

                J++;
            } while (J != 3);

        }
        public static string RealToStr(double R)
        {
            string Result = Borland.Vcl.Units.SysUtils.Format("%f", new object[] { R });
            return Result;
        }
        /// <summary>
        /// DP sets the number of decimal places, so 3.14159 with 2 gives "3.14".
        /// </summary>
        public static string RealToStr_DP(double R, short DP)
        {
            string Result = Borland.Vcl.Units.SysUtils.Format("%.*f", new object[] { DP, R });
            return Result;
        }
        public static string Lower([In] string St)
        {
            string Result = Borland.Vcl.Units.SysUtils.AnsiLowerCase(St);
            return Result;
        }
        /// <summary>
        /// Only the first character is uppercased, and only when its low byte is not a DBCS lead
        /// byte; null and empty strings come back as they are.
        /// </summary>
        public static string first_cap([In] string st)
        {
            string Result = st;
            if ((Result == null ? 0 : Result.Length) > 0)
                if (NativeApi.IsDBCSLeadByte((byte)Result[0]) == Borland.Delphi.LongBool.False)
                    Result = Borland.Delphi.Units.System.UpCase(Result[0]) + Result.Substring(1);
            return Result;
        }
        /// <summary>
        /// A character whose low byte is a DBCS lead byte is taken together with the one after it,
        /// so it adds one to the count while the position moves by two.
        /// </summary>
        public static int ANSILength([In] string S)
        {
            int i = 1;
            int Result = 0;
            while (i <= (S == null ? 0 : S.Length))
            {
                if (NativeApi.IsDBCSLeadByte((byte)S[i - 1]) != Borland.Delphi.LongBool.False)
                {
                    i += 2;
                }
                else
                {
                    i++;
                }

                Result++;
            }

            return Result;
        }
        /// <summary>
        /// CompareString returns 1, 2 or 3 for less, equal or greater, so subtracting 2 gives -1, 0
        /// or 1; its failure result of 0 would come out as -2.
        /// </summary>
        public static int ANSICompareTextStringSort([In] string S1, [In] string S2)
        {
            int Result = NativeApi.CompareString(1024u, 4097u, S1, S1 == null ? 0 : S1.Length, S2, S2 == null ? 0 : S2.Length) - 2;
            return Result;
        }

        /// <summary>
        /// Returns the text from FieldStartIndex up to the next delimiter and moves FieldStartIndex
        /// past that delimiter, or sets it to -1 when no field follows. FieldStartIndex is 1-based
        /// and must be positive, so callers loop until -1 and must not pass -1 back in. For "a,b"
        /// from 1 it returns "a" with index 3, then "b" with -1.
        /// </summary>
        public static string GetNextField([In] string TextString, ref int FieldStartIndex, [In] char FieldDelimiter)
        {
            int Index;
            string Result = "";

            if (FieldStartIndex <= 0)
                Borland.Delphi.Units.System._Assert("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\Pas_Str.pas", 501);
            Index = FieldStartIndex;
            if (Index > (TextString == null ? 0 : TextString.Length))
            {
                // Starting past the end, as after a trailing delimiter, returns an empty field
                // with -1; for "a," the second call returns "" and -1.
                FieldStartIndex = -1;
            }
            else
            {
                while ((Index <= (TextString == null ? 0 : TextString.Length)) && (TextString[Index - 1] != FieldDelimiter))
                {
                    Result = Result + TextString[Index - 1];
                    Index++;
                }

                Index++;
                // Index exceeds length + 1 only when the field ran to the end of the string
                // without a delimiter.
                if (Index > ((TextString == null ? 0 : TextString.Length) + 1))
                {
                    FieldStartIndex = -1;
                }
                else
                {
                    FieldStartIndex = Index;
                }
            }

            return Result;
        }

        public static string IncludeLeadingPathDelimiter([In] string S)
        {
            string Result = S;
            // Checks only position 1, so "dir" gets PathDelim prefixed and a path that already
            // starts with a delimiter is left alone.
            if (!Borland.Vcl.Units.SysUtils.IsPathDelimiter(Result, 1))
                Result = Borland.Vcl.Units.SysUtils.PathDelim + Result;
            return Result;
        }
        public static string ExcludeLeadingPathDelimiter([In] string S)
        {
            string Result = S;
            // Removes only one leading delimiter.
            if (Borland.Vcl.Units.SysUtils.IsPathDelimiter(Result, 1))
                Result = Borland.Delphi.Units.System.Copy(Result, 2, Result == null ? 0 : Result.Length);
            return Result;
        }
        /// <summary>
        /// Returns '\0' for a null or empty string.
        /// </summary>
        public static char AnsiLastChar([In] string S)
        {
            char Result = '\0';
            if ((S == null ? 0 : S.Length) > 0)
                Result = S[S.Length - 1];
            return Result;
        }
        public static void InitPasStr()
        {
        }
    }
}
