// 027's own UpdateOptionControls of the cross-section drawing panel, which its load and option handlers call: with
// layers, the four layer pickers take the members; with a selection, the four member selections; with selected lines,
// the lines' member selection and the text, grid and sheet layer pickers (as the panel's checks read them).
namespace Takeoff.UI
{
	public partial class CreateXSectionCadDrawingsUI
	{
		private void UpdateOptionControls()
		{
			bool Layers = useLayersRadioButton.Checked;
			bool Selection = useSelectionRadioButton.Checked;

			linesLayerPicker.Enabled = Layers;
			crossSectionLinesMemberSelection.Enabled = !Layers;
			gridTextLayerPicker.Enabled = !Selection;
			gridLinesLayerPicker.Enabled = !Selection;
			sheetTextLayerPicker.Enabled = !Selection;
			gridTextMemberSelection.Enabled = Selection;
			gridLinesMemberSelection.Enabled = Selection;
			sheetTextMemberSelection.Enabled = Selection;
		}
	}
}
