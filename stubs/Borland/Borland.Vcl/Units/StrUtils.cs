// Stand-in for the Delphi for .NET runtime (Borland.Vcl.Units.StrUtils): the Pascal StrUtils unit routines.
using System;

namespace Borland.Vcl.Units
{
    public sealed class StrUtils
    {
        public static string AnsiLeftStr(string s, int count)
        {
            if (s == null || count <= 0) return string.Empty;
            return count >= s.Length ? s : s.Substring(0, count);
        }

        public static string AnsiRightStr(string s, int count)
        {
            if (s == null || count <= 0) return string.Empty;
            return count >= s.Length ? s : s.Substring(s.Length - count);
        }

        public static string LeftStr(string s, int count) { return AnsiLeftStr(s, count); }
        public static string RightStr(string s, int count) { return AnsiRightStr(s, count); }

        public static string AnsiMidStr(string s, int start, int count) { return Borland.Delphi.Units.System.Copy(s, start, count); }

        public static string AnsiReplaceStr(string text, string from, string to)
        {
            return SysUtils.StringReplace(text, from, to, TReplaceFlags.rfReplaceAll);
        }

        public static string ReplaceStr(string text, string from, string to) { return AnsiReplaceStr(text, from, to); }

        public static string AnsiReplaceText(string text, string from, string to)
        {
            return SysUtils.StringReplace(text, from, to, TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase);
        }

        public static bool AnsiEndsText(string subText, string text)
        {
            if (subText == null || text == null || subText.Length > text.Length) return false;
            return SysUtils.AnsiSameText(text.Substring(text.Length - subText.Length), subText);
        }

        public static bool AnsiStartsText(string subText, string text)
        {
            if (subText == null || text == null || subText.Length > text.Length) return false;
            return SysUtils.AnsiSameText(text.Substring(0, subText.Length), subText);
        }

        /// <summary>1-based position of Sub in S at or after 1-based Offset; 0 when absent or Offset is out of range.</summary>
        public static int PosEx(string sub, string s, int offset)
        {
            if (string.IsNullOrEmpty(sub) || s == null || offset < 1 || offset > s.Length) return 0;
            return s.IndexOf(sub, offset - 1, StringComparison.Ordinal) + 1;
        }

        public static string DupeString(string s, int count)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < count; i++) sb.Append(s);
            return sb.ToString();
        }
    }
}
