// A level's node in the model panel; its check box shows and sets whether the panel's view displays the level.
using System.Windows.Forms;

namespace Bentley.DgnPlatform
{
    unsafe class LevelTreeNode : UIPanelTreeNode
    {
        private readonly string m_levelName;
        private readonly ModelPanel m_panel;

        public LevelTreeNode(ContextMenu contextMenu, string levelName, ModelPanel panel)
            : base(levelName, contextMenu)
        {
            m_levelName = levelName;
            m_panel = panel;
        }

        public void UpdateState(Viewport* viewport)
        {
            if (null != viewport)
                Checked = viewport->IsLevelDisplayed(m_levelName);
        }

        public override bool CanChangeDisplayState()
        {
            return null != m_panel.Viewport;
        }

        public override void DoChangeDisplayState(bool multipleNodes, bool newState)
        {
            ((Viewport*)m_panel.Viewport)->SetLevelDisplay(m_levelName, newState);
        }
    }
}
