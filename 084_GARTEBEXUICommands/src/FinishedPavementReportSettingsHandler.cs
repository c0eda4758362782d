/*
 * Registers a user settings handler for the finished pavement report. Its only override,
 * GetPreviousVersionFiles, asks the base class for the settings files under the relative path it
 * names, labelled with the report's localized description, and returns that array unchanged.
 */
using Infragistics.Win.UltraWinToolbars;
using GARTEBEX.UI.Reports;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace GARTEBEX.UI.Commands
{
    [UserSettingsHandler]
    [Guid("88B4338A-D426-416E-9150-D3D66B72C53B")]
    internal class FinishedPavementReportSettingsHandler : UserSettingsHandlerBase
    {
        public FinishedPavementReportSettingsHandler(IUserSettingsManager settingsManager) : base(settingsManager)
        {
        }

        public override ISettingsFileInfo[] GetPreviousVersionFiles()
        {
            ISettingsFileInfo[] array = base.GetFiles("Alignment\\GradingResultsSituationReport", StrongTypedStringTable.FinishedPavementReport_SettingsHandlerDescription);
            return array;
        }
    }
}
