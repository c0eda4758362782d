// Stand-in for Brimeto.Vce.UI.Controls.DialogResultEventArgs of the host application's SDK: how a browse field's dialog was closed.
using System;
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class DialogResultEventArgs : EventArgs
    {
        public DialogResultEventArgs(DialogResult result)
        {
            Result = result;
        }

        /// <summary>The button the dialog was closed with.</summary>
        public DialogResult Result { get; }
    }
}
