// Stand-in for Infragistics.Win.UltraWinToolbars.ListToolItemsCollection of the Infragistics WinForms controls.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
    public class ListToolItemsCollection : List<ListToolItem>
    {
        /// <summary>Adds an item of that key and text; the item.</summary>
        public ListToolItem Add(string key, string text)
        {
            var item = new ListToolItem(key, text);
            Add(item);
            return item;
        }
    }
}
