/*
 * Virtual explorer node grouping device-data entities; the base class decides when children are
 * made, and each one it asks for is built here as a generic SnapInNode parented to this node.
 */
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ProjectExplorer2;

namespace Brimeto.Vce.UI.MobileMappingCommands.ProjectExplorer
{
    public class MobileMappingDeviceDataVirtualNode : VirtualNodeBase<MobileMappingDeviceData>
    {
        public MobileMappingDeviceDataVirtualNode(IExplorerItem parent)
            : base(parent)
        {
        }

        protected override IExplorerItem CreateChildNode(MobileMappingDeviceData childEntity)
        {
            return new SnapInNode<MobileMappingDeviceData>(this, childEntity);
        }
    }
}
