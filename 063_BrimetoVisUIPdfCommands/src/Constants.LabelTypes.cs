// Written from its callers (CDlgManageLabelTypes): the separator of the label types kept in the registry.
namespace Brimeto.Vis.UI.PdfCommands
{
	public static class Constants
	{
		public const string DEFAULT_LABEL_SEPARATOR = ";";
	}
}
