namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// A splitter between the rows or columns of a grid layout: an element of the layout, shown in a colour scheme.
    /// </summary>
    public interface IGridSplitter : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IHaveColorScheme
    {
    }
}
