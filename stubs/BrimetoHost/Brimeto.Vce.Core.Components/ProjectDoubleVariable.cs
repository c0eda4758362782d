// Stand-in for Brimeto.Vce.Core.Components.ProjectDoubleVariable of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Core.Components
{
    /// <summary>A named number of the project (a distance, an angle or an azimuth) that edit boxes can read back by its name.</summary>
    public class ProjectDoubleVariable : EntityBase
    {
        public ProjectDoubleVariable(uint serialNumber) : base(serialNumber) { }

        public string Name { get; set; }

        /// <summary>What the number measures ("Distance", "Angle", "Azimuth"): a name is looked up only among its own kind.</summary>
        public string Kind { get; set; }

        public double Value { get; set; } = double.NaN;
    }
}
