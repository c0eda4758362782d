// The handler the classification panel's designer code hooks to its object class boxes: OK can be pressed while at
// least one class is checked (with none, Ok_Click has nothing to classify).
using System;

namespace Brimeto.Vce.UI.ScanningCommands
{
    public partial class GenericClassifierCmdUI
    {
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Ok.Enabled = groundCheckBox.Checked || civilsCheckBox.Checked || buildingFacadesCheckBox.Checked || utilityCheckBox.Checked
                || miscCheckBox.Checked || railsCheckBox.Checked || ceilingCheckBox.Checked || indoorCivilsCheckBox.Checked
                || facadesMiscCheckBox.Checked || mepCheckBox.Checked;
        }
    }
}
