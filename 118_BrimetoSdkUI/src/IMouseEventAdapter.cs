/*
 * Performs a mouse press from a mouse button, keyboard modifier keys and a screen point.
 */
using System.Drawing;
using System.Windows.Input;

namespace Brimeto.Sdk.UI
{
    public interface IMouseEventAdapter
    {
        void PerformMousePress(MouseButton button, ModifierKeys keyboardModifiers, Point screenPoint);
    }
}
