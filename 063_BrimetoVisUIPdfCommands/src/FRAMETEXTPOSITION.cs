// Where a value is written on a cross-section frame (elevations at the sides, offsets at top and bottom).
namespace Brimeto.Vis.UI.PdfCommands
{
	public enum FRAMETEXTPOSITION
	{
		ELEV_LEFT,
		ELEV_RIGHT,
		OFFSET_ELEV_TOP,
		OFFSET_ELEV_BOTTOM,
	}
}
