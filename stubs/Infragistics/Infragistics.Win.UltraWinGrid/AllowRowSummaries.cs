// Stand-in for Infragistics.Win.UltraWinGrid.AllowRowSummaries of the Infragistics WinForms controls: the values the parts name.

namespace Infragistics.Win.UltraWinGrid
{
    public enum AllowRowSummaries
    {
        Default,
        False,
        True,
        SingleSummary,
        BasedOnDataType,
        SingleSummaryBasedOnDataType,
    }
}
