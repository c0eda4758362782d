// The OK button's handler of the run-to-run registration panel, which its designer subscribes: the runs chosen go to the
// command's registration with the description as its name and the ticked options, which are kept for the next time.
using System;
using Brimeto.Vce.Data.MobileMapping;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Registration
{
    public partial class RegisterRunToRunCmdUI
    {
        private void OnOkClicked(object sender, EventArgs e)
        {
            var adjustedRun = this._adjustedRunComboBox.SelectedItem as MobileMappingRun2;
            var referenceRun = this._referenceRunComboBox.SelectedItem as MobileMappingRun2;
            if (adjustedRun == null || referenceRun == null)
            {
                return;
            }

            this.SaveOptions();
            this._command.StartRegistration(adjustedRun, referenceRun, this._descriptionTextBox.Text, this._command.RegistrationType, this._updateScansCheckBox.Checked, this._showCuttingPlaneViewCheckBox.Checked);
        }
    }
}
