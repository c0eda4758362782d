using System.Collections.Generic;
using System.Linq;

namespace EVNETO.PageObject
{
    /// <summary>
    /// Letter codes of a connection point's direction, the last letter of a "POINTnnD" attribute tag.
    /// </summary>
    public static class DirectionExt
    {
        private static readonly IDictionary<string, Direction> fromSingleLetterCode = new Dictionary<string, Direction>
        {
            { "T", Direction.Top }, { "B", Direction.Bottom }, { "L", Direction.Left }, { "R", Direction.Right }
        };

        public static Direction? FromSingleLetterCode(string letter)
        {
            Direction dir;
            return letter != null && fromSingleLetterCode.TryGetValue(letter.ToUpper(), out dir) ? dir : (Direction?)null;
        }

        public static string ToSingleLetterCode(Direction dir)
        {
            return fromSingleLetterCode.First(pair => pair.Value == dir).Key;
        }

        /// <summary>
        /// A point facing left or right takes a horizontal wire.
        /// </summary>
        public static bool IsHorizontal(Direction dir)
        {
            return dir == Direction.Left || dir == Direction.Right;
        }
    }
}
