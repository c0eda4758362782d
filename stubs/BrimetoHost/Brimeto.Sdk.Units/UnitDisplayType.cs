// Stand-in for Brimeto.Sdk.Units.UnitDisplayType of the host application's SDK: the unit systems a length is shown in, given as the
// display unit the stand-in's linear units hold (Brimeto.Vce.Units.Linear.DisplayType).
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Sdk.Units
{
    public static class UnitDisplayType
    {
        /// <summary>Metric lengths shown in metres.</summary>
        public const LinearType Metric_Metric = LinearType.Meter;
    }
}
