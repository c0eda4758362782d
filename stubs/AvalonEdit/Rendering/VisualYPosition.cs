// Stand-in for AvalonEdit's ICSharpCode.AvalonEdit.Rendering.VisualYPosition.
namespace ICSharpCode.AvalonEdit.Rendering
{
    public enum VisualYPosition
    {
        LineTop,
        TextTop,
        LineBottom,
        LineMiddle,
        TextBottom,
        TextMiddle,
        Baseline
    }
}
