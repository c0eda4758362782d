// Stand-in for Brimeto.Vce.Core.Query.DistanceTypeDescriptor of the host application's SDK: the query field kind of a
// distance; the parts take its relational operators.
namespace Brimeto.Vce.Core.Query
{
    public static class DistanceTypeDescriptor
    {
        /// <summary>How a distance is compared with a value (GreatorEqual is the name another version gives GreaterEqual).</summary>
        public enum RelationalOperators
        {
            None,
            Equal,
            Less,
            LessEqual,
            Greater,
            GreaterEqual,
            GreatorEqual = GreaterEqual
        }
    }
}
