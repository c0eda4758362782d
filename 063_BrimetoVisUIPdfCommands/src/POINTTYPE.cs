// The kind of a digitized point.
namespace Brimeto.Vis.UI.PdfCommands
{
	public enum POINTTYPE
	{
		NONE,
		UNKNOWN,
		LABEL,
		CENTERLINE,
		LastPoint,
	}
}
