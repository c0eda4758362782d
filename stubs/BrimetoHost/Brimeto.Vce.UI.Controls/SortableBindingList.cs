// Stand-in for the host application's sortable binding list (Brimeto.Vce.UI.Controls.SortableBindingList<T>): a binding list
// a grid can sort by a column's property.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Brimeto.Vce.UI.Controls
{
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool sorted;
        private ListSortDirection direction;
        private PropertyDescriptor property;

        protected override bool SupportsSortingCore => true;
        protected override bool IsSortedCore => sorted;
        protected override ListSortDirection SortDirectionCore => direction;
        protected override PropertyDescriptor SortPropertyCore => property;

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection dir)
        {
            List<T> items = Items.ToList();
            items = (dir == ListSortDirection.Ascending ? items.OrderBy(i => prop.GetValue(i)) : items.OrderByDescending(i => prop.GetValue(i))).ToList();
            Items.Clear();
            foreach (T item in items)
                Items.Add(item);
            sorted = true;
            direction = dir;
            property = prop;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            sorted = false;
        }
    }
}
