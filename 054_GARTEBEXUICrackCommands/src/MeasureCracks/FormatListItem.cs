/*
 * Wraps an ExporterInfo for a format list, shown by the exporter's Description.
 */
using Brimeto.Vce.Data.Interfaces;

namespace GARTEBEX.UI.CrackCommands.MeasureCracks
{
	internal class FormatListItem
	{
		public IExporter Exporter;

		private ExporterInfo ei;

		/// <summary>
		/// Reads and writes through to the wrapped ExporterInfo, so all items built on one info
		/// share a single flag.
		/// </summary>
		public bool SettingsChanged
		{
			get
			{
				return ei.SettingsChanged;
			}
			set
			{
				ei.SettingsChanged = value;
			}
		}

		public FormatListItem(ExporterInfo ei)
		{
			Exporter = ei.Exporter;
			this.ei = ei;
		}

		public override string ToString()
		{
			return Exporter.Description;
		}
	}
}
