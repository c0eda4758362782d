/*
 * Conversion helpers between strings and ints, bools and DateTimes, used by the log file reader
 * and the API bodies. Parsing does not throw: failed input gives -1, false or a 1900-01-01 value.
 * Both formatting methods convert to UTC and end the text with Z.
 */
using System;
using System.Globalization;

namespace Monitor.Util
{
    /// <summary>
    /// 型変換ツール
    /// </summary>
    public static class ParseUtil
    {
        /// <summary>
        /// Int型へ変換処理
        /// </summary>
        /// <param name="str">文字列</param>
        /// <returns>変換したデータ（失敗する場合は-1）</returns>
        public static int StrToInt(string str)
        {
            return str.ToInt(-1);
        }

        /// <summary>
        /// Bool型へ変換処理
        /// </summary>
        /// <param name="str">文字列</param>
        /// <returns>変換したデータ（失敗する場合はfalse）</returns>
        public static bool StrToBool(string str)
        {
            return str.ToBool(false);
        }

        /// <summary>
        /// DateTime型へ変換処理
        /// </summary>
        /// <param name="str">文字列</param>
        /// <returns>DateTime型</returns>
        public static DateTime StrToDateTime(string str)
        {
            if (str.IsEmpty())
            {
                // Empty input and text that DateTime.Parse rejects both map to 1900-01-01. Parsing
                // uses the current culture's rules.
                return new DateTime(1900, 1, 1);
            }

            try
            {
                return DateTime.Parse(str);
            }
            catch
            {
                return new DateTime(1900, 1, 1);
            }
        }

        public static string DateTimeToStr(DateTime date)
        {
            // ToUniversalTime treats a Local or Unspecified value as local time, so 10:00 in a
            // UTC+9 zone becomes 01:00. The T and Z in the pattern are copied as literal text.
            var resultDate = new DateTimeOffset(date.ToUniversalTime());
            return resultDate.ToString("yyyy-MM-ddTHH:mm:ssZ");
        }

        public static string DateTimeToStr2(DateTime date)
        {
            var resultDate = new DateTimeOffset(date.ToUniversalTime());
            // FFF writes up to three fraction digits and drops trailing zeros, so 01:00:00.250
            // becomes 01:00:00.25Z.
            return resultDate.ToString("yyyy-MM-ddTHH:mm:ss.FFFZ");
        }

        public static DateTime ParseDateTimeStr(string strDate)
        {
            var resultTm = new DateTime(1900, 1, 1);

            if (string.IsNullOrEmpty(strDate))
            {
                return resultTm;
            }

            // Strings shorter than a bare date are rejected before the exact patterns are tried.
            // The patterns are tried in order: a trailing Z, a numeric offset, no zone, then slash
            // date separators.
            if (strDate.Length < 10)
            {
                return resultTm;
            }

            if (DateTimeOffset.TryParseExact(strDate, "yyyy-MM-ddTHH:mm:ssZ", null, DateTimeStyles.AssumeLocal, out var resultDate))
            {
                return resultDate.LocalDateTime;
            }

            if (DateTimeOffset.TryParseExact(strDate, "yyyy-MM-ddTHH:mm:sszzz", null, DateTimeStyles.AssumeLocal, out resultDate))
            {
                return resultDate.LocalDateTime;
            }

            if (DateTimeOffset.TryParseExact(strDate, "yyyy-MM-ddTHH:mm:ss", null, DateTimeStyles.AssumeLocal, out resultDate))
            {
                return resultDate.LocalDateTime;
            }

            if (DateTimeOffset.TryParseExact(strDate, "yyyy/MM/ddTHH:mm:ss", null, DateTimeStyles.AssumeLocal, out resultDate))
            {
                return resultDate.LocalDateTime;
            }

            // This last fallback is 1900-01-01 midnight UTC shown in local time, for example 09:00
            // that day in a UTC+9 zone. It differs from the plain 1900-01-01 returned for empty or
            // short input.
            return new DateTimeOffset(1900, 1, 1, 0, 0, 0, TimeSpan.Zero).LocalDateTime;
        }
    }
}
