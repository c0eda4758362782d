// Stand-in for the host application's SDK's IExporterSettings.SetDefaultValues, for the drawing exporters' settings: resets
// them to their defaults for the project (settings of other exporters keep their own SetDefaultValues).
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.Interfaces
{
    public static class ExporterSettingsExtensions
    {
        public static void SetDefaultValues(this IExporterSettings settings, IProject project)
            => (settings as Brimeto.Vce.Data.DWG.ACadExporter.ACadExportSettings)?.SetDefaultValues(project);
    }
}
