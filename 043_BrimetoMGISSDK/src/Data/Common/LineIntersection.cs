/*
 * Internal four-state classification of two lines; eNonIntersectingLines is zero, the default.
 */
namespace Brimeto.MGISSDK.Data.Common
{
    internal enum LineIntersection
    {
        eNonIntersectingLines = 0,
        eIntersectingLines = 1,
        eParallelLines = 2,
        eCoincidentLines = 3
    }
}
