using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.MobileMapping.Exporters.Mxdb.DataCollectors;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using static Brimeto.Vce.UI.UIManager.BrimetoOffice;

namespace Brimeto.Vce.UI.MobileMappingCommands.Mx7Commands
{
    /// <summary>
    /// Command ran before exporting TMX file.
    /// </summary>
    [Command]
    [System.Runtime.InteropServices.Guid("43F44933-3A63-44C7-804B-1BC3BA045E23")]
    public class BeforeExportTMXCmd : CommandBase
    {
        private IMxdbExportDataCollector mDataCollector;

        /// <summary>
        /// The command key.
        /// </summary>
        public override string Key => "BeforeExportTMX";

        /// <summary>
        /// The command caption.
        /// </summary>
        public override string Caption => "Before Export TMX";

        /// <summary>
        /// The command category.
        /// </summary>
        public override string Category => ToolCategoryStrings.Hidden;

        /// <summary>
        /// The command name.
        /// </summary>
        public override string CommandName => "EvBeforeTMXExport";

        /// <summary>
        /// The small image.
        /// </summary>
        public override IRasterBitmap ImageSmall => null;

        /// <summary>
        /// Obtains if the command is hidden in the interface.
        /// </summary>
        public override bool Hidden => true;

        /// <summary>
        /// Execute the command.
        /// </summary>
        /// <param name="Parameters">IMxdbExportDataCollector.</param>
        public override void Execute(params object[] Parameters)
        {
            if (Parameters == null || Parameters.Length < 2)
            {
                return;
            }

            mDataCollector = Parameters[1] as IMxdbExportDataCollector;
            if (mDataCollector == null)
            {
                return;
            }

            var command = TheOffice.CommandProcessor.CreateCommand("RunPanoramicViewCommand");
            command.Execute(true);

            var runViewsList = RunPanoramicViewCmd.GetOpenHoopsRunViewsList();
            var openRunViews = runViewsList is IHoopsThreeDView[]
                ? (IHoopsThreeDView[])runViewsList
                : runViewsList.ToArray();

            // make sure there are no runview windows currently opened, as results may not be accurate
            if (openRunViews.Any())
            {
                if (VceMessageBox.ShowQuestionOKCancel(
                        TheOffice.MainWindow.Form,
                        StrongTable.MobileMappingBeforeTMXExportChecks_OpenedView,
                        StrongTable.MessageBoxTitleWarning) ==
                    DialogResult.Cancel)
                {
                    SetExportOption(false);
                    return;
                }

                foreach (var openRunView in openRunViews)
                {
                    openRunView.Close();
                }
            }

            SetExportOption(true);
        }

        /// <summary>
        /// Update the command tool.
        /// </summary>
        /// <param name="Tool">Tool to update.</param>
        /// <param name="CurrentProject">Project to base update on.</param>
        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            Tool.SharedProps.Visible = true;
            Tool.SharedProps.Enabled = CurrentProject != null;
        }


        private void SetExportOption(bool shouldExport)
        {
            if (mDataCollector != null)
            {
                mDataCollector.CanExport = shouldExport;
            }
        }
    }
}
