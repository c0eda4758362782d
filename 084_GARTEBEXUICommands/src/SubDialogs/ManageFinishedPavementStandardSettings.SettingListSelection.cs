using System;
using System.Windows.Forms;

namespace GARTEBEX.UI.Commands.SubDialogs
{
    /// <summary>
    /// The dialog's list handler, which mirrors its edit handlers: it
    /// shows the picked setting in the edits (a tolerance set to double.MinValue is off), the data ratio in percent, and lets
    /// only unprotected settings be edited or deleted.
    /// </summary>
    public partial class ManageFinishedPavementStandardSettings
    {
        /// <summary>
        /// The guard stops the edit handlers, and this handler itself, from reacting to the values
        /// written below.
        /// </summary>
        private void m_SettingNameList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_IgnoreChanges)
            {
                return;
            }
            clearErrors();
            int selectedIndex = m_SettingNameList.SelectedIndex;
            // An index of -1 means nothing is picked. Every edit is then emptied and disabled.
            var setting = selectedIndex >= 0 ? m_TmpSettings[selectedIndex] : null;
            bool editable = setting != null && !setting.Protected;
            // The flag is raised before any edit is filled. The finally block lowers it to false
            // even when filling throws.
            m_IgnoreChanges = true;
            try
            {
                m_ConstructionNameTextBox.Text = setting?.Name ?? string.Empty;
                m_PavementTitleTextBox.Text = setting?.ConstructionName ?? string.Empty;
                m_ClassificationTextBox.Text = setting?.ClassificationName ?? string.Empty;
                ShowTolerance(m_MaxAverageToleranceCheck, m_MaxAverageToleranceTextBox, setting?.MaxAverageTolerance, editable);
                ShowTolerance(m_MinAverageToleranceCheck, m_MinAverageToleranceTextBox, setting?.MinAverageTolerance, editable);
                ShowTolerance(m_MaximumToleranceCheck, m_MaximumToleranceTextBox, setting?.MaximumTolerance, editable);
                ShowTolerance(m_MinimumToleranceCheck, m_MinimumToleranceTextBox, setting?.MinimumTolerance, editable);
                // NaN leaves the numeric edits blank when no setting is picked.
                m_MinRequiredDataCountTextBox.Value = setting != null ? setting.MinRequiredDataCount : double.NaN;
                // The ratio is stored as a fraction and shown in percent, so 0.05 is shown as 5.
                m_MaxRejectableDataRatioTextBox.Value = setting != null ? setting.MaxRejectableDataRatio * 100.0 : double.NaN;
                m_ConstructionNameTextBox.Enabled = editable;
                m_PavementTitleTextBox.Enabled = editable;
                m_ClassificationTextBox.Enabled = editable;
                m_MinRequiredDataCountTextBox.Enabled = editable;
                m_MaxRejectableDataRatioTextBox.Enabled = editable;
                m_DeleteButton.Enabled = editable;
            }
            finally
            {
                m_IgnoreChanges = false;
            }
        }

        /// <summary>
        /// A tolerance is off when it is missing, double.MinValue or NaN. An off tolerance unchecks
        /// the box and blanks and disables its edit. The check box stays enabled for editable
        /// settings so the user can switch the tolerance back on.
        /// </summary>
        private static void ShowTolerance(CheckBox check, Brimeto.Vce.UI.Controls.NumericEdit edit, double? value, bool editable)
        {
            bool on = value.HasValue && value.Value != double.MinValue && !double.IsNaN(value.Value);
            check.Checked = on;
            check.Enabled = editable;
            edit.Value = on ? value.Value : double.NaN;
            edit.Enabled = editable && on;
        }
    }
}
