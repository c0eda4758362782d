// The other half of the partial CracksExportCmdUI: the exporters the panel offers (the crack drawing exporter, the only format
// its list takes) and the sub-controls an exporter's own input is gathered in.
using System;
using System.Linq;
using Brimeto.Vce.Data.Interfaces;
using GARTEBEX.Data.Converter.CrackDWG;

namespace GARTEBEX.UI.CrackCommands.MeasureCracks
{
	public partial class CracksExportCmdUI
	{
		/// <summary>Makes one of each exporter the panel offers.</summary>
		private void LoadExporters()
		{
			if (exporterTypes == null)
			{
				exporterTypes = new Type[] { typeof(CracksDwgExporter) };
			}
			exporters = exporterTypes.Select(t => new ExporterInfo((IExporter)Activator.CreateInstance(t))).ToArray();
		}

		/// <summary>The control an exporter gathers its own input in, by the control's type id (an exporter of IExporterExtendedData names it).</summary>
		private object GetSubControl(Guid controlId)
		{
			Type type = AppDomain.CurrentDomain.GetAssemblies()
				.SelectMany(a => { try { return a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
				.FirstOrDefault(t => t.GUID == controlId && typeof(System.Windows.Forms.Control).IsAssignableFrom(t));
			if (type == null)
			{
				throw new InvalidOperationException("No control of the type " + controlId + " is loaded.");
			}
			return Activator.CreateInstance(type);
		}
	}
}
