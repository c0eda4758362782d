// Stand-in for Bentley.UI.Controls.WinForms.DoubleClickDisabledTreeView of the design application's UI library (not
// available here): a tree view whose double click doesn't toggle nodes, with the nodes selected in it.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Bentley.UI.Controls.WinForms
{
    public class DoubleClickDisabledTreeView : TreeView
    {
        private const int WM_LBUTTONDBLCLK = 0x0203;
        private readonly List<TreeNode> m_selectedNodes = new List<TreeNode>();

        public List<TreeNode> SelectedNodes
        {
            get { return m_selectedNodes; }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            if ((ModifierKeys & Keys.Control) == 0)
                m_selectedNodes.Clear();
            if (!m_selectedNodes.Contains(e.Node))
                m_selectedNodes.Add(e.Node);
            base.OnAfterSelect(e);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_LBUTTONDBLCLK)
                m.Msg = 0x0201;
            base.WndProc(ref m);
        }
    }
}
