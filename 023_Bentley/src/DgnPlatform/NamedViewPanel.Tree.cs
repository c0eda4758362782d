// The tree of the named views of the root model's file, headed by a node that brings back the view the panel opened
// with.
using System.Windows.Forms;

namespace Bentley.DgnPlatform
{
    public partial class NamedViewPanel
    {
        unsafe private void CreateTreeView(DgnModel* model)
        {
            m_treeView = new TreeView();
            m_treeView.Dock = DockStyle.Fill;
            m_treeView.HideSelection = false;
            m_treeView.AfterSelect += AfterSelect;
            if (null == model)
                return;
            foreach (NamedView* namedView in model->GetDgnFileP()->GetNamedViews())
                m_treeView.Nodes.Add(new NamedViewTreeNode(ContextMenu, namedView, this));
        }

        unsafe private void InitializeDefaultViewNode()
        {
            CreateDefaultViewTreeNode(ViewMap->Add(Localization.GetLocalizedString("DefaultView"), m_viewport->GetViewInfo()));
        }
    }
}
