namespace EVNETO.GUI.DataEx
{
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// A binding list sorted by one property: ApplySortCore reorders the items by the property's
    /// values (compared as IComparable, nulls first) and RemoveSortCore puts back the order they
    /// had before.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool _isSorted;
        private PropertyDescriptor _sortProperty;
        private ListSortDirection _sortDirection = ListSortDirection.Ascending;
        private List<T> _unsortedItems;

        public SortableBindingList()
        {
        }

        public SortableBindingList(IList<T> list) : base(list)
        {
        }

        /// <summary>
        /// Compares two values of the named property for sorting; null leaves it to the default
        /// comparison.
        /// </summary>
        public event System.Func<string, object, object, int?> Comparison;

        protected override bool SupportsSortingCore => true;
        protected override bool IsSortedCore => _isSorted;
        protected override PropertyDescriptor SortPropertyCore => _sortProperty;
        protected override ListSortDirection SortDirectionCore => _sortDirection;

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            if (prop == null)
            {
                return;
            }
            if (!_isSorted)
            {
                _unsortedItems = new List<T>(Items);
            }
            var items = new List<T>(Items);
            // A stable sort, so equal values keep their order.
            var indexed = new List<KeyValuePair<int, T>>();
            for (int i = 0; i < items.Count; i++)
            {
                indexed.Add(new KeyValuePair<int, T>(i, items[i]));
            }
            indexed.Sort((a, b) =>
            {
                var va = prop.GetValue(a.Value);
                var vb = prop.GetValue(b.Value);
                int result = Comparison?.Invoke(prop.Name, va, vb) ?? CompareValues(va, vb);
                if (direction == ListSortDirection.Descending)
                {
                    result = -result;
                }
                return result != 0 ? result : a.Key.CompareTo(b.Key);
            });

            _sortProperty = prop;
            _sortDirection = direction;
            _isSorted = true;
            Reload(indexed.ConvertAll(p => p.Value));
        }

        protected override void RemoveSortCore()
        {
            if (!_isSorted)
            {
                return;
            }
            _isSorted = false;
            _sortProperty = null;
            if (_unsortedItems != null)
            {
                var keep = new List<T>();
                foreach (var item in _unsortedItems)
                {
                    if (Items.Contains(item))
                    {
                        keep.Add(item);
                    }
                }
                foreach (var item in Items)
                {
                    if (!keep.Contains(item))
                    {
                        keep.Add(item);
                    }
                }
                _unsortedItems = null;
                Reload(keep);
            }
        }

        private void Reload(List<T> items)
        {
            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            try
            {
                Items.Clear();
                foreach (var item in items)
                {
                    Items.Add(item);
                }
            }
            finally
            {
                RaiseListChangedEvents = raise;
            }
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        private static int CompareValues(object a, object b)
        {
            if (a == null)
            {
                return b == null ? 0 : -1;
            }
            if (b == null)
            {
                return 1;
            }
            var comparable = a as System.IComparable;
            if (comparable != null && a.GetType() == b.GetType())
            {
                return comparable.CompareTo(b);
            }
            return string.Compare(a.ToString(), b.ToString(), System.StringComparison.CurrentCulture);
        }
    }
}
