// Stand-in for Brimeto.Vce.UI.Controls.AnchoredMouseInputBase of the host application: a pick-input edit control that
// picks from an anchor point, with the cursor the view shows while it is active.
namespace Brimeto.Vce.UI.Controls
{
    public class AnchoredMouseInputBase : MouseInputBase
    {
        public Brimeto.Sdk.UI.CursorStyle CursorStyle { get; set; }
    }
}
