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

        /// <summary>The project's result block (made the first time).</summary>
        public static TerraNETResultBlock FindTerraNETResultBlock(Brimeto.Vce.Interfaces.Client.IProject project)
        {
            var root = project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.Root);
            return System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<TerraNETResultBlock>(root)) ?? root.Add<TerraNETResultBlock>();
        }

        /// <summary>The adjusted vectors of the last adjustment.</summary>
        public System.Collections.Generic.List<AdjustedVectorResult> AdjustedVectors { get; } = new System.Collections.Generic.List<AdjustedVectorResult>();

        /// <summary>The adjusted points of the last adjustment, by point serial number.</summary>
        public System.Collections.Generic.IDictionary<uint, AdjustedPointResult> AdjustedPoints { get; } = new System.Collections.Generic.Dictionary<uint, AdjustedPointResult>();

        /// <summary>What the last adjustment reported.</summary>
        public System.Collections.Generic.List<IAdjustmentEvent> AdjustmentEvents { get; } = new System.Collections.Generic.List<IAdjustmentEvent>();

        /// <summary>The a-posteriori standard error of unit weight of the last adjustment.</summary>
        public double StandardErrorOfUnitWeight { get; set; } = 1.0;
    }
}
