using System;
using System.Windows.Forms;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.UI.BaseCommands;
using VCE = Brimeto.Vce;

namespace GARTEBEX.UI.Commands
{
    public partial class FinishedPavementReportCmdUI : HighlightingCommandUI
    {
        #region Events

        #region Restriction checkes

        private void CheckedChanged_StationRestriction(object sender, EventArgs e)
        {
            this.xa.Enabled = this.wn.Checked;
            this.wg.Enabled = this.wn.Checked;
            // Turning station restriction off clears the station error and checks wh. Checking wh
            // re-enables wk through CheckedChanged_EndingStationButton.
            if (!this.wn.Checked)
            {
                this.g.SetError(this.xa, string.Empty);
                this.wh.Checked = true;
            }
            this.HasInputErrors(false);
        }

        private void CheckedChanged_BeginningStationButton(object sender, EventArgs e)
        {
            this.wk.Enabled = (this.wg.Checked == false);
            this.wk.TabStop = (this.wg.Checked == false);

            if (this.wg.Checked == true)
            {
                this.wk.StatusMessage = string.Empty;
            }
            this.HasInputErrors(false);
        }

        private void CheckedChanged_EndingStationButton(object sender, EventArgs e)
        {
            this.wk.Enabled = this.wh.Checked;
            this.wk.TabStop = this.wh.Checked;
            if (this.wh.Checked == false)
            {
                this.wk.StatusMessage = string.Empty;
            }
            this.HasInputErrors(false);
        }

        private void CheckedChanged_TransverseGrid(object sender, EventArgs e)
        {
            this.CheckTransverseGridStatus();
        }

        void CheckTransverseGridStatus()
        {
            bool isChecked = this.wc.Checked;
            this.wl.Enabled = isChecked;
            this.wl.TabStop = isChecked;
            if (!isChecked)
            {
                this.wl.StatusMessage = string.Empty;
            }
        }

        private void CheckedChanged_OffsetRestriction(object sender, EventArgs e)
        {
            this.CheckOffsetRestrictionStatus();
        }

        void CheckOffsetRestrictionStatus()
        {
            bool isChecked = this.wv.Checked;
            this.wq.Enabled = isChecked;
            this.wx.Enabled = isChecked;
            this.wz.Enabled = isChecked;
            this.wi.Enabled = isChecked;
            // Offset restriction and tolerance settings exclude each other. Checking one clears
            // the other, and UpdateToleranceSettingsStatus does the same in reverse.
            if (isChecked == true)
            {
                this.wq.Focus();
                wr.Checked = false;
            }
            else
            {

                this.g.SetError(wq, string.Empty);
                this.g.SetError(wx, string.Empty);
                this.g.SetError(wz, string.Empty);
            }
        }

        private void CheckedChanged_ToleranceSettingsCheckbox(object sender, EventArgs e)
        {
            this.UpdateToleranceSettingsStatus();
        }

        private void UpdateToleranceSettingsStatus()
        {
            this.wb.Enabled = this.wr.Checked;
            // Unchecking wv here runs CheckOffsetRestrictionStatus, which disables the offset
            // controls and clears their errors.
            if (this.wr.Checked)
            {
                this.wv.Checked = false;
                return;
            }

            this.wb.StatusMessage = string.Empty;
            this.wb.ResetSelection();
        }

        private void CheckedChanged_LimitRestriction(object sender, EventArgs e)
        {
            this.UpdateLimitRestrictionStatus();
        }

        private void UpdateLimitRestrictionStatus()
        {
            this.xf.Enabled = this.xe.Checked;
            this.xf.StatusMessage = string.Empty;
            this.xf.ResetSelection();
        }

        #endregion

        void SelectedIndexChanged_COMBO_TOLERANCE_SETTING_NAME(Object sender, EventArgs e)
        {
            // vs keeps the text of the current choice, or null when nothing is selected.
            vs = wt.SelectedItem == null ? null : wt.SelectedItem.ToString();
        }

        void SelectedIndexChanged_TOLERANCE_SETTING_NAME(object sender, EventArgs e)
        {
            this.g.SetError(this.wt, "");

            if (this.wt.SelectedItem == null)
            {
                return;
            }

            // This entry is an action, not a real standard. Choosing it opens the management
            // dialog, which is seeded with the last chosen name kept in vs.
            if (wt.SelectedItem.ToString() == StrongTypedStringTable.FinishedPavementReportCmdUI_EditStandardName)
            {

                using (SubDialogs.ManageFinishedPavementStandardSettings m_Dialog = new SubDialogs.ManageFinishedPavementStandardSettings(this.vp))
                {
                    if (!string.IsNullOrEmpty(vs))
                    {
                        m_Dialog.SelectedName = vs;
                    }

                    if (m_Dialog.ShowDialog() == DialogResult.OK)
                    {
                        vs = m_Dialog.SelectedName;
                        if (m_Dialog.Modified)
                        {
                            // The command mark wraps the group mark, and they are closed in
                            // reverse order. The settings reload is committed inside them so it
                            // forms one undoable step.
                            Brimeto.Vce.Core.ITransactionControl obj = this.an.TransactionManager;
                            obj.AddBeginMark(Brimeto.Vce.Core.CommandGranularity.CGCommand, base.Command.CleanCaption());
                            obj.AddBeginMark(global::Brimeto.Vce.Core.CommandGranularity.CGGroup, base.Command.CleanCaption());
                            using (Brimeto.Vce.Core.TransactMethodCall transactMethodCall = new Brimeto.Vce.Core.TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)obj))
                            {
                                this.PopulateDefaultSettingsFromCSV();

                                transactMethodCall.Commit();
                            }
                            obj.AddEndMark(global::Brimeto.Vce.Core.CommandGranularity.CGGroup);
                            obj.AddEndMark(global::Brimeto.Vce.Core.CommandGranularity.CGCommand);
                        }
                    }
                }
                // The combo box is rebuilt after the dialog closes, whether it was confirmed or
                // cancelled. This is because the edit entry itself is now the selected item and
                // must be replaced.
                this.PopulateTolerancesComboBox();
                this.RefreshToleranceSettings();
                // Index 0 is the fallback. It stays selected when no rebuilt item's text equals
                // vs, for example after the remembered standard was deleted in the dialog.
                this.SetToleranceSettingIndex(0);
                // The items are matched by their display text, not by reference, because the items
                // are new objects after the rebuild. If several items match, the last one wins.
                foreach (Object m_TolSettingObject in this.wt.Items)
                {
                    if (!string.Equals(m_TolSettingObject.ToString(), vs))
                    {
                        continue;
                    }
                    this.wt.SelectedItem = m_TolSettingObject;
                }
            }
        }

        void ValueChanged_SURFACE_ELEMENT(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            ProfileView profileView = null;
            this.g.SetError(this.wq, string.Empty);
            profileView = this.wq.Entity as ProfileView;
            this.wx.StationProvider = profileView;
            this.wz.StationProvider = profileView;
            if (profileView != null)
            {
                VCE.Geometry.PolySeg.PolySeg polySeg = profileView.ComputePolySeg();
                if (polySeg != null)
                {
                    // vr holds the stationing length of the chosen profile.
                    // ValueChanged_PLACEMENT_STATION uses it as the upper bound for station
                    // entries.
                    this.vr = polySeg.ComputeStationing();
                }
            }
            else
            {
                // With no profile view selected, vr is set to NaN so no upper bound applies.
                this.vr = double.NaN;
            }
        }

        private void ValueChanged_PLACEMENT_STATION(object sender, EventArgs e)
        {
            VCE.UI.Controls.StationEdit stationEdit = sender as VCE.UI.Controls.StationEdit;
            if (stationEdit == null)
            {
                return;
            }

            this.g.SetError(stationEdit, string.Empty);

            if (stationEdit.Enabled)
            {
                // A negative station is raised to 0. A station beyond vr is lowered to vr, but
                // only when vr is a number.
                if (stationEdit.Distance < 0.0)
                {
                    stationEdit.SetStation(0.0, an);
                }
                else if (!(double.IsNaN(vr)) && stationEdit.Distance > vr)
                {
                    stationEdit.SetStation(vr, an);
                }

                // Focus advances to the next control once the station has been accepted or
                // clamped.
                base.SelectNextControl(stationEdit, true, true, true, true);
            }
        }

        private void ValueChanged_PartitionSize(object sender, EventArgs e)
        {
            this.IsInvalidNumericValue(this.wm, false);
            // The maximum is applied before the minimum. Values of zero or below are not raised to
            // MinimumGridSize, so IsInvalidNumericValue can flag them instead.
            if (this.wm.Value > MaximumPartitionSize)
            {
                this.wm.Value = MaximumPartitionSize;
            }
            if (this.wm.Value > 0.0 && this.wm.Value < MinimumGridSize)
            {
                this.wm.Value = MinimumGridSize;
            }
            // The multiple check runs only when both values are numbers, because a NaN remainder
            // would always report the error.
            if (this.wl.Enabled && !double.IsNaN(this.wm.Value) && !double.IsNaN(this.wl.Value))
            {
                this.ValidateTransverseGridFollowsPartitionLength();
            }
        }

        private void ValueChanged_StationOffset(object sender, EventArgs e)
        {
            if (this.wk.Enabled)
            {
                // Offsets may be negative, so the positive-only rule is skipped. The value is then
                // clamped to the range MinimumOffset to MaximumOffset.
                this.IsInvalidNumericValue(this.wk, true);
                if (this.wk.Value > MaximumOffset)
                {
                    this.wk.Value = MaximumOffset;
                    return;
                }
                if (this.wk.Value < MinimumOffset)
                {
                    this.wk.Value = MinimumOffset;
                    return;
                }
                if (this.wl.Value < MinimumGridSize && this.wl.Value > 0.0)
                {
                    this.wk.Value = MinimumGridSize;
                    return;
                }
                if (this.wl.Value > NegativeMinimumGridSize && this.wl.Value < 0.0)
                {
                    this.wk.Value = NegativeMinimumGridSize;
                }
            }
        }

        private void ValueChanged_TransverseGridLength(object sender, EventArgs e)
        {
            // Clamping and the multiple check happen only for a positive number in wl and a
            // numeric partition size.
            if (this.wl.Enabled && !this.IsInvalidNumericValue(this.wl, false) && !double.IsNaN(this.wm.Value))
            {
                if (this.wl.Value < MinimumGridSize)
                {
                    this.wl.Value = MinimumGridSize;
                }
                this.ValidateTransverseGridFollowsPartitionLength();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns true when the value is invalid. NaN is always invalid, and with allowAnyValue
        /// false, zero and negatives are invalid too. The old message is cleared first, so a valid
        /// value leaves no message.
        /// </summary>
        private bool IsInvalidNumericValue(VCE.UI.Controls.NumericEdit m_NumericEdit, bool allowAnyValue)
        {
            m_NumericEdit.StatusMessage = "";
            if (double.IsNaN(m_NumericEdit.Value))
            {
                m_NumericEdit.StatusMessage = StrongTypedStringTable.FinishedPavementReport_InvalidValue;
                return true;
            }
            else
            {
                if (!allowAnyValue)
                {
                    if (m_NumericEdit.Value <= 0.0)
                    {
                        m_NumericEdit.StatusMessage = StrongTypedStringTable.FinishedPavementReport_EnterBiggerZero;
                        return true;
                    }
                    return false;
                }
                return false;
            }
            
        }

        private bool ValidateTransverseGridFollowsPartitionLength()
        {
            this.wl.StatusMessage = "";

            // Floating-point remainder: a transverse grid of 10 with a partition of 2.5 leaves 0
            // and passes, while 10 with a partition of 3 leaves 1 and sets the message. A NaN on
            // either side also fails the test.
            if (!(this.wl.Value % this.wm.Value == 0.0))
            {
                this.wl.StatusMessage = StrongTypedStringTable.FinishedPavementReport_PartitionSizeNotMultiple;
                return false;
            }

            return true;
        }

        void GroupCollapsing_ExplorerBar(object sender, Infragistics.Win.UltraWinExplorerBar.CancelableGroupEventArgs e)
        {
            // Only groups that show an expansion indicator may collapse; other groups stay open.
            if (e.Group.Settings.ShowExpansionIndicator != Infragistics.Win.DefaultableBoolean.True)
            {
                e.Cancel = true;
            }
        }



        #endregion Methods

        #region Event Handlers

        /// <summary>
        /// The checks run in order and stop at the first failure. Member and edge selections are
        /// checked only when their control is enabled and holds items.
        /// </summary>
        private void Click_OkButton(object sender, EventArgs e)
        {
            if (this.HasInputErrors(true))
            {
                return;
            }
            else if (this.HasCriteriaErrors())
            {
                return;
            }
            else if (wb.Enabled && wb.Count > 0 && this.HasMemberSelectionErrors())
            {
                return;
            }
            else if (xf.Enabled && xf.Count > 0 && this.HasEdgeSelectionErrors())
            {
                return;
            }
            else
            {
                // Both buttons are disabled so the report cannot be started twice or the dialog
                // cancelled while it runs. Every path below re-enables them.
                this.Ok.Enabled = false;
                this.Cancel.Enabled = false;

                // At least one of vy or vq must be set. Otherwise a message is shown and nothing
                // is built.
                if (vy.Checked == false && vq == false)
                {
                    this.ShowValidationMessage();
                    this.Ok.Enabled = true;
                    this.Cancel.Enabled = true;
                    return;
                }

                bool m_successed = false;
                try
                {
                    VCE.Core.ITransactionControl porjTran = this.an.TransactionManager;
                    porjTran.AddBeginMark(VCE.Core.CommandGranularity.CGCommand, this.Command.Caption);
                    VCE.Core.ITransactionControl obj = this.an.TransactionManager;
                    using (Brimeto.Vce.UI.Controls.PostWaitCursor postWaitCursor = new Brimeto.Vce.UI.Controls.PostWaitCursor())
                    {
                        using (VCE.Core.TransactMethodCall transactMethodCall = new VCE.Core.TransactMethodCall((VCE.Interfaces.Core.ITransactionCollector)obj))
                        {
                            // This view is only a drawing surface for the report. It is disposed
                            // in the finally block whatever the outcome.
                            System.Windows.Forms.Form m_GraphicsView = new Brimeto.Vce.UI.Hoops.Hoops2dView();
                            try
                            {
                                // The highlight is hidden while the report draws and is restored
                                // in the finally block, even if building the report throws.
                                HideHighlight();

                                GARTEBEX.UI.Reports.FinishedPavementReport m_Report = VCE.ReportEngine.ReportManager.CreateReport(typeof(GARTEBEX.UI.Reports.FinishedPavementReport).GUID, this.an) as GARTEBEX.UI.Reports.FinishedPavementReport;
                                if (m_Report != null)
                                {
                                    SetReportSettings(m_Report);

                                    m_Report.DrawForm = m_GraphicsView;
                                    // The report is built through the progress bar, and its result
                                    // is read back from Successed afterwards.
                                    Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.MainWindow.IProgressBar.RunWithProgressBar(new VCE.Interfaces.ProgressBar.ProgressBarProcessFunction(m_Report.CreateReport), true);
                                    m_successed = m_Report.Successed;

                                    if (m_successed)
                                    {
                                        DisplayReportPage();
                                    }
                                    else if (!string.IsNullOrEmpty(m_Report.ErrorMEssage))
                                    {
                                        Brimeto.Vce.UI.Controls.VceMessageBox.ShowWarning(m_Report.ErrorMEssage);
                                    }

                                    if (m_successed == true)
                                    {
                                        if (!string.IsNullOrEmpty(m_Report.OutputStatusMessage))
                                        {
                                            Brimeto.Vce.UI.Controls.VceMessageBox.ShowWarning(m_Report.OutputStatusMessage);
                                        }
                                    }
                                }
                                // The transaction is committed only when the report succeeded. A
                                // failed or missing report leaves transactMethodCall disposed
                                // without Commit.
                                if (m_successed == true)
                                {

                                    transactMethodCall.Commit();
                                }
                            }
                            finally
                            {
                                m_GraphicsView.Dispose();
                                ShowHighlight();
                            }
                        }
                    }

                    porjTran.AddEndMark(VCE.Core.CommandGranularity.CGCommand);
                }
                finally
                {
                    this.Ok.Enabled = true;
                    this.Cancel.Enabled = true;
                    // Only a successful run clears the global selection and closes the command.
                    // After a failure the dialog stays open with its inputs for another try.
                    if (m_successed == true)
                    {
                        Brimeto.Vce.Core.GlobalSelection.Items(this.an).Clear();
                        this.CloseCommand();
                    }
                }
            }
        }

        #endregion Event Handlers
    }
}
