// Stand-in for Infragistics.Win.GradientStyle of the Infragistics WinForms controls: how a background blends its two colours.
namespace Infragistics.Win
{
    public enum GradientStyle
    {
        Default,
        None,
        Vertical,
        Horizontal,
        ForwardDiagonal,
        BackwardDiagonal,
        Elliptical,
        Rectangular,
        Circular,
        VerticalBump,
        HorizontalBump,
        GlassTop20,
        GlassTop37,
        GlassTop50
    }
}
