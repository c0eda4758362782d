// Stand-in for Brimeto.Vce.Data.MobileMapping.MobileMappingContainer of the host application's SDK: the project's container of mobile mapping missions and runs, made in the project on first use.
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.MobileMapping
{
    public class MobileMappingContainer : EntityContainerBase
    {
        public MobileMappingContainer(uint serialNumber)
            : base(serialNumber)
        {
        }

        public static MobileMappingContainer GetUniqueInstance(IProject project)
        {
            var root = project.GetMemberContainer(MandatoryContainers.Root);
            return root.OfType<MobileMappingContainer>().FirstOrDefault() ?? root.Add<MobileMappingContainer>();
        }
    
        /// <summary>The file each mission was read from, by mission name.</summary>
        public System.Collections.Generic.Dictionary<string, string> OriginalDataSources { get; } = new System.Collections.Generic.Dictionary<string, string>();
    }
}
