/*
 * A tree view over a root object of type T whose child items hold TLeaf objects; selection changes
 * are passed on as an array of items.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.Sdk.UI
{
    public interface ITreeViewAdapter<T, TLeaf> : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter
    {
        T RootItem { get; set; }
        ITreeViewItem<T, TLeaf> RootTreeViewItem { get; }
        IEnumerable<ITreeViewItem> Items { get; }
        void ExpandAll();
        void CollapseAll();
        Action<ITreeViewItem[]> OnSelectedItemsChanged { get; set; }
    }
}
