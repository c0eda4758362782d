// Stand-in for Brimeto.Vce.UI.Controls.BrimetoColor of the host application's SDK: the colour picker box (a plain user control
// holding the picked colour, shown as its background).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class BrimetoColor : UserControl
    {
        private Color selectedColor = Color.Empty;

        /// <summary>The picked colour.</summary>
        public Color SelectedColor
        {
            get => selectedColor;
            set
            {
                if (selectedColor == value) return;
                selectedColor = value;
                BackColor = value.IsEmpty ? SystemColors.Window : value;
                SelectedColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler SelectedColorChanged;

        /// <summary>Picks a colour as a person picking it in the box would.</summary>
        public void SelectColor(Color color) => SelectedColor = color;

        /// <summary>The colour dialog the control opens: the system colour dialog (panels derive from it to place it).</summary>
        public class MyColorDialog : ColorDialog
        {
        }
        public bool IncludeNotApplicableColor { get; set; }
    }
}
