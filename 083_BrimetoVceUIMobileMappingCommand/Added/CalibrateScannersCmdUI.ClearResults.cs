// Part of CalibrateScannersCmdUI: the clearing of the shown calibration results its callers ask for (when the
// selected runs change, and before a finished job's results are shown again).
namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
    public partial class CalibrateScannersCmdUI
    {
        /// <summary>Empties the computed angles, overlap, RMS and the pair list shown.</summary>
        private void ClearCalibrationResults()
        {
            Yaw2.Text = string.Empty;
            Pitch2.Text = string.Empty;
            Roll2.Text = string.Empty;
            ResultTxtInfo.Text = string.Empty;
            RmsStatTextBox.Text = string.Empty;
            ListViewResult.Items.Clear();
        }
    }
}
