/*
 * Extension methods for strings: emptiness tests that accept null, checks of a bare file extension
 * (without its dot) against known drawing and image formats, ignoring case, and quoting.
 * DataReadyEventArgs carries a local DWG path together with the path of the file it was converted
 * from.
 */
using System;
using System.Windows.Forms;

namespace RalnoVo
{
    /// <summary>
    /// 文字列関数拡張
    /// </summary>
    public static class StringExtension
    {
        public static bool IsEmpty(this string s)
        {
            return string.IsNullOrEmpty(s);
        }

        public static bool IsNotEmpty(this string s)
        {
            return !string.IsNullOrEmpty(s);
        }

        /// <summary>
        /// 対象文字列が渡した文字列と等しいかどうか
        /// </summary>
        ///<param name="s">対象文字列</param>
        ///<param name="target">対象文字列</param>
        ///<returns>対象文字列が渡した文字列と等しい</returns>
        public static bool IsEqualTo(this string s, string target)
        {
            // A null or empty target is never a match. The comparison is ordinal and ignores case,
            // so "DWG" matches "dwg" but ".dwg" with a dot does not; callers strip the dot first,
            // as SetUp does. A null s throws, because Equals is called on it.
            if (target.IsEmpty()) return false;
            return s.Equals(target, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 対象文字列がdwgまたはdxfかどうか
        /// </summary>
        public static bool IsDwg(this string s) { return s.IsEqualTo("dwg") || s.IsEqualTo("dxf"); }

        /// <summary>
        /// 対象文字列がdxfかどうか
        /// </summary>
        public static bool IsDxf(this string s) { return s.IsEqualTo("dxf"); }

        /// <summary>
        /// 対象文字列がjwwかどうか
        /// </summary>
        public static bool IsJww(this string s) { return s.IsEqualTo("jww") || s.IsEqualTo("jwc"); }

        /// <summary>
        /// 対象文字列がSXFかどうか
        /// </summary>
        public static bool IsSxf(this string s) { return s.IsEqualTo("sfc") || s.IsEqualTo("p21"); }


        /// <summary>
        /// 対象文字列がビットマップかどうか
        /// </summary>
        public static bool IsBmp(this string s) { return s.IsEqualTo("bmp"); }

        /// <summary>
        /// 対象文字列がJPEGかどうか
        /// </summary>
        public static bool IsJpeg(this string s) { return s.IsEqualTo("jpg") || s.IsEqualTo("jpeg"); }

        /// <summary>
        /// 対象文字列がpngかどうか
        /// </summary>
        public static bool IsPng(this string s) { return s.IsEqualTo("png"); }

        /// <summary>
        /// 対象文字列がtiffかどうか
        /// </summary>
        public static bool IsTiff(this string s) { return s.IsEqualTo("tif") || s.IsEqualTo("tiff"); }

        /// <summary>
        /// 対象文字列がgifかどうか
        /// </summary>
        public static bool IsGif(this string s) { return s.IsEqualTo("gif"); }

        /// <summary>
        /// 対象文字列がpdfかどうか
        /// </summary>
        public static bool IsPdf(this string s) { return s.IsEqualTo("pdf"); }

        /// <summary>
        /// 対象文字列がイメージパスかどうか
        /// </summary>
        public static bool IsImage(this string s) { return s.IsBmp() || s.IsGif() || s.IsJpeg() || s.IsPng() || s.IsTiff() | s.IsPdf(); }

        /// <summary>
        /// 対象文字列がSVGかどうか
        /// </summary>
        public static bool IsSvg(this string s) { return s.IsEqualTo("svg"); }

        /// <summary>
        /// Same bare-extension, case-insensitive rule as the other format checks.
        /// </summary>
        public static bool IsWMF(this string s) { return s.IsEqualTo("wmf"); }

        public static bool IsEMF(this string s) { return s.IsEqualTo("emf"); }




        /// <summary>
        /// A null string stays null; any other string is wrapped in double quotes, so a b becomes
        /// "a b".
        /// </summary>
        public static string Enquote(this string src) { return (src == null ? null : "\"" + src + "\""); }     
    }

    /// <summary>
    /// DataReadyイベントパラメータクラス
    /// </summary>
    public class DataReadyEventArgs : EventArgs
    {
        /// <summary>
        /// DWGファイルのパス(ローカル)
        /// </summary>
        public string DwgPath { get; private set; }

        /// <summary>
        /// 変換元ファイルのパス
        /// </summary>
        public string OriginalDataPath { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dwgPath">DWGファイルのパス(ローカル)</param>
        /// <param name="originalDataPath">変換元ファイルのパス</param>
        public DataReadyEventArgs(string dwgPath, string originalDataPath)
        {
            // The setters are private, so both paths are fixed once the object is constructed.
            this.DwgPath = dwgPath;
            this.OriginalDataPath = originalDataPath;
        }
    }
}
