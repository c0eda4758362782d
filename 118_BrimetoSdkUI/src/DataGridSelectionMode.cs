/*
 * Chooses whether a data grid selects a single item or an extended set.
 */
namespace Brimeto.Sdk.UI
{
    public enum DataGridSelectionMode
    {
        Single,
        Extended
    }
}
