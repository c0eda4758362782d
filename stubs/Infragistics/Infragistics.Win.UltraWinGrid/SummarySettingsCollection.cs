// Stand-in for Infragistics.Win.UltraWinGrid.SummarySettingsCollection of the Infragistics WinForms controls: the summaries of a band.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
    public class SummarySettingsCollection : List<SummarySettings>
    {
        public SummarySettings Add(SummaryType summaryType, UltraGridColumn sourceColumn)
        {
            var summary = new SummarySettings(summaryType, sourceColumn);
            Add(summary);
            return summary;
        }
    }
}
