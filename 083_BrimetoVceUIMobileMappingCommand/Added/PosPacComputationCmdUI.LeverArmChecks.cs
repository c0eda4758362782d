// The lever-arm checks the POSPac panel's input check calls: a lever arm in use (its box ticked) needs valid distances
// in all three edits (each wrong one is marked).
namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
	public partial class PosPacComputationCmdUI
	{
		private bool IsGamsLeverArmValid()
		{
			if (!checkBoxGAMS.Checked)
				return true;
			bool valid = IsPositionValid(distanceEditX);
			valid &= IsPositionValid(distanceEditY);
			valid &= IsPositionValid(distanceEditZ);
			return valid;
		}

		private bool IsDmiLeverArmValid()
		{
			if (!checkBoxDMI.Checked)
				return true;
			bool valid = IsPositionValid(distanceEditXdmi);
			valid &= IsPositionValid(distanceEditYdmi);
			valid &= IsPositionValid(distanceEditZdmi);
			return valid;
		}
	}
}
