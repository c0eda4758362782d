// Stand-in for Infragistics.Win.UltraWinGrid.ColumnHeader of the Infragistics WinForms controls: the header of a grid column.

namespace Infragistics.Win.UltraWinGrid
{
    public class ColumnHeader
    {
        public string Caption { get; set; }
        public int VisiblePosition { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
    }
}
