namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Dock panel that arranges its children either on its exposed edges or within the remaining space.
    /// Exposed to user via the NewDockLayout struct.
    /// </summary>
    public interface IDockLayoutAdapter : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IHaveChildren, IHaveColorScheme
    {
        /// <summary>
        /// Gets or sets whether the last child fills the remaining space.
        /// </summary>
        bool LastChildFill { get; set; }
    }
}
