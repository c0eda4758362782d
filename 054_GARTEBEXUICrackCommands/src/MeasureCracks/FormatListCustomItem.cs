/*
 * A format list entry whose displayed text is a caller-given ExportName instead of the exporter's
 * Description.
 */
namespace GARTEBEX.UI.CrackCommands.MeasureCracks
{
	internal class FormatListCustomItem : FormatListItem
	{
		public string ExportName;

		public FormatListCustomItem(string exportName, ExporterInfo exporterInfo)
			: base(exporterInfo)
		{
			ExportName = exportName;
		}
		public override string ToString()
		{
			return ExportName;
		}
	}
}
