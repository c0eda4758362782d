// Stand-in for the host application's help provider: the WinForms help provider, unchanged.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class IndependentZHelpProvider : HelpProvider
    {
    }
}
