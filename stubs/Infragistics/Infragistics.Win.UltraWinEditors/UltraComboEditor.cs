// Stand-in for Infragistics.Win.UltraWinEditors.UltraComboEditor of the Infragistics WinForms controls: a combo box over a
// list of value items.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraComboEditor : Control
    {
        public ValueListItemsCollection Items { get; } = new ValueListItemsCollection();

        /// <summary>How the items are drawn.</summary>
        public Appearance ItemAppearance { get; set; } = new Appearance();

        /// <summary>The index of the first item whose text (or value, where it has no text) is the given text; -1 where none is.</summary>
        public int FindStringExact(string text)
            => Items.FindIndex(i => string.Equals(i.DisplayText ?? i.DataValue?.ToString(), text));
    }
}
