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

        /// <summary>The vector of the given length pointing the way the direction faces.</summary>
        public static Itjp.Ijcad.Geometry.Vector3d GetVector(this Direction dir, double length)
        {
            switch (dir)
            {
                case Direction.Top: return new Itjp.Ijcad.Geometry.Vector3d(0, length, 0);
                case Direction.Bottom: return new Itjp.Ijcad.Geometry.Vector3d(0, -length, 0);
                case Direction.Left: return new Itjp.Ijcad.Geometry.Vector3d(-length, 0, 0);
                default: return new Itjp.Ijcad.Geometry.Vector3d(length, 0, 0);
            }
        }

        /// <summary>
        /// A point facing left or right takes a horizontal wire.
        /// </summary>
        public static bool IsHorizontal(this Direction dir)
        {
            return dir == Direction.Left || dir == Direction.Right;
        }
    }
}
