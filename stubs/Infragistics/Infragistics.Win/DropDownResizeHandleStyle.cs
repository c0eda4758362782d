// Stand-in for Infragistics.Win.DropDownResizeHandleStyle of the Infragistics WinForms controls: how the drop-down list can be resized.

namespace Infragistics.Win
{
    public enum DropDownResizeHandleStyle
    {
        Default,
        None,
        AllowResize,
        VerticalResize,
        DiagonalResize
    }
}
