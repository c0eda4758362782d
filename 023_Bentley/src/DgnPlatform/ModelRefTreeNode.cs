// A model's node in the model panel; its levels are added as child nodes when it is first expanded.
using System.Windows.Forms;

namespace Bentley.DgnPlatform
{
    unsafe class ModelRefTreeNode : UIPanelTreeNode
    {
        private readonly DgnModel* m_model;
        private readonly ModelPanel m_panel;
        private bool m_populated;

        public ModelRefTreeNode(ContextMenu contextMenu, DgnModel* model, ModelPanel panel)
            : base(model->GetModelName(), contextMenu)
        {
            m_model = model;
            m_panel = panel;
            Checked = true;
            // An empty placeholder child gives the node an expand mark. It is only added when the
            // model has levels.
            if (0 != model->GetLevelNames().Length)
                Nodes.Add(new TreeNode());
        }

        public void Populate()
        {
            // Runs only once per node; the Clear removes the placeholder.
            if (m_populated)
                return;
            m_populated = true;
            Nodes.Clear();
            foreach (string levelName in m_model->GetLevelNames())
            {
                LevelTreeNode levelNode = new LevelTreeNode(ContextMenu, levelName, m_panel);
                // Each new level node takes its state from the panel's current viewport.
                levelNode.UpdateState((Viewport*)m_panel.Viewport);
                Nodes.Add(levelNode);
            }
        }

        public void UpdateLevelState(Viewport* viewport)
        {
            foreach (TreeNode node in Nodes)
            {
                LevelTreeNode levelNode = node as LevelTreeNode;
                // Children that are not level nodes, such as the placeholder, are skipped.
                if (null != levelNode)
                    levelNode.UpdateState(viewport);
            }
        }
    }
}
