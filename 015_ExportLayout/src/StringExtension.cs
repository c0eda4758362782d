/*
 * String helpers that treat null as empty and compare case-insensitively by ordinal rules.
 */
using System;

namespace ExportLayout {
    public static class StringExtension {
        public static bool IsEmpty(this string s) {
            return string.IsNullOrEmpty(s);
        }

        public static bool IsNotEmpty(this string s) {
            return !string.IsNullOrEmpty(s);
        }

        public static bool IsEqualTo(this string s, string target) {
            // An empty or null target never matches, even when s is empty too.
            if (IsEmpty(target)) return false;
            return s.Equals(target, StringComparison.OrdinalIgnoreCase);
        }
    }
}
