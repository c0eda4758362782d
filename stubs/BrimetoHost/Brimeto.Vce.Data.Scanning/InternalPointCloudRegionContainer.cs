// Stand-in for Brimeto.Vce.Data.Scanning.InternalPointCloudRegionContainer of the host application's SDK: the
// project's container of the regions the host keeps for itself (the stand-in makes none).
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;

namespace Brimeto.Vce.Data.Scanning
{
    public class InternalPointCloudRegionContainer : EntityContainerBase, IInternalPointCloudRegionContainer
    {
        public InternalPointCloudRegionContainer(uint serialNumber)
            : base(serialNumber)
        {
        }

        public static IInternalPointCloudRegionContainer GetInstance(IProject project)
        {
            var root = project.GetMemberContainer(MandatoryContainers.Root);
            return root.OfType<InternalPointCloudRegionContainer>().FirstOrDefault() ?? root.Add<InternalPointCloudRegionContainer>();
        }
    }
}
