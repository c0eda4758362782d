/*
 * Extension methods for null-or-empty checks and case-insensitive comparison of strings.
 */
namespace Raster2Vector
{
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

        public static bool IsEqualTo(this string s, string target)
        {
            // An empty target never matches. A null s with a non-empty target throws
            // NullReferenceException.
            if (IsEmpty(target))
                return false;

            return s.Equals(target, System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
