// Stand-in for Infragistics.Win.UIElementBorderStyle of the Infragistics WinForms controls: how a control's border is drawn.
namespace Infragistics.Win
{
    public enum UIElementBorderStyle
    {
        Default,
        None,
        Solid,
        Inset,
        Raised,
        Rounded1
    }
}
