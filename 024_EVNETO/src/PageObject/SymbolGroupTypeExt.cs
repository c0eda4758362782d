/*
 * Converts the symbol group enum to and from a one-letter code and a short number code, and tests
 * for the Device and Primary kinds. Each reverse table is built from its forward table, so an enum
 * value converts back only if a forward table maps some code to it. The From methods fall back to
 * Normal for unknown or null input. The To methods use the plain dictionary indexer.
 */
using System.Collections.Generic;
using System.Linq;
using EVNETO.Common.EVNETOApp;

namespace EVNETO.PageObject
{
    /// <summary>
    /// 記号種別
    /// </summary>
    public static class SymbolGroupTypeExt
    {
        public static readonly SymbolGroupType DefaultSymbolGroupType = SymbolGroupType.Normal;

        private static readonly IDictionary<string, SymbolGroupType> fromSingleLetterCode = new Dictionary<string, SymbolGroupType> { { "D", SymbolGroupType.Device }, { "P", SymbolGroupType.Primary }, { "G", SymbolGroupType.Group }, { "N", SymbolGroupType.Normal } };
        private static readonly IDictionary<short, SymbolGroupType> fromNumberCode = new Dictionary<short, SymbolGroupType> { { 0, SymbolGroupType.Normal }, { 1, SymbolGroupType.Primary }, { 2, SymbolGroupType.Group }, { 3, SymbolGroupType.Device } };

        /// <summary>
        /// ToLookup groups codes by enum value, and First keeps the code enumerated first for each
        /// value. In both present tables, each value has exactly one code.
        /// </summary>
        private static readonly IDictionary<SymbolGroupType, string> toSingleLetterCode = fromSingleLetterCode.ToLookup(pair => pair.Value, pair => pair.Key)
                .ToDictionary(group => group.Key, group => group.AsEnumerable().First());

        private static readonly IDictionary<SymbolGroupType, short> toNumberCode = fromNumberCode.ToLookup(pair => pair.Value, pair => pair.Key)
                .ToDictionary(group => group.Key, group => group.AsEnumerable().First());

        public static bool IsDeviceSymbol(this SymbolGroupType type)
        {
            return type == SymbolGroupType.Device;
        }

        public static bool IsPrimary(this SymbolGroupType type)
        {
            return type == SymbolGroupType.Primary;
        }

        /// <summary>
        /// An enum value missing from the table makes the indexer throw KeyNotFoundException.
        /// </summary>
        public static string ToSingleLetterCode(this SymbolGroupType type)
        {
            return toSingleLetterCode[type];
        }

        /// <summary>
        /// The default string comparer is case-sensitive, so "D" gives Device while "d" gives
        /// Normal.
        /// </summary>
        public static SymbolGroupType FromSingleLetterCode(string letter)
        {
            return letter == null || !fromSingleLetterCode.ContainsKey(letter) ? DefaultSymbolGroupType : fromSingleLetterCode[letter];
        }

        /// <summary>
        /// 数値に変換する
        /// </summary>
        public static short ToNumber(this SymbolGroupType type)
        {
            // Example: Group gives 2 and Device gives 3.
            return toNumberCode[type];
        }

        /// <summary>
        /// 数値から変換する
        /// </summary>
        public static SymbolGroupType FromNumber(short code)
        {
            // Example: FromNumber(1) gives Primary, while FromNumber(7) is unknown and gives
            // Normal.
            return !fromNumberCode.ContainsKey(code) ? DefaultSymbolGroupType : fromNumberCode[code];
        }
    }
}
