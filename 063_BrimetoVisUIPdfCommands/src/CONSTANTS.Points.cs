// The distances (canvas units) within which a new point falls on an existing one and within which a point lies in a
// point's zone (CLineData uses them).
namespace Brimeto.Vis.UI.PdfCommands
{
	public static class CONSTANTS
	{
		public const double SELECTION_TOLERANCE = 3.0;
		public const double ZONE_THRESHOLD = 10.0;
	}
}
