// Stand-in for Infragistics.Win.DropDownStyle of the Infragistics WinForms controls: whether the editor's text can be typed.

namespace Infragistics.Win
{
    public enum DropDownStyle
    {
        Default,
        DropDown,
        DropDownList
    }
}
