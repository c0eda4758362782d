// Stand-in for Bentley.UI.Controls.WinForms.ToolBoxToolStrip of the design application's UI library (not available
// here): the tool strip its tool boxes use, a plain tool strip.
using System.Windows.Forms;

namespace Bentley.UI.Controls.WinForms
{
    public class ToolBoxToolStrip : ToolStrip
    {
    }
}
