/*
 * Keeps a combo box filled with checkable items and reports when the user changes their checked
 * states. On each load it subscribes to the items observable and rebuilds the item list from every
 * emitted sequence; unload drops that subscription. Opening the drop-down snapshots which objects
 * are checked and which are null-checked, and may append a create-new entry. Closing compares the
 * current states with that snapshot in both directions and, on any difference, raises the change
 * event, which also feeds the exposed observable. The closed-box text is refreshed after each fill
 * and each close.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using ReactiveUI;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{/// <summary>
 /// The combobox can have items which are checked and others which are unchecked. It's also possible to have "null checked" items - entries that are neither unchecked nor checked. 
 /// This controller handles those states so view models and UI shouldn't need to deal with those complexities. 
 /// The items and their checked state are taken from the observable returned by the delegate given on the constructor, each time the view is loaded. 
 /// When the combo box closes with changed checked states, the items and their states are reported through ItemsIsCheckedStateChanged.
 /// </summary>
    public class ComboBoxChecklistController<T> : IComboboxChecklistControl<T> where T : class
    {
        /// <summary>
        /// Wraps one source object with its display name and three-state check value; the setters
        /// raise change notifications only when the value differs.
        /// </summary>
        public class CheckableListItem<TInner> : ReactiveObject, IIsCheckable, IName
        {
            private string _name;
            private bool? _isChecked;
            private readonly TInner _innerObject;

            public CheckableListItem(Func<TInner, string> nameFunc, TInner theObject, bool? isChecked)
            {
                // A null name delegate falls back to the object's ToString, which throws if the
                // object itself is null.
                nameFunc = nameFunc ?? (x => x.ToString());
                Name = nameFunc(theObject);
                IsChecked = isChecked;
                _innerObject = theObject;
            }

            public string Name
            {
                get => _name;
                set
                {
                    this.RaiseAndSetIfChanged(ref _name, value);
                }
            }

            public bool? IsChecked
            {
                get => _isChecked;
                set
                {
                    this.RaiseAndSetIfChanged(ref _isChecked, value);
                }
            }

            public TInner Object => _innerObject;
        }

        private readonly IComboBoxAdapter _combobox;
        private readonly Func<T, string> _displayNameFunc;
        private EventHandler _itemsIsCheckedStateChanged;
        private readonly IObservable<IEnumerable<(T item, bool? isChecked)>> _itemsAndIsCheckedStateChanged;
        private Action _createNewItemAction;

        public ComboBoxChecklistController(IComboBoxAdapter combobox, 
                                           Func<IObservable<IEnumerable<(T item, bool? isChecked)>>> itemsAndIsCheckedStateObs, 
                                           Func<string> getTextToBeDisplayedInClosedComboBoxFunc,
                                           IHandleLoadedAndUnloaded loadedAndUnloaded,
                                           Func<T, string> displayNameFunc = null)
        {
            _combobox = combobox;
            _displayNameFunc = displayNameFunc ?? (t => t.ToString());

            // turning .NET event into observable
            var itemsIsCheckedStateChanged =
                Observable.FromEventPattern(h => ItemsIsCheckedStateChanged += h, h => ItemsIsCheckedStateChanged -= h);

            // The event's sender carries the tuple sequence, so each raise of the event becomes
            // one emission of that sequence.
            _itemsAndIsCheckedStateChanged = itemsIsCheckedStateChanged.Select(x => x.Sender).Cast<IEnumerable<(T item, bool? isChecked)>>();

            System.Action disposeAction = null;
            // One instance of the create-new entry is reused, so the closed handler can find and
            // remove it by equality.
            var createnewobjectitem = new ListItem(StringTable.ComboBox_NewEntityText, true);
            // Snapshots of checked and null-checked objects, retaken at each drop-down opening and
            // set to null after each close.
            List<T> checkedItems = ItemsThatAreChecked.ToList();
            List<T> nullCheckedItems = ItemsThatAreNullChecked.ToList();

            loadedAndUnloaded.LoadedAction += OnLoaded;

            void OnLoaded()
            {
                // Disposing any earlier subscription first keeps a repeated load from leaving two
                // subscriptions that would both rebuild the list.
                disposeAction?.Invoke();
                disposeAction = itemsAndIsCheckedStateObs().Subscribe(a =>
                {
                    // Each emission replaces the whole list rather than merging, so checked states
                    // come only from the emitted tuples.
                    _combobox.Items.Clear();
                    _combobox.AddRange(a.Select(n => new CheckableListItem<T>(_displayNameFunc, n.item, n.isChecked)).ToArray());
                    _combobox.TextThatShowsUpWhenTheComboBoxIsClosed = getTextToBeDisplayedInClosedComboBoxFunc();
                }).Dispose;
            }

            loadedAndUnloaded.UnloadedAction += OnUnloaded;

            void OnUnloaded()
            {
                disposeAction?.Invoke();
                disposeAction = null;
            }

            _combobox.ComboBoxDropDownAction += ComboboxDropdownDelegate;

            void ComboboxDropdownDelegate()
            {
                // The create-new entry is added only while an action is set to handle it.
                if (CreateNewItemAction != null)
                {
                    _combobox.Items.Add(createnewobjectitem);
                }
                checkedItems = ItemsThatAreChecked.ToList();
                nullCheckedItems = ItemsThatAreNullChecked.ToList();
            }

            _combobox.ComboBoxDropDownClosedAction += ComboboxDropDownDelegate;

            void ComboboxDropDownDelegate()
            {
                var createNewItemClicked = Equals(_combobox.SelectedItem, createnewobjectitem);
                _combobox.Items.Remove(createnewobjectitem);
                // Set differences in both directions catch items that became checked, stopped
                // being checked, or entered or left the null state. For example, with a snapshot
                // of checked {A} and current {A, B}, the second Except yields B and the event
                // fires. Reordering alone does not count.
                if (checkedItems.Except(ItemsThatAreChecked).Any() ||
                    ItemsThatAreChecked.Except(checkedItems).Any() ||
                    nullCheckedItems.Except(ItemsThatAreNullChecked).Any() ||
                    ItemsThatAreNullChecked.Except(nullCheckedItems).Any())
                {
                    // The sender is a lazy query over the items, so it reflects whatever the combo
                    // box holds when a handler enumerates it.
                    _itemsIsCheckedStateChanged?.Invoke(
                        _combobox.Items.OfType<CheckableListItem<T>>().Select(x => (x.Object, x.IsChecked)), EventArgs.Empty);
                }

                if (createNewItemClicked)
                {
                    // This runs after the change event, so handlers see the new states before the
                    // create action runs.
                    CreateNewItemAction();
                }

                _combobox.TextThatShowsUpWhenTheComboBoxIsClosed = getTextToBeDisplayedInClosedComboBoxFunc();
                checkedItems = null;
                nullCheckedItems = null;
            }
        }

        /// <summary>
        /// Only true counts as checked; false and null are excluded, and null-checked items are
        /// listed by the next property.
        /// </summary>
        private IEnumerable<T> ItemsThatAreChecked => _combobox.Items.OfType<CheckableListItem<T>>()
            .Where(x => x.IsChecked.GetValueOrDefault(false)).Select(x => x.Object);
        private IEnumerable<T> ItemsThatAreNullChecked => _combobox.Items.OfType<CheckableListItem<T>>()
            .Where(x => x.IsChecked == null).Select(x => x.Object);

        public string CheckedItemsString
        {
            get
            {
                var result = string.Empty;
                foreach (var item in ItemsThatAreChecked)
                {
                    // For example, with names A and B and a separator of ',', this builds "A, B, "
                    // and TrimEnd turns it into "A, B".
                    result += _displayNameFunc(item) + CultureInfo.CurrentCulture.NumberFormat.CurrencyGroupSeparator + " ";
                }

                if (result.Length > 0)
                {
                    return result.TrimEnd(',', ' ');
                }
                return result;
            }
        }

        public event EventHandler ItemsIsCheckedStateChanged
        {
            add => _itemsIsCheckedStateChanged += value;
            remove => _itemsIsCheckedStateChanged -= value;
        }

        /// <summary>
        /// Emits once per raise of the change event, with the tuple sequence that was sent as the
        /// sender.
        /// </summary>
        public IObservable<IEnumerable<(T, bool? )>> ItemsAndIsCheckedStateObservable => _itemsAndIsCheckedStateChanged;

        public Action CreateNewItemAction
        {
            get => _createNewItemAction;
            set => _createNewItemAction = value;
        }
    }
}
