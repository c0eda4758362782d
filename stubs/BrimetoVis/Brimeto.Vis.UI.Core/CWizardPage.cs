// Stand-in for the host's Vis SDK: a page of a Vis wizard.
namespace Brimeto.Vis.UI.Core
{
    public class CWizardPage : System.Windows.Controls.UserControl
    {
    }
}
