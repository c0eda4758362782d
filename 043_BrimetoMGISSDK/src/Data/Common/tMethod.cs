/*
 * Internal weighting choice; eNoMethod uses -1, below the zero-based pair.
 */
namespace Brimeto.MGISSDK.Data.Common
{
    internal enum tMethod
    {
        eNoMethod = -1,

        eNonWeighted = 0,

        eWeighted = 1
    }
}
