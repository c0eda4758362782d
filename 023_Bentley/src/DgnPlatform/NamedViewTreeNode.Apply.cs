// A named view's node; selecting it puts the named view into the panel's view.
using System.Windows.Forms;

namespace Bentley.DgnPlatform
{
    partial class NamedViewTreeNode
    {
        unsafe public NamedViewTreeNode(ContextMenu contextMenu, NamedView* namedView, NamedViewPanel panel)
            : base(namedView->GetName(), contextMenu)
        {
            m_namedView = namedView;
            m_panel = panel;
        }

        unsafe public void ApplyNamedView()
        {
            ViewCommandHandler.AddView(m_namedView->GetViewInfo(), *m_panel.Viewport, true);
        }
    }
}
