// Stand-in for Infragistics.Win.UltraWinGrid.SummaryType of the Infragistics WinForms controls: what a band summary computes over a column.
namespace Infragistics.Win.UltraWinGrid
{
    public enum SummaryType
    {
        Average,
        Count,
        Maximum,
        Minimum,
        Sum,
        Custom,
    }
}
