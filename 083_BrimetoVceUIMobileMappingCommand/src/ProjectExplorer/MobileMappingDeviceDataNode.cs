/*
 * Leaf explorer node for one device-data entity: it takes its label from the wrapper's description
 * when present, never reports children and adds nothing on Populate.
 */
using Brimeto.Vce.Core.Extensibility;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ProjectExplorer2;

namespace Brimeto.Vce.UI.MobileMappingCommands.ProjectExplorer
{
    public class MobileMappingDeviceDataNode : ItemBase<MobileMappingDeviceData>
    {
        public MobileMappingDeviceDataNode(IExplorerItem parent, MobileMappingDeviceData entity)
            : base(parent, entity)
        {
            if (Wrapper != null)
            {
                Text = Wrapper.Description;
            }
        }

        /// <summary>
        /// Fixed to false, so this node is never treated as having children.
        /// </summary>
        public override bool HasChildren => false;

        public override void Populate()
        {
        }
    }
}
