// Stand-in for Bentley.UI.Controls.WinForms.ISubPanel of the design application's UI library (not available here):
// a panel shown as one tab of an explore control.
using System.Windows.Forms;

namespace Bentley.UI.Controls.WinForms
{
    public interface ISubPanel
    {
        string Name { get; }

        string DisplayLabel { get; }

        int Priority { get; }

        Panel Panel { get; }
    }
}
