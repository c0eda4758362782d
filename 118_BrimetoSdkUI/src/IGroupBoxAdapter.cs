namespace Brimeto.Sdk.UI
{

    /// <summary>
    /// A box with a text label on it and one content. Like the SDK Light boxes.
    /// Exposed to the user via a NewGroupBox.
    /// </summary>
    public interface IGroupBoxAdapter : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IHaveContent
    {
        /// <summary>
        /// Gets the Header Content.
        /// </summary>
        IUIElementAdapter Header { get; }
    }
}
