// Stand-in for Bentley.DgnPlatform.UIPanelTreeNode of the design application (not available here): a node of a
// panel's tree whose check box shows a display state; a plain node can't change it.
using System.Windows.Forms;

namespace Bentley.DgnPlatform
{
    public class UIPanelTreeNode : TreeNode
    {
        public UIPanelTreeNode(string text, ContextMenu contextMenu) : base(text)
        {
            ContextMenu = contextMenu;
        }

        public virtual bool CanChangeDisplayState()
        {
            return false;
        }

        public virtual void DoChangeDisplayState(bool multipleNodes, bool newState)
        {
        }
    }
}
