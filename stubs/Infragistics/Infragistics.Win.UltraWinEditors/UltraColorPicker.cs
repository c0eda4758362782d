// Stand-in for Infragistics.Win.UltraWinEditors.UltraColorPicker of the Infragistics WinForms controls (not served): a colour
// chooser: a plain control showing the chosen colour; a click opens the WinForms colour dialog.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraColorPicker : Control, System.ComponentModel.ISupportInitialize
    {
        private Color color = Color.Black;

        /// <summary>The chosen colour (the control's back colour shows it).</summary>
        public Color Color
        {
            get => color;
            set
            {
                color = value;
                BackColor = value;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (var dialog = new ColorDialog { Color = Color })
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Color = dialog.Color;
        }
    }
}
