/*
 * Internal two-value offset direction; eOffsetBackwards is zero, the default.
 */
namespace Brimeto.MGISSDK.Data.Common
{
    internal enum tDirection
    {
        eOffsetBackwards = 0,

        eOffsetForwards = 1
    }
}
