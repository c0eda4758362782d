// Stand-in for Infragistics.Win.UltraWinGrid.ColumnStyle of the Infragistics WinForms controls: the editor style of a column's cells.
namespace Infragistics.Win.UltraWinGrid
{
    public enum ColumnStyle
    {
        Default,
        Edit,
        EditButton,
        CheckBox,
        DropDown,
        DropDownList,
        Button,
    }
}
