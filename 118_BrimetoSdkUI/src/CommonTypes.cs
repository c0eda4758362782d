using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Mouse event receiving delegate
    /// </summary>
    public delegate void ViewMouseEventHandler(Interfaces.UI.IViewSupportsCursor sendingView, Interfaces.UI.IMouseEventArgsAdapter e);

    /// <summary>
    /// Generic view event receiving delegate
    /// </summary>
    public delegate void ViewEventHandler(Interfaces.UI.IViewSupportsCursor sendingView, EventArgs e);
}
