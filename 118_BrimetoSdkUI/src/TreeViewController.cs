/*
 * Shows a tree of one root object inside a content control and keeps track of which of its items
 * are selected. Setting RootItem builds the view through the content function, expands it fully
 * and hooks each item's selection callback. After that, any selection change walks the whole tree
 * again and reports every selected item. Items, ExpandAll and CollapseAll each walk the tree
 * recursively through Expandables. The ITreeViewAdapter members hold no state of their own and
 * pass straight through to the current root view item, so RootItem has to be set before any of
 * them is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.UI
{
    public class TreeViewController<T, TLeaf> : ITreeViewAdapter<T, TLeaf>
    {
        private ITreeViewItem<T, TLeaf> _rootTreeViewItem;
        private T _rootItem;
        /// <summary>
        /// Maps the root object to a factory that builds the root view item once it is given an
        /// ICommandControlsService; the setter passes that factory unchanged to UpdateContent.
        /// </summary>
        private readonly Func<T, Func<ICommandControlsService, ITreeViewItem<T, TLeaf>>> _contentFunc;
        private readonly IHaveContent _contentControl;
        private Action<ITreeViewItem[]> _onSelectedItemsChanged;

        public TreeViewController(IHaveContent contentControl, Func<T, Func<ICommandControlsService, ITreeViewItem<T, TLeaf>>> contentFunc)
        {
            _contentControl = contentControl;
            _contentFunc = contentFunc;
        }

        public T RootItem
        {
            get => _rootItem;
            set
            {
                _rootItem = value;

                // Replaces the whole displayed content. The returned element must be an
                // ITreeViewItem<T, TLeaf>, because the as-cast gives null otherwise and the next
                // line dereferences the result.
                _rootTreeViewItem = _contentControl.UpdateContent(_contentFunc(_rootItem)) as ITreeViewItem<T, TLeaf>;

                _rootTreeViewItem.IsExpanded = true;

                // Do the expansion here.
                ExpandAll();

                // Subscribes each item yielded by Items with +=, so handlers already set on an
                // item are kept. This runs after expansion and reaches every node, whether it is
                // expanded or not.
                foreach (var i in Items)
                {
                    i.OnIsSelectedChanged += OnIsSelectedChanged;
                }
            }
        }

        public ITreeViewItem<T, TLeaf> RootTreeViewItem => _rootTreeViewItem;

        public IEnumerable<ITreeViewItem> Items
        {
            get
            {
                // The root level items are useful here, too. So start with them.
                foreach (var item in EnumerateIf(_rootTreeViewItem))
                    yield return item;
            }
        }

        /// <summary>
        /// Pre-order depth-first walk: it yields the node itself when it is an ITreeViewItem, then
        /// goes through its children in array order, recursing into expandable ones and yielding
        /// the rest directly. For a root R with children A (holding A1) and leaf B, the order is R,
        /// A, A1, B. Expansion state is never checked, and an empty Expandables array yields only
        /// the node itself.
        /// </summary>
        private IEnumerable<ITreeViewItem> EnumerateIf(IIsExpandable expandable)
        {
            if (expandable is ITreeViewItem treeViewItem)
            {
                yield return treeViewItem;
            }

            var ii = expandable.Expandables;
            for (var i = 0; i < ii.Length; i++)
            {
                var ee = ii[i];

                if (!(ee is IIsExpandable e))
                {
                    yield return ee;

                    continue;
                }

                foreach (var item in EnumerateIf(e))
                    yield return item;
            }
        }

        public void ExpandAll() => ExpandAll(_rootTreeViewItem);

        /// <summary>
        /// Sets the flag on a node before its children, and recurses only into children that are
        /// IIsExpandable; other children are left alone. CollapseAll reuses this with false, so the
        /// root collapses as well.
        /// </summary>
        private void ExpandAll(IIsExpandable itemsSource, bool isExpanded = true)
        {
            itemsSource.IsExpanded = isExpanded;

            foreach (var item in itemsSource.Expandables.OfType<IIsExpandable>())
                ExpandAll(item, isExpanded);
        }

        public void CollapseAll() => ExpandAll(_rootTreeViewItem, false);

        public Action<ITreeViewItem[]> OnSelectedItemsChanged
        {
            get => _onSelectedItemsChanged;
            set => _onSelectedItemsChanged = value;
        }

        #region ITreeViewAdapter
        /// <summary>
        /// Every member from here on forwards to the current root view item and stores nothing
        /// here. Values set before a later RootItem assignment therefore stay on the replaced view
        /// item and do not carry over to the new one.
        /// </summary>
        public CuiMarginConfig MarginConfig
        {
            get => _rootTreeViewItem.MarginConfig;
            set => _rootTreeViewItem.MarginConfig = value;
        }

        public Action LoadedAction
        {
            get => _rootTreeViewItem.LoadedAction;
            set => _rootTreeViewItem.LoadedAction = value;
        }

        public Action UnloadedAction
        {
            get => _rootTreeViewItem.UnloadedAction;
            set => _rootTreeViewItem.UnloadedAction = value;
        }

        public Action<CuiModifierKeys> OnMouseDownAction
        {
            get => _rootTreeViewItem.OnMouseDownAction;
            set => _rootTreeViewItem.OnMouseDownAction = value;
        }

        public Action OnMouseEnterAction
        {
            get => _rootTreeViewItem.OnMouseEnterAction;
            set => _rootTreeViewItem.OnMouseEnterAction = value;
        }

        public Action OnMouseLeaveAction
        {
            get => _rootTreeViewItem.OnMouseLeaveAction;
            set => _rootTreeViewItem.OnMouseLeaveAction = value;
        }

        public Action<CuiModifierKeys> OnMouseClickAction
        {
            get => _rootTreeViewItem.OnMouseClickAction;
            set => _rootTreeViewItem.OnMouseClickAction = value;
        }

        public Action<CuiModifierKeys> OnMouseDoubleClickAction
        {
            get => _rootTreeViewItem.OnMouseDoubleClickAction;
            set => _rootTreeViewItem.OnMouseDoubleClickAction = value;
        }

        public Action<System.Drawing.Point> OnMouseMoveAction
        {
            get => _rootTreeViewItem.OnMouseMoveAction;
            set => _rootTreeViewItem.OnMouseMoveAction = value;
        }

        public double MinWidth
        {
            get => _rootTreeViewItem.MinWidth;
            set => _rootTreeViewItem.MinWidth = value;
        }

        public double MinHeight
        {
            get => _rootTreeViewItem.MinHeight;
            set => _rootTreeViewItem.MinHeight = value;
        }

        public Func<(string dataFormat, object item, CuiDragDropEffects effect)> GetDragDataFunc
        {
            get => _rootTreeViewItem.GetDragDataFunc;
            set => _rootTreeViewItem.GetDragDataFunc = value;
        }

        public string Name
        {
            get => _rootTreeViewItem.Name;
            set => _rootTreeViewItem.Name = value;
        }

        public object Tag
        {
            get => _rootTreeViewItem.Tag;
            set => _rootTreeViewItem.Tag = value;
        }

        public CuiVisibility Visibility
        {
            get => _rootTreeViewItem.Visibility;
            set => _rootTreeViewItem.Visibility = value;
        }

        public CuiHeight Height
        {
            get => _rootTreeViewItem.Height;
            set => _rootTreeViewItem.Height = value;
        }

        public CuiWidth Width
        {
            get => _rootTreeViewItem.Width;
            set => _rootTreeViewItem.Width = value;
        }

        public bool IsEnabled
        {
            get => _rootTreeViewItem.IsEnabled;
            set => _rootTreeViewItem.IsEnabled = value;
        }

        public Action<IUIElementAdapter> OnIsVisibleChangedAction
        {
            get => _rootTreeViewItem.OnIsVisibleChangedAction;
            set => _rootTreeViewItem.OnIsVisibleChangedAction = value;
        }

        public Func<MenuItemController> ContextMenuFunc
        {
            get => _rootTreeViewItem.ContextMenuFunc;
            set => _rootTreeViewItem.ContextMenuFunc = value;
        }

        public Func<ICommandControlsService, IUIElementAdapter> ToolTipFunc
        {
            get => _rootTreeViewItem.ToolTipFunc;
            set => _rootTreeViewItem.ToolTipFunc = value;
        }

        public Action<(double newWidth, double newHeight)> OnSizeChangedAction
        {
            get => _rootTreeViewItem.OnSizeChangedAction;
            set => _rootTreeViewItem.OnSizeChangedAction = value;
        }

        /// <summary>
        /// Ignores which item changed and scans the whole tree again, so the array holds every
        /// selected item in Items order and is empty when none is selected. With no callback set,
        /// it returns before walking the tree.
        /// </summary>
        private void OnIsSelectedChanged(ITreeViewItem item)
        {
            if (_onSelectedItemsChanged == null)
                return;

            var selection = Items.Where(x => x.IsSelected).ToArray();

            _onSelectedItemsChanged(selection);
        }
    }

    #endregion
}
