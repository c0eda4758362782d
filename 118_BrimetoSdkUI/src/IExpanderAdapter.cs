namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// A Container that arranges its single content child in a resizable plan that is collapsing or expanding.
    /// Exposed to the user via the NewExpander struct.
    /// </summary>
    public interface IExpanderAdapter : IHaveContent, IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter
    {
        /// <summary>
        /// Gets the element for the Header of the Expander.
        /// </summary>
        IUIElementAdapter Header { get; }

        /// <summary>
        /// Gets or sets a Boolean whether the Expander is expanded, including its Content, or compressed, showing only its Header.
        /// </summary>
        bool IsExpanded { get; set; }
    }
}
