// Stand-in for Brimeto.Vce.Corridor.CorridorProjectSettings of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Corridor
{
    /// <summary>The project's corridor settings.</summary>
    public class CorridorProjectSettings : EntityBase
    {
        public CorridorProjectSettings(uint serialNumber) : base(serialNumber) { }

        /// <summary>Largest distance between corridor nodes, in metres.</summary>
        public double MaximumNodeSpacing { get; set; } = 10.0;

        public static CorridorProjectSettings GetUniqueInstance(IProject project)
        {
            var root = project.GetMemberContainer(MandatoryContainers.Root);
            return root.OfType<CorridorProjectSettings>().FirstOrDefault() ?? root.Add<CorridorProjectSettings>();
        }
    }
}
