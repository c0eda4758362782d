// Stand-in for Infragistics.Win.UIElementBorderStyle of the Infragistics WinForms controls: the values the parts name.

namespace Infragistics.Win
{
    public enum UIElementBorderStyle
    {
        Default,
        None,
        Solid,
        Dotted,
        Dashed,
        Rounded1,
        Rounded4,
        Inset,
        Raised,
        InsetSoft,
        RaisedSoft,
        Etched,
        TwoColor,
        WindowsVista,
        Rounded3
    }
}
