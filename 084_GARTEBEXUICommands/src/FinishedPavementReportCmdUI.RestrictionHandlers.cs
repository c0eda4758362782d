/*
 * Wires this report dialog's controls to their rules: check boxes and radio buttons enable or
 * disable dependent inputs and clear their errors, value handlers clamp numeric and station
 * entries into ranges, and the OK button validates everything before building a finished-pavement
 * report inside a transaction. Two fields carry state between handlers: profileStationingLength is
 * set when a surface element is chosen and read when a station is entered, and
 * lastToleranceSettingName is kept by one combo handler and used by the other. Checking
 * checkBoxUseCenterAlignment sets checkBoxUseBoundary to unchecked, and checking
 * checkBoxUseBoundary sets checkBoxUseCenterAlignment to unchecked. Click_OkButton runs its checks
 * in a fixed order and stops at the first one that fails.
 */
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

        /// <summary>
        /// The inspection surface combo and optionsRadioButton2 are enabled or disabled together,
        /// following checkBoxUseUnderInspectionData, and the input error state is recomputed
        /// afterwards with HasInputErrors(false).
        /// </summary>
        private void CheckedChanged_StationRestriction(object sender, EventArgs e)
        {
            this.comboBoxUnderInspectionSurface.Enabled = this.checkBoxUseUnderInspectionData.Checked;
            this.optionsRadioButton2.Enabled = this.checkBoxUseUnderInspectionData.Checked;
            // Turning station restriction off clears the station error and checks optionsRadioButton1. Checking optionsRadioButton1
            // re-enables numericEditOffsetHeight through CheckedChanged_EndingStationButton.
            if (!this.checkBoxUseUnderInspectionData.Checked)
            {
                this.statusProvider.SetError(this.comboBoxUnderInspectionSurface, string.Empty);
                this.optionsRadioButton1.Checked = true;
            }
            this.HasInputErrors(false);
        }

        /// <summary>
        /// numericEditOffsetHeight is enabled and reachable by Tab only while optionsRadioButton2
        /// is not checked. When it becomes checked, the offset's status message is cleared so a
        /// disabled field does not keep an old error.
        /// </summary>
        private void CheckedChanged_BeginningStationButton(object sender, EventArgs e)
        {
            this.numericEditOffsetHeight.Enabled = (this.optionsRadioButton2.Checked == false);
            this.numericEditOffsetHeight.TabStop = (this.optionsRadioButton2.Checked == false);

            if (this.optionsRadioButton2.Checked == true)
            {
                this.numericEditOffsetHeight.StatusMessage = string.Empty;
            }
            this.HasInputErrors(false);
        }

        /// <summary>
        /// Mirrors CheckedChanged_BeginningStationButton, but is keyed on optionsRadioButton1 being
        /// checked rather than on optionsRadioButton2 being unchecked.
        /// </summary>
        private void CheckedChanged_EndingStationButton(object sender, EventArgs e)
        {
            this.numericEditOffsetHeight.Enabled = this.optionsRadioButton1.Checked;
            this.numericEditOffsetHeight.TabStop = this.optionsRadioButton1.Checked;
            if (this.optionsRadioButton1.Checked == false)
            {
                this.numericEditOffsetHeight.StatusMessage = string.Empty;
            }
            this.HasInputErrors(false);
        }

        private void CheckedChanged_TransverseGrid(object sender, EventArgs e)
        {
            this.CheckTransverseGridStatus();
        }

        /// <summary>
        /// numericEditPartitionSize follows checkBoxTransverseGrid. Unchecking clears its message
        /// but keeps its value. Unlike the station handlers, this does not call HasInputErrors.
        /// </summary>
        void CheckTransverseGridStatus()
        {
            bool isChecked = this.checkBoxTransverseGrid.Checked;
            this.numericEditPartitionSize.Enabled = isChecked;
            this.numericEditPartitionSize.TabStop = isChecked;
            if (!isChecked)
            {
                this.numericEditPartitionSize.StatusMessage = string.Empty;
            }
        }

        private void CheckedChanged_OffsetRestriction(object sender, EventArgs e)
        {
            this.CheckOffsetRestrictionStatus();
        }

        /// <summary>
        /// The station entity, start and end station and route name controls all follow
        /// checkBoxUseCenterAlignment. Unchecking clears the errors of the three station controls
        /// only; textBoxRouteName keeps whatever it had.
        /// </summary>
        void CheckOffsetRestrictionStatus()
        {
            bool isChecked = this.checkBoxUseCenterAlignment.Checked;
            this.stationSelectEntity.Enabled = isChecked;
            this.stationEditStartStation.Enabled = isChecked;
            this.stationEditEndStation.Enabled = isChecked;
            this.textBoxRouteName.Enabled = isChecked;
            if (isChecked == true)
            {
                // Focus moves to the entity picker so the user can pick the alignment next, and
                // the boundary option is turned off.
                this.stationSelectEntity.Focus();
                checkBoxUseBoundary.Checked = false;
            }
            else
            {

                this.statusProvider.SetError(stationSelectEntity, string.Empty);
                this.statusProvider.SetError(stationEditStartStation, string.Empty);
                this.statusProvider.SetError(stationEditEndStation, string.Empty);
            }
        }

        private void CheckedChanged_ToleranceSettingsCheckbox(object sender, EventArgs e)
        {
            this.UpdateToleranceSettingsStatus();
        }

        /// <summary>
        /// memberSelectionRange follows checkBoxUseBoundary.
        /// </summary>
        private void UpdateToleranceSettingsStatus()
        {
            this.memberSelectionRange.Enabled = this.checkBoxUseBoundary.Checked;
            // Unchecking checkBoxUseCenterAlignment here runs CheckOffsetRestrictionStatus, which disables the offset
            // controls and clears their errors.
            if (this.checkBoxUseBoundary.Checked)
            {
                this.checkBoxUseCenterAlignment.Checked = false;
                // The early return keeps the existing selection when the boundary is turned on.
                // Only turning it off clears the message and the selection.
                return;
            }

            this.memberSelectionRange.StatusMessage = string.Empty;
            this.memberSelectionRange.ResetSelection();
        }

        private void CheckedChanged_LimitRestriction(object sender, EventArgs e)
        {
            this.UpdateLimitRestrictionStatus();
        }

        /// <summary>
        /// Unlike UpdateToleranceSettingsStatus, this clears the message and the selection on both
        /// check and uncheck, so the remove-area picker always starts empty.
        /// </summary>
        private void UpdateLimitRestrictionStatus()
        {
            this.memberSelectionRemoveArea.Enabled = this.checkBoxSpecifyRemoveArea.Checked;
            this.memberSelectionRemoveArea.StatusMessage = string.Empty;
            this.memberSelectionRemoveArea.ResetSelection();
        }

        #endregion

        void SelectedIndexChanged_COMBO_TOLERANCE_SETTING_NAME(Object sender, EventArgs e)
        {
            // lastToleranceSettingName keeps the text of the current choice, or null when nothing is selected.
            lastToleranceSettingName = comboBoxToleranceSetting.SelectedItem == null ? null : comboBoxToleranceSetting.SelectedItem.ToString();
        }

        /// <summary>
        /// The error is cleared first, so even a null selection leaves the combo without an error.
        /// </summary>
        void SelectedIndexChanged_TOLERANCE_SETTING_NAME(object sender, EventArgs e)
        {
            this.statusProvider.SetError(this.comboBoxToleranceSetting, "");

            if (this.comboBoxToleranceSetting.SelectedItem == null)
            {
                return;
            }

            // This entry is an action, not a real standard. Choosing it opens the management
            // dialog, which is seeded with the last chosen name kept in lastToleranceSettingName.
            if (comboBoxToleranceSetting.SelectedItem.ToString() == StrongTypedStringTable.FinishedPavementReportCmdUI_EditStandardName)
            {

                // The dialog works on this.toleranceSettings and is disposed when the using block
                // ends, whatever the result.
                using (SubDialogs.ManageFinishedPavementStandardSettings m_Dialog = new SubDialogs.ManageFinishedPavementStandardSettings(this.toleranceSettings))
                {
                    if (!string.IsNullOrEmpty(lastToleranceSettingName))
                    {
                        m_Dialog.SelectedName = lastToleranceSettingName;
                    }

                    // Only OK updates lastToleranceSettingName. After Cancel the name chosen
                    // before opening the dialog is still used when reselecting below.
                    if (m_Dialog.ShowDialog() == DialogResult.OK)
                    {
                        lastToleranceSettingName = m_Dialog.SelectedName;
                        // Settings are saved only when the dialog reports a change. The save runs
                        // between a command begin mark and a group begin mark, which are closed in
                        // the reverse order, group then command, so the marks nest.
                        if (m_Dialog.Modified)
                        {
                            Brimeto.Vce.Core.ITransactionControl obj = this.project.TransactionManager;
                            obj.AddBeginMark(Brimeto.Vce.Core.CommandGranularity.CGCommand, base.Command.CleanCaption());
                            obj.AddBeginMark(global::Brimeto.Vce.Core.CommandGranularity.CGGroup, base.Command.CleanCaption());
                            using (Brimeto.Vce.Core.TransactMethodCall transactMethodCall = new Brimeto.Vce.Core.TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)obj))
                            {
                                this.SaveToleranceSettings();

                                transactMethodCall.Commit();
                            }
                            obj.AddEndMark(global::Brimeto.Vce.Core.CommandGranularity.CGGroup);
                            obj.AddEndMark(global::Brimeto.Vce.Core.CommandGranularity.CGCommand);
                        }
                    }
                }
                // Refilling and reselecting run after both OK and Cancel, so the edit action entry
                // never stays the selected item.
                this.FillToleranceSettings();
                this.RefreshToleranceSettings();
                // Index 0 is the fallback. It stays selected when no rebuilt item's text equals
                // lastToleranceSettingName, for example after the remembered standard was deleted in the dialog.
                this.SelectToleranceSetting(0);
                // The loop has no break, so when several items share the remembered text, the last
                // match becomes the selection.
                foreach (Object m_TolSettingObject in this.comboBoxToleranceSetting.Items)
                {
                    if (!string.Equals(m_TolSettingObject.ToString(), lastToleranceSettingName))
                    {
                        continue;
                    }
                    this.comboBoxToleranceSetting.SelectedItem = m_TolSettingObject;
                }
            }
        }

        /// <summary>
        /// The picked entity is handed to both station edits as their StationProvider. It is null
        /// when the entity is not a ProfileView.
        /// </summary>
        void ValueChanged_SURFACE_ELEMENT(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            ProfileView profileView = null;
            this.statusProvider.SetError(this.stationSelectEntity, string.Empty);
            profileView = this.stationSelectEntity.Entity as ProfileView;
            this.stationEditStartStation.StationProvider = profileView;
            this.stationEditEndStation.StationProvider = profileView;
            if (profileView != null)
            {
                // When ComputePolySeg returns null, profileStationingLength is left unchanged and
                // keeps the bound of an earlier profile.
                VCE.Geometry.PolySeg.PolySeg polySeg = profileView.ComputePolySeg();
                if (polySeg != null)
                {
                    // profileStationingLength holds the stationing length of the chosen profile.
                    // ValueChanged_PLACEMENT_STATION uses it as the upper bound for station
                    // entries.
                    this.profileStationingLength = polySeg.ComputeStationing();
                }
            }
            else
            {
                // With no profile view selected, profileStationingLength is set to NaN so no upper bound applies.
                this.profileStationingLength = double.NaN;
            }
        }

        /// <summary>
        /// Only StationEdit senders are handled. Any other sender returns without effect.
        /// </summary>
        private void ValueChanged_PLACEMENT_STATION(object sender, EventArgs e)
        {
            VCE.UI.Controls.StationEdit stationEdit = sender as VCE.UI.Controls.StationEdit;
            if (stationEdit == null)
            {
                return;
            }

            // The stale error is cleared before clamping, even when the edit is disabled.
            this.statusProvider.SetError(stationEdit, string.Empty);

            // Example: with profileStationingLength 120.0, an entry of 150.0 becomes 120.0 and
            // -5.0 becomes 0.0. With NaN, 150.0 stays 150.0.
            if (stationEdit.Enabled)
            {
                // A negative station is raised to 0. A station beyond profileStationingLength is lowered to profileStationingLength, but
                // only when profileStationingLength is a number.
                if (stationEdit.Distance < 0.0)
                {
                    stationEdit.SetStation(0.0, project);
                }
                else if (!(double.IsNaN(profileStationingLength)) && stationEdit.Distance > profileStationingLength)
                {
                    stationEdit.SetStation(profileStationingLength, project);
                }

                // Focus moves forward to the next tab-stop control, searching nested controls and
                // wrapping around at the end.
                base.SelectNextControl(stationEdit, true, true, true, true);
            }
        }

        /// <summary>
        /// This works on numericEditGridSize. IsInvalidNumericValue runs only for its side effect:
        /// it sets an error message for NaN or for values not above zero, and its result is
        /// ignored.
        /// </summary>
        private void ValueChanged_PartitionSize(object sender, EventArgs e)
        {
            this.IsInvalidNumericValue(this.numericEditGridSize, false);
            if (this.numericEditGridSize.Value > MaximumPartitionSize)
            {
                this.numericEditGridSize.Value = MaximumPartitionSize;
            }
            // Only positive values below MinimumGridSize are raised. Zero and negative values are
            // left as entered, with the message set above.
            if (this.numericEditGridSize.Value > 0.0 && this.numericEditGridSize.Value < MinimumGridSize)
            {
                this.numericEditGridSize.Value = MinimumGridSize;
            }
            // The multiple check needs both sizes to be numbers and needs the partition field to
            // be enabled by the transverse grid option.
            if (this.numericEditPartitionSize.Enabled && !double.IsNaN(this.numericEditGridSize.Value) && !double.IsNaN(this.numericEditPartitionSize.Value))
            {
                this.ValidateTransverseGridFollowsPartitionLength();
            }
        }

        /// <summary>
        /// Nothing happens while the offset field is disabled. Passing true means only NaN is
        /// flagged; zero and negative offsets are allowed.
        /// </summary>
        private void ValueChanged_StationOffset(object sender, EventArgs e)
        {
            if (this.numericEditOffsetHeight.Enabled)
            {
                this.IsInvalidNumericValue(this.numericEditOffsetHeight, true);
                // The offset is clamped into the range from MinimumOffset to MaximumOffset. Each
                // clamp returns right after assigning the value.
                if (this.numericEditOffsetHeight.Value > MaximumOffset)
                {
                    this.numericEditOffsetHeight.Value = MaximumOffset;
                    return;
                }
                if (this.numericEditOffsetHeight.Value < MinimumOffset)
                {
                    this.numericEditOffsetHeight.Value = MinimumOffset;
                    return;
                }
                if (this.numericEditPartitionSize.Value < MinimumGridSize && this.numericEditPartitionSize.Value > 0.0)
                {
                    this.numericEditOffsetHeight.Value = MinimumGridSize;
                    return;
                }
                if (this.numericEditPartitionSize.Value > NegativeMinimumGridSize && this.numericEditPartitionSize.Value < 0.0)
                {
                    this.numericEditOffsetHeight.Value = NegativeMinimumGridSize;
                }
            }
        }

        private void ValueChanged_TransverseGridLength(object sender, EventArgs e)
        {
            // Clamping and the multiple check happen only for a positive number in numericEditPartitionSize and a
            // numeric partition size.
            if (this.numericEditPartitionSize.Enabled && !this.IsInvalidNumericValue(this.numericEditPartitionSize, false) && !double.IsNaN(this.numericEditGridSize.Value))
            {
                // A partition size below MinimumGridSize is raised to it before the multiple
                // check, so the check always sees at least the minimum.
                if (this.numericEditPartitionSize.Value < MinimumGridSize)
                {
                    this.numericEditPartitionSize.Value = MinimumGridSize;
                }
                this.ValidateTransverseGridFollowsPartitionLength();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns true when the value is invalid. The message is cleared first, so a value that
        /// now passes drops its old error.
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
                // Example: -2.0 with allowAnyValue false gets the "bigger than zero" message and
                // returns true; with allowAnyValue true it returns false.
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

        /// <summary>
        /// Checks with the floating-point remainder that the partition size is an exact multiple of
        /// the grid size. Example: 10 % 2.5 is 0 and passes; 10 % 3 is 1 and sets the not-multiple
        /// message.
        /// </summary>
        private bool ValidateTransverseGridFollowsPartitionLength()
        {
            this.numericEditPartitionSize.StatusMessage = "";

            if (!(this.numericEditPartitionSize.Value % this.numericEditGridSize.Value == 0.0))
            {
                this.numericEditPartitionSize.StatusMessage = StrongTypedStringTable.FinishedPavementReport_PartitionSizeNotMultiple;
                return false;
            }

            return true;
        }

        /// <summary>
        /// A group can be collapsed only when its ShowExpansionIndicator is explicitly True.
        /// Default or False cancels the collapse.
        /// </summary>
        void GroupCollapsing_ExplorerBar(object sender, Infragistics.Win.UltraWinExplorerBar.CancelableGroupEventArgs e)
        {
            if (e.Group.Settings.ShowExpansionIndicator != Infragistics.Win.DefaultableBoolean.True)
            {
                e.Cancel = true;
            }
        }



        #endregion Methods

        #region Event Handlers

        /// <summary>
        /// Validation runs in order: inputs, criteria, then the boundary and remove-area checks.
        /// The last two apply only when their picker is enabled and holds at least one member.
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
            else if (memberSelectionRange.Enabled && memberSelectionRange.Count > 0 && this.HasBoundaryErrors())
            {
                return;
            }
            else if (memberSelectionRemoveArea.Enabled && memberSelectionRemoveArea.Count > 0 && this.HasExcludeBoundaryErrors())
            {
                return;
            }
            else
            {
                // OK and Cancel are disabled while the report is built and are enabled again in
                // the finally block.
                this.Ok.Enabled = false;
                this.Cancel.Enabled = false;

                // At least one of checkBoxReview or _previewOk must be set. Otherwise a message is shown and nothing
                // is built.
                if (checkBoxReview.Checked == false && _previewOk == false)
                {
                    this.OkHandler();
                    this.Ok.Enabled = true;
                    this.Cancel.Enabled = true;
                    return;
                }

                // m_successed controls the commit, the clearing of the global selection and the
                // closing of the command. It stays false if an exception occurs.
                bool m_successed = false;
                try
                {
                    VCE.Core.ITransactionControl porjTran = this.project.TransactionManager;
                    porjTran.AddBeginMark(VCE.Core.CommandGranularity.CGCommand, this.Command.Caption);
                    VCE.Core.ITransactionControl obj = this.project.TransactionManager;
                    using (Brimeto.Vce.UI.Controls.PostWaitCursor postWaitCursor = new Brimeto.Vce.UI.Controls.PostWaitCursor())
                    {
                        using (VCE.Core.TransactMethodCall transactMethodCall = new VCE.Core.TransactMethodCall((VCE.Interfaces.Core.ITransactionCollector)obj))
                        {
                            // An off-screen 2D view serves as the report's drawing surface. It is
                            // disposed in the inner finally, together with restoring the highlight
                            // that was hidden.
                            System.Windows.Forms.Form m_GraphicsView = new Brimeto.Vce.UI.Hoops.Hoops2dView();
                            try
                            {
                                HideHighlight();

                                // The report is created by the GUID of its type. If the result is
                                // not a FinishedPavementReport, nothing is built and m_successed
                                // stays false.
                                GARTEBEX.UI.Reports.FinishedPavementReport m_Report = VCE.ReportEngine.ReportManager.CreateReport(typeof(GARTEBEX.UI.Reports.FinishedPavementReport).GUID, this.project) as GARTEBEX.UI.Reports.FinishedPavementReport;
                                if (m_Report != null)
                                {
                                    ApplySettingsToReport(m_Report);

                                    m_Report.DrawForm = m_GraphicsView;
                                    // m_Report.CreateReport runs under the main window's progress
                                    // bar, and afterwards Successed is read from the report.
                                    Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.MainWindow.IProgressBar.RunWithProgressBar(new VCE.Interfaces.ProgressBar.ProgressBarProcessFunction(m_Report.CreateReport), true);
                                    m_successed = m_Report.Successed;

                                    // On success the report page is shown first and then any
                                    // output status warning. On failure only ErrorMEssage is
                                    // shown, and only when it is not empty.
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
                                // Only a successful report commits the transaction. Otherwise the
                                // TransactMethodCall is disposed without a commit.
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

                    // The command end mark is added after both using blocks have closed.
                    porjTran.AddEndMark(VCE.Core.CommandGranularity.CGCommand);
                }
                finally
                {
                    this.Ok.Enabled = true;
                    this.Cancel.Enabled = true;
                    // On success the global selection is cleared and the command closes. On
                    // failure the dialog stays open with its buttons enabled again.
                    if (m_successed == true)
                    {
                        Brimeto.Vce.Core.GlobalSelection.Items(this.project).Clear();
                        this.CloseCommand();
                    }
                }
            }
        }

        #endregion Event Handlers
    }
}
