namespace Brimeto.Sdk.UI
{
    // UI Compat: This interface is Partially Implemented by the elements.
    // Each element that implements it uses another property
    // as the name of the collection structure that implements children.
    // For example, specifically, GridLayout implement Rows and ColumnDefinitions
    // rather than passing back Children.

    public interface IHaveChildren : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter
    {
        /// <summary>
        /// Many implementers expose their children through another property instead, as the comment
        /// above notes.
        /// </summary>
        IUIElementAdapter[] Children { get; }
    }
}
