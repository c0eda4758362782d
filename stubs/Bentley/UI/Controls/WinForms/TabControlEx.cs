// Stand-in for Bentley.UI.Controls.WinForms.TabControlEx of the design application's UI library (not available here):
// a tab control with one tab a sub panel, highest priority first.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Bentley.UI.Controls.WinForms
{
    public class TabControlEx : TabControl
    {
        public TabControlEx()
        {
            Dock = DockStyle.Fill;
        }

        public void AddSubPanels(List<ISubPanel> subPanels)
        {
            foreach (ISubPanel subPanel in subPanels.OrderByDescending(p => p.Priority))
            {
                TabPage page = new TabPage(subPanel.DisplayLabel) { Name = subPanel.Name };
                page.Controls.Add(subPanel.Panel);
                TabPages.Add(page);
            }
        }
    }
}
