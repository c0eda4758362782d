// Stand-in for the CAD system's Itjp.Ijcad.PlottingServices.PlotInfoValidator: merges a layout's settings with the overrides.
using System;
using Itjp.Ijcad.DatabaseServices;

namespace Itjp.Ijcad.PlottingServices
{
    public class PlotInfoValidator : IDisposable
    {
        public MatchingPolicy MediaMatchingPolicy { get; set; } = MatchingPolicy.MatchDisabled;

        public void Validate(PlotInfo info)
        {
            var layout = info.Layout.IsValid ? info.Layout.GetObject(OpenMode.ForRead) as Layout : null;
            if (layout == null) throw new Runtime.Exception(Runtime.ErrorStatus.InvalidInput, "PlotInfo has no layout");
            var settings = new PlotSettings(layout.ModelType);
            settings.CopyFrom(info.OverrideSettings ?? (PlotSettings)layout);
            info.ValidatedSettings = settings;
        }

        public void Dispose() { }
    }
}
