// Stand-in for Infragistics.Win.UltraWinGrid.AllowAddNew of the Infragistics WinForms controls: whether and how the grid lets rows be added.
namespace Infragistics.Win.UltraWinGrid
{
    public enum AllowAddNew
    {
        Default,
        Yes,
        No,
        TemplateOnBottom,
        TemplateOnTop,
        FixedAddRowOnTop,
        FixedAddRowOnBottom,
    }
}
