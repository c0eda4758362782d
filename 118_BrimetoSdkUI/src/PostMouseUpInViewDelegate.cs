using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// This delegate is used for event of PostMouseUpInViewEvent, in order to provide a function to recalculate the points.
    /// </summary>
    /// <param name="sendingView">IViewSupportsCursor which includes mouse point.</param>
    /// <param name="e">IMouseEventArgsAdapter.</param>
    public delegate void PostMouseUpInViewDelegate(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e);
}
