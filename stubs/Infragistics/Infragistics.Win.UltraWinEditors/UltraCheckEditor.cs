// Stand-in for Infragistics.Win.UltraWinEditors.UltraCheckEditor of the Infragistics WinForms controls: a check box (a plain WinForms check box).
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraCheckEditor : CheckBox, System.ComponentModel.ISupportInitialize
    {
        /// <summary>The back colour the designer sets.</summary>
        public System.Drawing.Color BackColorInternal { get => BackColor; set => BackColor = value; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
