namespace GARTEBEX.UI.Commands.SubDialogs
{
    using GARTEBEX.ViewModel.Helpers;

    /// <summary>
    /// The dialog's edit filler, which mirrors its edit handlers: it
    /// shows the setting (none: empty edits) with a tolerance of 0 as off, the average tolerances by their size, the data
    /// ratio in percent, and lets only unprotected settings be edited or deleted.
    /// </summary>
    public partial class ManageFinishedSurfaceStandardSettings
    {
        /// <summary>
        /// Saves and restores the previous _implementEvent value instead of forcing false, so a
        /// call made while the flag is already raised keeps it raised.
        /// </summary>
        private void UpdateSettingEditControl(StandardSetting setting)
        {
            bool editable = setting != null && !setting.Protected;
            bool previous = this._implementEvent;
            this._implementEvent = true;
            try
            {
                this._standardNameEdit.Text = setting?.Name ?? string.Empty;
                this._reportTitleEdit.Text = setting?.Title ?? string.Empty;
                this.UpdateEarthworkItem(setting?.EarthworkItem);
                this._boundaryCheckBox.Checked = setting != null && setting.HighlightBoundary;
                // The average tolerances are shown by size (bySize is true), so -0.02 is shown as
                // 0.02. The maximum and minimum tolerances keep their sign.
                ShowTolerance(this._averageToleranceMaxCheckBox, this._averageToleranceMaxEdit, setting?.MaxAverageTolerance, editable, true);
                ShowTolerance(this._averageToleranceMinCheckBox, this._averageToleranceMinEdit, setting?.MinAverageTolerance, editable, true);
                ShowTolerance(this._maximumToleranceOffCheckBox, this._maximumToleranceEdit, setting?.MaximumTolerance, editable, false);
                ShowTolerance(this._minimumToleranceOffCheckBox, this._minimumToleranceEdit, setting?.MinimumTolerance, editable, false);
                // NaN blanks the edit when there is no setting. The ratio is shown in percent, so
                // 0.1 appears as 10.
                this._minimumRequiredDataPercentageEdit.Value = setting != null ? setting.MinRequiredDataCount : double.NaN;
                this._maximumRejectableDataRatioEdit.Value = setting != null ? setting.MaxRejectableDataRatio * 100.0 : double.NaN;
                // With no setting, both radio buttons end up unchecked.
                this._averageToleranceSlopeRadioButton.Checked = setting != null && setting.IsSlope;
                this._averageToleranceAbsoluteRadioButton.Checked = setting != null && !setting.IsSlope;
                foreach (System.Windows.Forms.Control control in new System.Windows.Forms.Control[]
                {
                    this._standardNameEdit, this._reportTitleEdit, this._workTypeComboBox, this._boundaryCheckBox,
                    this._minimumRequiredDataPercentageEdit, this._maximumRejectableDataRatioEdit,
                    this._averageToleranceSlopeRadioButton, this._averageToleranceAbsoluteRadioButton, this._deleteButton
                })
                {
                    control.Enabled = editable;
                }
            }
            finally
            {
                this._implementEvent = previous;
            }
        }

        /// <summary>
        /// A tolerance is off when it is missing, 0 or NaN. Unlike the pavement dialog, 0 rather
        /// than double.MinValue marks the off state.
        /// </summary>
        private static void ShowTolerance(System.Windows.Forms.CheckBox check, Brimeto.Vce.UI.Controls.NumericEdit edit, double? value, bool editable, bool bySize)
        {
            bool on = value.HasValue && value.Value != 0.0 && !double.IsNaN(value.Value);
            check.Checked = on;
            check.Enabled = editable;
            edit.Value = on ? (bySize ? System.Math.Abs(value.Value) : value.Value) : double.NaN;
            edit.Enabled = editable && on;
        }
    }
}
