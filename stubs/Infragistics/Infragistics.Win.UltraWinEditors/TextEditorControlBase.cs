// Stand-in for Infragistics.Win.UltraWinEditors.TextEditorControlBase of the Infragistics WinForms controls: a plain text box
// that raises AfterExitEditMode when it loses the focus.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class TextEditorControlBase : TextBox
    {
        public event EventHandler AfterExitEditMode;

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            AfterExitEditMode?.Invoke(this, EventArgs.Empty);
        }
    }
}
