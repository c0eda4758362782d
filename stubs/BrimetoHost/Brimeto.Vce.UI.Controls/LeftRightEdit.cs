// Stand-in for Brimeto.Vce.UI.Controls.LeftRightEdit of the host application's SDK: a choice of side, left or right of an alignment; a plain user control.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class LeftRightEdit : UserControl
    {
        private Brimeto.Vce.Geometry.Side side;

        /// <summary>The side picked; setting another raises <see cref="ValueChanged"/>.</summary>
        public Brimeto.Vce.Geometry.Side Side
        {
            get => side;
            set
            {
                if (side == value) return;
                side = value;
                ValueChanged?.Raise(this, System.EventArgs.Empty);
            }
        }

        /// <summary>Raised when the side changes (handlers take the sender and the change arguments).</summary>
        public ControlValueChangedEvent ValueChanged { get; set; } = new ControlValueChangedEvent();
    }
}
