// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.PlotSettingsValidator: sets plot settings and lists devices and media.
// No plot driver is installed with the stand-in: the only device is "None", which offers no media.
using System.Collections.Specialized;
using Itjp.Ijcad.Geometry;

namespace Itjp.Ijcad.DatabaseServices
{
    public class PlotSettingsValidator
    {
        private static readonly PlotSettingsValidator _current = new PlotSettingsValidator();

        public static PlotSettingsValidator Current => _current;

        public StringCollection GetPlotDeviceList() => new StringCollection { "None" };

        public StringCollection GetCanonicalMediaNameList(PlotSettings settings) => new StringCollection();

        public string GetLocaleMediaName(PlotSettings settings, string canonicalName) => canonicalName;

        public void RefreshLists(PlotSettings settings) { }

        public void SetPlotConfigurationName(PlotSettings settings, string device, string mediaName)
        {
            if (!GetPlotDeviceList().Contains(device)) throw new Runtime.Exception(Runtime.ErrorStatus.InvalidInput);
            settings.PlotConfigurationName = device;
            if (mediaName != null) SetCanonicalMediaName(settings, mediaName);
        }

        public void SetCanonicalMediaName(PlotSettings settings, string mediaName)
        {
            if (!GetCanonicalMediaNameList(settings).Contains(mediaName)) throw new Runtime.Exception(Runtime.ErrorStatus.InvalidInput);
            settings.CanonicalMediaName = mediaName;
        }

        public void SetPlotType(PlotSettings settings, PlotType type) => settings.PlotType = type;
        public void SetPlotPaperUnits(PlotSettings settings, PlotPaperUnit units) => settings.PlotPaperUnits = units;
        public void SetUseStandardScale(PlotSettings settings, bool use) => settings.UseStandardScale = use;
        public void SetStdScaleType(PlotSettings settings, StdScaleType type) => settings.StdScaleType = type;
        public void SetPlotRotation(PlotSettings settings, PlotRotation rotation) => settings.PlotRotation = rotation;
        public void SetPlotWindowArea(PlotSettings settings, Extents2d area) => settings.PlotWindowArea = area;
        public void SetPlotCentered(PlotSettings settings, bool centered) => settings.PlotCentered = centered;

        public void SetStdScale(PlotSettings settings, double scale)
        {
            if (double.IsNaN(scale) || double.IsInfinity(scale) || scale <= 0) throw new Runtime.Exception(Runtime.ErrorStatus.InvalidInput);
            settings.StdScale = scale;
        }

        public void SetCustomPrintScale(PlotSettings settings, CustomScale scale)
        {
            settings.UseStandardScale = false;
            settings.CustomPrintScale = scale;
        }
    }
}
