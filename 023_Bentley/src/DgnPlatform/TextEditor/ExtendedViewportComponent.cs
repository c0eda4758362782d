/*
 * Delegate types for events raised by the viewport host (text input, mouse buttons, mouse wheel,
 * keys, drag-and-drop and context menus), each passing a sender and its own args type, plus one
 * carrying ApplyStyleArgs when insert style properties change, and the mouse-button enum.
 */
using System.Windows.Forms;

using Bentley.DgnPlatform;
using Bentley.DgnPlatform.TextEditor;

namespace Bentley.DgnPlatform.TextEditor
    {
    internal delegate void    ViewportHostTextInputEventHandler (object sender, ViewportHostTextInputEventArgs args);
    
    internal delegate void    ViewportHostMouseEventHandler (object sender, ViewportHostMouseEventArgs args);

    internal delegate void    ViewportHostMouseWheelEventHandler (object sender, ViewportHostMouseWheelEventArgs args);

    internal delegate void    ViewportHostKeyEventHandler (object sender, ViewportHostKeyEventArgs args);

    internal delegate void    ViewportHostDragDropEventHandler (object sender, ViewportHostDragDropEventArgs args);

    internal delegate void    ViewportHostContextMenuEventHandler ( object sender, ViewportHostContextMenuEventArgs args );

    internal delegate void    UIInsertStylePropertiesChangedEventHandler (object sender, ApplyStyleArgs args);

    internal enum ViewportHostMouseButton
        {
        /// <summary>
        /// None is 0, so default(ViewportHostMouseButton) means no button.
        /// </summary>
        None = 0,
        Left = 1,
        Middle = 2,
        Right = 3
        }
    }
