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
                ComboBox_SelectedIndexChanged(this, EventArgs.Empty);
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

        /// <summary>Called when another colour is picked in the box's list: raises SelectedColorChanged.</summary>
        protected virtual void ComboBox_SelectedIndexChanged(object sender, EventArgs e) => SelectedColorChanged?.Invoke(this, EventArgs.Empty);

        public BrimetoColor()
        {
        }

        /// <summary>A box whose list offers "not applicable" when asked to.</summary>
        public BrimetoColor(bool includeNotApplicableColor)
        {
            IncludeNotApplicableColor = includeNotApplicableColor;
        }
        /// <summary>Whether the colour list offers the layer's and the block's colour.</summary>
        public bool IncludeByLayerColor { get; set; }
        public bool IncludeByBlockColor { get; set; }

        /// <summary>Where the edit shows its errors.</summary>
        public StatusProvider StatusProvider { get; set; }

        /// <summary>Raised when the user picks another colour.</summary>
        public ControlValueChangedEvent ValueChanged { get; set; } = new ControlValueChangedEvent();
    }
}
