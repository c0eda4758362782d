/*
 * Shows a MobileMappingCaptureDevice as a childless project-explorer leaf. Its label is the
 * wrapper's description, set once in the constructor when a Wrapper exists, and Populate has
 * nothing to load.
 */
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ProjectExplorer2;

namespace Brimeto.Vce.UI.MobileMappingCommands.ProjectExplorer
{
    public class MobileMappingCaptureDeviceNode : ItemBase<MobileMappingCaptureDevice>
    {
        public MobileMappingCaptureDeviceNode(IExplorerItem parent, MobileMappingCaptureDevice entity) : base(parent, entity)
        {
            if (Wrapper != null)
            {
                Text = Wrapper.Description;
            }
        }

        public override bool HasChildren => false;

        public override void Populate()
        {

        }
    }
}
