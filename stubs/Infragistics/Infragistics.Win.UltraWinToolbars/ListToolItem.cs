// Stand-in for Infragistics.Win.UltraWinToolbars.ListToolItem of the Infragistics WinForms controls: an item of a list
// tool, as a command gets it when the item is picked.
namespace Infragistics.Win.UltraWinToolbars
{
    public class ListToolItem
    {
        public ListToolItem(string key, string text) { Key = key; Text = text; }

        public string Key { get; }
        public string Text { get; set; }
        public Infragistics.Win.Appearance Appearance { get; } = new Infragistics.Win.Appearance();
    }
}
