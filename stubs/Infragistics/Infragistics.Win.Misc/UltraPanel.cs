// Stand-in for Infragistics.Win.Misc.UltraPanel of the Infragistics WinForms controls (not served): a panel whose controls go in its client area.
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraPanel : Panel
    {
        public UltraPanel()
        {
            ClientArea = new Panel { Dock = DockStyle.Fill };
            Controls.Add(ClientArea);
        }

        public Panel ClientArea { get; }
    }
}
