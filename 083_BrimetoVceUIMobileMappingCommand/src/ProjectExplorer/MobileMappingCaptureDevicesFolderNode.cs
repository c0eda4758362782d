/*
 * Project-explorer node for a mobile-mapping folder. It takes its label from the wrapper's
 * description when a wrapper exists, and its children are sorted by ItemBaseDefaultComparer.
 */
using System.Linq;
using Brimeto.Vce.Core.Extensibility;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ProjectExplorer2;

namespace Brimeto.Vce.UI.MobileMappingCommands.ProjectExplorer
{
    public class MobileMappingCaptureDevicesFolderNode : ItemBase<MobileMappingFolder>
    {
        public MobileMappingCaptureDevicesFolderNode(IExplorerItem parent, MobileMappingFolder entity)
            : base(parent, entity)
        {
            if (Wrapper != null)
            {
                Text = Wrapper.Description;
            }

            Items.SortComparer = new ItemBaseDefaultComparer();
        }

        /// <summary>
        /// True when the folder holds any mission member, although Populate adds nodes only for the
        /// capture devices among them.
        /// </summary>
        public override bool HasChildren => entity.OfType<IMobileMappingMissionMember>().Any();

        public override void Populate()
        {
            foreach (MobileMappingCaptureDevice device in entity.OfType<MobileMappingCaptureDevice>())
            {
                // Each device gets a generic SnapInNode wrapper rather than a dedicated node type.
                Items.Add(new SnapInNode<MobileMappingCaptureDevice>(this, device));
            }
        }
    }
}
