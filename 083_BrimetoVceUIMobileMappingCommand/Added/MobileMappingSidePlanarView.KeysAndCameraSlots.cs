// Part of the part's side and backward planar view commands (src/MobileMappingSidePlanarView.cs, both classes
// partial), the members their callers use: their keys, help topics and the camera slot each hands the host's camera operator.
namespace Brimeto.Vce.UI.MobileMappingCommands
{
	public partial class MobileMappingSidePlanarView
	{
		private const string CommandKeyString = "MobileMappingSidePlanarView";
		private const string HelpTopicString = "MobileMappingSidePlanarView";
		private const string CameraSlot_SideRight = "SideRight";
	}

	public partial class MobileMappingBackwardPlanarView
	{
		private const string CommandKeyString = "MobileMappingBackwardPlanarView";
		private const string HelpTopicString = "MobileMappingBackwardPlanarView";
		private const string CameraSlot_Backward = "Backward";
	}
}
