using System;
using Brimeto.Vce.ReportEngine;

namespace GARTEBEX.UI.Commands
{
    // Picks a report definition in the panel's list.
    public partial class JapaneseEarthworkReportCmdUI
    {
        /// <summary>Selects the listed report definition of that id; false where none is given or listed.</summary>
        private bool SetSelectedIndexCbReportDefinition(Guid? reportDefinitionGuid)
        {
            if (reportDefinitionGuid == null)
            {
                return false;
            }
            for (int i = 0; i < cbReportDefinition.Items.Count; i++)
            {
                if ((cbReportDefinition.Items[i] as ReportDefinition)?.ReportDefinitionGuid == reportDefinitionGuid)
                {
                    cbReportDefinition.SelectedIndex = i;
                    return true;
                }
            }
            return false;
        }
    }
}
