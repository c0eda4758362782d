/*
 * Event handlers for a finished pavement report command. The OK path opens a command transaction,
 * creates the report, builds its preview under a progress bar and shows it in a preview dialog.
 * Only an OK from that dialog leads on to the regular OK-button handler. Other handlers clear the
 * global selection and close the command, run the report caption command from a toolbar button,
 * and switch which of two surface combos is selecting. Highlights are shown or hidden only while
 * this command is the host's top command.
 */
using System;
using System.Windows.Forms;
using GARTEBEX.UI.Reports;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Message;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.Wizards;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.SnapIn;
using Infragistics.Win.UltraWinToolbars;


namespace GARTEBEX.UI.Commands
{
    public partial class FinishedPavementReportCmdUI : HighlightingCommandUI
    {
        void OkHandler()
        {
            ITransactionControl tctl = project.TransactionManager;
            DialogResult result = DialogResult.None;
            // The begin mark is paired with the end mark written after the using block. So
            // everything done inside, including report creation and the preview dialog, falls
            // under one command-level transaction.
            tctl.AddBeginMark(CommandGranularity.Command, this.Command.Caption);
            using (TransactMethodCall t = new TransactMethodCall(tctl))
            {

                FinishedPavementReport report = ReportManager.CreateReport(typeof(FinishedPavementReport).GUID, project) as FinishedPavementReport;
                if (null != report)
                {
                    ApplySettingsToReport(report);
                    // CreatePreview runs through the progress bar, and CreatedPreviewData is read
                    // afterwards. A null result is handled in the else branch below.
                    BrimetoOffice.TheOffice.MainWindow.IProgressBar.RunWithProgressBar(new ProgressBarProcessFunction(report.CreatePreview), true);
                    FinishedPavementReport.PreviewData previewData = null;
                    using (new PostWaitCursor())
                        previewData = report.CreatedPreviewData;
                    if (null != previewData)
                    {
                        GARTEBEX.UI.Commands.SubDialogs.FinishedPavementReportPreview previewDialog = new GARTEBEX.UI.Commands.SubDialogs.FinishedPavementReportPreview(previewData);
                        result = previewDialog.ShowDialog(this);
                    }
                    else
                    {
                        // With no preview data and an empty message, nothing is shown. In that
                        // case result stays None.
                        if (!string.IsNullOrEmpty(report.ErrorMEssage))
                            VceMessageBox.ShowInformation(report.ErrorMEssage);
                    }
                }
            }
            tctl.AddEndMark(CommandGranularity.Command);

            // Any result other than OK stops here. That includes None when no report was created
            // or no preview was produced.
            if (result != DialogResult.OK)
                return;

            // _previewOk is true only for the duration of the Click_OkButton call and is reset
            // right after it.
            _previewOk = true;
            Click_OkButton(Ok, EventArgs.Empty);
            _previewOk = false;
        }

        void CancelHandler(object sender, EventArgs e)
        {
            // The global selection is cleared before the command closes.
            ISelectionOfEntities gs = GlobalSelection.Items(project);
            (gs as ISelectionOfEntities).Clear();
            CloseCommand();
        }

        internal void ToolClick(ToolClickEventArgs e)
        {
            if (e.Tool.Key == buttonTool.Key)
            {
                BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(Message.Command_ReportCaption,
                    false, typeof(FinishedPavementReport).GUID
                    );
            }
        }

        void OffsetChangedHandler(object sender, EventArgs e)
        {
            // A change to the offset makes the under-initial-surface combo the selecting one.
            // StationChanged does the reverse.
            comboUnderInitialSurface.Selecting = true;
            comboInitialSurface.Selecting = false;
        }

        void StationChanged(object sender, EventArgs e)
        {
            comboInitialSurface.Selecting = true;
            comboUnderInitialSurface.Selecting = false;
        }

        void EditColorCatClickHandler(object sender, EventArgs e)
        {
            using (GARTEBEX.UI.Commands.SubDialogs.EditFinishedReportColors dlg = new GARTEBEX.UI.Commands.SubDialogs.EditFinishedReportColors())
                dlg.ShowDialog();
        }

        private void MouseEnterHandler() { this.ShowHighlight(); }
        private void MouseLeaveHandler() { this.HideHighlight(); }

        protected void ShowHighlight()
        {
            // When this command is not the top command, nothing is highlighted.
            if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(this.Command))
                this.ShowHighlights();
        }

        protected void HideHighlight()
        {
            if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(this.Command))
                this.HideHighlights();
        }
    }
}
