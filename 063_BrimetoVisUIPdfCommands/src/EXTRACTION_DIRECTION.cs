// The direction a line is extracted in (left or right of the centerline, or its turning sense).
namespace Brimeto.Vis.UI.PdfCommands
{
	public enum EXTRACTION_DIRECTION
	{
		NONE,
		LEFT,
		RIGHT,
		CLOCK_WISE,
		COUNTER_CLOCK_WISE,
	}
}
