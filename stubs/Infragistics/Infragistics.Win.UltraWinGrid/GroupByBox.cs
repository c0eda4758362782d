// Stand-in for Infragistics.Win.UltraWinGrid.GroupByBox of the Infragistics WinForms controls: the grid's group-by box.

namespace Infragistics.Win.UltraWinGrid
{
    public class GroupByBox
    {
        public bool Hidden { get; set; }
        public string Prompt { get; set; }

        public Appearance Appearance { get; set; }
        public Appearance BandLabelAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public Appearance PromptAppearance { get; set; }
    }
}
