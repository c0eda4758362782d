// Stand-in for Infragistics.Win.ValueListItemsCollection of the Infragistics WinForms controls: the entries of a value list, in order.
using System.Collections.Generic;

namespace Infragistics.Win
{
    public class ValueListItemsCollection : List<ValueListItem>
    {
        /// <summary>Inserts an item of this value and text at the index.</summary>
        public void Insert(int index, object dataValue, string displayText) => Insert(index, new ValueListItem(dataValue, displayText));
    }
}
