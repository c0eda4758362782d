/*
 * Pairs an IExporter with a SettingsChanged flag that starts false, which format list items read
 * and write.
 */
using Brimeto.Vce.Data.Interfaces;

namespace GARTEBEX.UI.CrackCommands.MeasureCracks
{
	internal class ExporterInfo
	{
		public IExporter Exporter;

		public bool SettingsChanged;

		public ExporterInfo(IExporter exporter)
		{
			Exporter = exporter;
			SettingsChanged = false;
		}
	}
}
