// How a rubber-band drag behaves (new frame, move, click-click, a click allowed as a point).
namespace Brimeto.Vis.UI.PdfCommands
{
	public enum DRAGMODE
	{
		NEW,
		MOVE,
		CLICK_CLICK,
		ALLOW_POINT,
	}
}
