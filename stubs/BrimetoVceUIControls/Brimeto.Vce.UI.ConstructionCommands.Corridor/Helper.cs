// Stand-in for Brimeto.Vce.UI.ConstructionCommands.Corridor.Helper of the host application: the corridor commands' helpers.
namespace Brimeto.Vce.UI.ConstructionCommands.Corridor
{
    public static class Helper
    {
        /// <summary>Picks the first corridor a corridor picker lists where it has none picked.</summary>
        public static void SetSelectIndexInCorridorEntityPicker(Brimeto.Vce.UI.Controls.ComboBoxEntityPicker picker)
        {
            if (picker.SelectedIndex < 0 && picker.Items.Count > 0)
                picker.SelectedIndex = 0;
        }
    }
}
