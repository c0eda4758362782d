// The separator of the label types kept in the registry (CDlgManageLabelTypes uses it).
namespace Brimeto.Vis.UI.PdfCommands
{
	public static class Constants
	{
		public const string DEFAULT_LABEL_SEPARATOR = ";";
	}
}
