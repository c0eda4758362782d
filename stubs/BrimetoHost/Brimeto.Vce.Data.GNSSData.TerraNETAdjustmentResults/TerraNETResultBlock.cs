// Stand-in for Brimeto.Vce.Data.GNSSData.TerraNETAdjustmentResults.TerraNETResultBlock of the host application's SDK: the state of the project's network adjustment results.
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.Data.GNSSData.TerraNETAdjustmentResults
{
    public class TerraNETResultBlock : EntityContainerBase
    {
        public TerraNETResultBlock(uint serialNumber) : base(serialNumber) { }

        public enum UI_Status { None, Running, Complete }

        public bool AdjustmentUpToDate { get; set; }
        public bool ShowOnUI { get; set; } = true;
        public UI_Status UIStatus { get; set; }
    }
}
