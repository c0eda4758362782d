namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// I adapt StackLayout control, CUIStackLayout, for the UI.
    /// </summary>
    public interface IStackLayoutAdapter : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IHaveChildren, IHaveColorScheme
    {
        /// <summary>
        /// Gets Orientation
        /// </summary>
        CuiOrientation Orientation { get; }

        /// <summary>
        /// Gets or sets the horizontal alignment of an UIElement. Specifies the value from left, right, center or stretch.
        /// </summary>
        CuiHorizontalAlignment HorizontalAlignment { get; set; }

        /// <summary>
        /// Gets or sets the vertical alignment of an UIElement. Specifies the value from top, down, center or stretch.
        /// </summary>
        CuiVerticalAlignment VerticalAlignment { get; set; }
    }
}
