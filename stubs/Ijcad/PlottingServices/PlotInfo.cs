// Stand-in for the CAD system's Itjp.Ijcad.PlottingServices.PlotInfo: the layout to plot and the settings that override its own.
using System;
using Itjp.Ijcad.DatabaseServices;

namespace Itjp.Ijcad.PlottingServices
{
    public class PlotInfo : IDisposable
    {
        public ObjectId Layout { get; set; }
        public PlotSettings OverrideSettings { get; set; }
        public PlotSettings ValidatedSettings { get; internal set; }
        public bool IsValidated => ValidatedSettings != null;
        public void Dispose() { }
    }
}
