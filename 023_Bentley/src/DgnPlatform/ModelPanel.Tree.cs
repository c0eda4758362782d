// The model tree: the root model's node, whose levels are listed when it is first expanded.
using System.Windows.Forms;
using Bentley.UI.Controls.WinForms;

namespace Bentley.DgnPlatform
{
    public partial class ModelPanel
    {
        private ImageList Images
        {
            get
            {
                // Created on first use and then shared by the tree.
                if (null == m_imageList)
                    m_imageList = new ImageList();
                return m_imageList;
            }
        }

        unsafe private void CreateTreeView(DgnModel* model)
        {
            m_treeView = new DoubleClickDisabledTreeView();
            m_treeView.CheckBoxes = true;
            m_treeView.Dock = DockStyle.Fill;
            m_treeView.ImageList = Images;
            m_treeView.BeforeExpand += HandleBeforeExpandEvent;
            m_treeView.BeforeCheck += HandleBeforeCheckEvent;
            // A null model leaves the tree empty; otherwise the single root node is added.
            if (null != model)
                m_treeView.Nodes.Add(new ModelRefTreeNode(m_contextMenu, model, this));
        }
    }
}
