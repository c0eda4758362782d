using System.Collections;
using Infragistics.Win.UltraWinGrid;

namespace Brimeto.Vce.UI.MonitoringCommands.Views
{
    internal class SeverityComparer : IComparer
    {
        /// <summary>
        /// Since the this is only used for sorting warnings and alarms, the only the order of 
        /// alarms and warnings matter, so alarm ranks above warning
        /// </summary>
        public int Compare(object a, object b) => SeverityVal((b as UltraGridCell).Text) - SeverityVal((a as UltraGridCell).Text);

        /// <summary>
        /// Since the Comparer is only used for alarms and warnings, only the
        /// Warning messages are needed.
        /// </summary>
        private int SeverityVal(string severity)
        {
            // Matching is by exact display text, so it depends on the grid cells showing these
            // same localized strings.
            if (severity == StringTable.MonitoringPointsSpreadsheetCmdUI_Grid_Severity_OK)
                return 1;
            if (severity == StringTable.MonitoringPointsSpreadsheetCmdUI_Grid_Severity_Warning)
                return 2;
            if (severity == StringTable.MonitoringPointsSpreadsheetCmdUI_Grid_Severity_Alarm)
                return 3;
            return 0;
        }
    }
}
