 /*
  * String extensions that accept null: an emptiness test, a case-insensitive equality test, and
  * int and bool parsing that fall back to a caller-given default instead of throwing.
  */
 using System;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Monitor.Util
{
    /// <summary>
    /// 文字列操作ツール群
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// 文字列が空ならtrue
        /// </summary>
        /// <param name="src">文字列</param>
        /// <returns>文字列判定結果</returns>
        public static bool IsEmpty(this string src)
        {
            return string.IsNullOrEmpty(src);
        }

        /// <summary>
        /// 指定された文字列が大文字小文字を無視して一致しているか
        /// </summary>
        /// <param name="src">比較文字列</param>
        /// <param name="target">対象となる文字列</param>
        /// <returns>文字列判定結果</returns>
        public static bool CompareNoCase(this string src, string target)
        {
            if (string.IsNullOrEmpty(src))
            {
                // An empty or null src equals only an empty or null target, so CompareNoCase(null,
                // "") is true and CompareNoCase("", "a") is false.
                return (string.IsNullOrEmpty(src) && string.IsNullOrEmpty(target));
            }

            // 大文字へ変換
            src = src?.ToUpper();
            // A null target stays null, and CompareTo with null returns a positive number, so a
            // non-empty src never matches null. ToUpper and CompareTo use the current culture.
            target = target?.ToUpper();

            return (src.CompareTo(target) == 0);
        }

        /// <summary>
        /// 文字列をint型に変換
        /// </summary>
        /// <param name="src">文字列</param>
        /// <param name="defaultValue">変換値が不正と場合に戻す値</param>
        /// <returns>変換したint値</returns>
        public static int ToInt(this string src, int defaultValue = -1)
        {
            // TryParse accepts an optional sign and surrounding spaces, so " -5 " gives -5. "5.0",
            // an overflowing number or null give defaultValue.
            if (int.TryParse(src, out var val))
            {
                return val;
            }

            return defaultValue;
        }

        /// <summary>
        /// 文字列をbool型に変換
        /// </summary>
        /// <param name="src">文字列</param>
        /// <param name="defaultValue">変換値が不正と場合に戻す値</param>
        /// <returns>変換したbool値</returns>
        public static bool ToBool(this string src, bool defaultValue = false)
        {
            // Only "true" or "false" in any letter case, with surrounding spaces allowed, is
            // accepted; "1" or "yes" gives defaultValue.
            if (bool.TryParse(src, out var val))
            {
                return val;
            }

            return defaultValue;
        }

    }
}
