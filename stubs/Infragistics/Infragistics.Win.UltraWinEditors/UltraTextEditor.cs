// Stand-in for Infragistics.Win.UltraWinEditors.UltraTextEditor of the Infragistics WinForms controls: a plain text box.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraTextEditor : TextEditorControlBase
    {
    }
}
