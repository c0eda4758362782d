/*
 * A ScrollViewer that hands preview mouse wheel events to any subscriber and marks them handled,
 * so the viewer itself does not scroll.
 */
namespace Brimeto.Vis.UI.PdfCommands
{
    public class CScrollViewer : System.Windows.Controls.ScrollViewer
    {
        public event OnMouseWheelDelegate EventMouseWheel;

        public delegate void OnMouseWheelDelegate(System.Windows.Input.MouseWheelEventArgs e);

        protected override void OnPreviewMouseWheel(System.Windows.Input.MouseWheelEventArgs e)
        {
            // With no subscriber the event stays unhandled and normal scrolling applies.
            if (EventMouseWheel != null)
            {
                EventMouseWheel((System.Windows.Input.MouseWheelEventArgs)e);
                e.Handled = true;
            }
        }
    }
}
