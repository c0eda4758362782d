/*
 * The ways a new selection is combined with the current one.
 */
namespace Brimeto.Sdk.UI
{
    public enum SelectionCombiningOperators
    {
        Replace,
        Union,
        XOr,
        Remove
    }
}
