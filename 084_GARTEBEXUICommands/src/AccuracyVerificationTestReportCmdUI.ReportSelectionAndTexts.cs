using System;
using Brimeto.Vce.ReportEngine;

namespace GARTEBEX.UI.Commands
{
    // Two texts of the part's string table, read as its other texts.
    public partial class StrongTypedStringTable
    {
        public static string AccuracyVerificationTestReportCmdUI_InvalidArgument => ResourceManager.GetString("AccuracyVerificationTestReportCmdUI_InvalidArgument", resourceCulture);

        public static string AccuracyVerificationTestReport_NotInitializeError => ResourceManager.GetString("AccuracyVerificationTestReport_NotInitializeError", resourceCulture);
    }

    // The panel's choice of report definition.
    public partial class AccuracyVerificationTestReportCmdUI
    {
        /// <summary>Selects in the report list the definition with that key; false where there is no key or no such definition.</summary>
        private bool SelectCondition(Guid? reportDefinitionGuid)
        {
            if (reportDefinitionGuid == null)
                return false;
            for (int i = 0; i < _reportComboBox.Items.Count; i++)
            {
                if ((_reportComboBox.Items[i] as ReportDefinition)?.ReportDefinitionGuid == reportDefinitionGuid.Value)
                {
                    _reportComboBox.SelectedIndex = i;
                    return true;
                }
            }
            return false;
        }
    }
}

namespace GARTEBEX.UI.Commands.AccuracyVerificationTestReportControl
{
    // The panels keep their settings in the command's settings under keys that begin so.
    internal static class CommandSettingsPersist
    {
        public const string KeyPrefix = "AccuracyVerificationTest_";
    }
}
