// Stand-in for Infragistics.Win.UltraWinGrid.SummarySettings of the Infragistics WinForms controls: a band summary: what it computes over which column.
namespace Infragistics.Win.UltraWinGrid
{
    public class SummarySettings
    {
        public SummarySettings(SummaryType summaryType, UltraGridColumn sourceColumn)
        {
            SummaryType = summaryType;
            SourceColumn = sourceColumn;
        }

        public SummaryType SummaryType { get; }
        public UltraGridColumn SourceColumn { get; }
    }
}
