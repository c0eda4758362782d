// Stand-in for Brimeto.Vce.UI.Controls.ViewBase of the host application: the base of the controls its view windows draw in.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public abstract class ViewBase : UserControl
    {
    }
}
