using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Helps consolidate code for when sending objects react to a view that has mouse input.
    /// Works for hover and click and up.
    /// </summary>
    /// <param name="sendingView"></param>
    /// <param name="e"></param>
    public delegate void MouseInViewEventHandler(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e);
}
