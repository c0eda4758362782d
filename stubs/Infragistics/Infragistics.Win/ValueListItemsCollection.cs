// Stand-in for Infragistics.Win.ValueListItemsCollection of the Infragistics WinForms controls: the entries of a value list, in order.
using System.Collections.Generic;

namespace Infragistics.Win
{
    public class ValueListItemsCollection : List<ValueListItem>
    {
    }
}
