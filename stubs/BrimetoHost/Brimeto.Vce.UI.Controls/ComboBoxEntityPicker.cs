// Stand-in for Brimeto.Vce.UI.Controls.ComboBoxEntityPicker of the host application's SDK: a plain version with only the members the parts call.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    /// <summary>A drop-down of the project's entities of a kind (surfaces, alignments): a plain combo box.</summary>
    public class ComboBoxEntityPicker : ComboBox
    {
    }
}
