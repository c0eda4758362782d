// Stand-in for the CAD system's Itjp.Ijcad.PlottingServices.PlotConfig: the current plot device's configuration ("None": no file output).
namespace Itjp.Ijcad.PlottingServices
{
    public class PlotConfig
    {
        internal PlotConfig(string deviceName) { DeviceName = deviceName; }

        public string DeviceName { get; }
        public bool IsPlotToFile => false;
        public string DefaultFileExtension => "";
    }
}
