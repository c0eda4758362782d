// Stand-in for Brimeto.Vce.UI.Controls.BrimetoComboBox of the host application's SDK: a plain version with only the members the parts call.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    /// <summary>The host's combo box: a plain combo box.</summary>
    public class BrimetoComboBox : ComboBox
    {
    }
}
