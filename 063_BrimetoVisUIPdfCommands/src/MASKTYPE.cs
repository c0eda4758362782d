// What a masked text box accepts.
namespace Brimeto.Vis.UI.PdfCommands
{
	public enum MASKTYPE
	{
		Unknown,
		Number,
		Integer,
		Double,
		RegularExpression,
	}
}
