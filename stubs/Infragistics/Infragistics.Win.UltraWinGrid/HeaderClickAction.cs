// Stand-in for Infragistics.Win.UltraWinGrid.HeaderClickAction of the Infragistics WinForms controls: the values the parts name.

namespace Infragistics.Win.UltraWinGrid
{
    public enum HeaderClickAction
    {
        Default,
        Select,
        SortSingle,
        SortMulti,
        ExternalSortSingle,
        ExternalSortMulti,
    }
}
