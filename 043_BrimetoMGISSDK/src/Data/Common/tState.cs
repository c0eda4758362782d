/*
 * Internal three-value state marker; eAddingPositions is zero, the default.
 */
namespace Brimeto.MGISSDK.Data.Common
{
    internal enum tState
    {
        eAddingPositions = 0,

        eReturningResults = 1,

        eErrorOccurred = 2
    }
}
