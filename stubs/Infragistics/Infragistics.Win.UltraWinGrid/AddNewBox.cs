// Stand-in for Infragistics.Win.UltraWinGrid.AddNewBox of the Infragistics WinForms controls: the grid's add-new box.

namespace Infragistics.Win.UltraWinGrid
{
    public class AddNewBox
    {
        public UIElementBorderStyle BorderStyle { get; set; }
        public string Prompt { get; set; }
        public AddNewBoxStyle Style { get; set; }
    }
}
