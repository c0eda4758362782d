// Stand-in for Bentley.UI.Controls.WinForms.IconToolStripComboBox of the design application's UI library (not
// available here): a tool strip combo box of icon entries, with the entry it shows as current.
using System.Windows.Forms;

namespace Bentley.UI.Controls.WinForms
{
    public class IconToolStripComboBox : ToolStripComboBox
    {
        public IconComboItem CurrentItem { get; set; }
    }
}
