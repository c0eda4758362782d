// Stand-in for Brimeto.Vce.Drillhole.DrillholeSettingsClassBase of the host application's SDK: a drill plan's settings.
namespace Brimeto.Vce.Drillhole
{
    public class DrillholeSettingsClassBase
    {
        public bool SubDrillIncPercentage { get; set; } = true;
        public bool BlastIncludeConstant { get; set; } = true;
        public bool SplitIncludeConstant { get; set; } = true;
        public double BlastDiameter { get; set; }
        public double SplitDiameter { get; set; }
        public uint DefaultLayer { get; set; } = unchecked((uint)Brimeto.Vce.Core.Components.InvariantComponentIds.DefaultLayer);
    }
}
