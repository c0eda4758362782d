// Stand-in for Brimeto.Vce.UI.Controls.AnchoredMouseInputContainerDefault of the host application: the base of the edit boxes that take
// their value from a pick in a view or from the keyboard (coordinate edit, entity picker, distance edit); a value edit box.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class AnchoredMouseInputContainerDefault : ContainerControlDefault
    {
        /// <summary>Whether the box holds a usable value: here, any text at all.</summary>
        public virtual bool IsValid => !string.IsNullOrWhiteSpace(Text);
    
        /// <summary>Whether the auto-tab extension skips this box, and whether it shows.</summary>
        public bool AutoTabExtSkip { get; set; }
        public bool AutoTabExtVisible { get; set; }

        /// <summary>The panels lay the boxes on their background (a transparent back colour).</summary>
        public AnchoredMouseInputContainerDefault()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
}
}
