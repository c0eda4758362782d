/*
 * Describes a text display element with text, wrapping and alignment, on top of the shared
 * element, margin, load and mouse members.
 */
namespace Brimeto.Sdk.UI
{
    public interface ITextBlockAdapter : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IHaveFontStyle
    {
        string Text { get; set; }
        CuiTextWrapping TextWrapping { get; set; }
        CuiHorizontalAlignment HorizontalAlignment { get; set; }
        CuiVerticalAlignment VerticalAlignment { get; set; }
    }
}
