// Stand-in for Infragistics.Win.UltraWinGrid.SortIndicator of the Infragistics WinForms controls: how a column is sorted.
namespace Infragistics.Win.UltraWinGrid
{
    public enum SortIndicator
    {
        Default,
        None,
        Ascending,
        Descending,
        Disabled,
    }
}
