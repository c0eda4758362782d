namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// The adapter for one tab; SameElement compares tabs through the adapter, not by reference to
    /// the wrapper.
    /// </summary>
    public interface ITabItemAdapter : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IHaveContent
    {
        /// <summary>
        /// Gets Header
        /// </summary>
        IUIElementAdapter Header { get; }

        /// <summary>
        /// Determines whether is same TabItem
        /// </summary>
        /// <param name="tab">ITabItemAdapter</param>
        /// <returns></returns>
        bool SameElement(ITabItemAdapter tab);
    }
}
