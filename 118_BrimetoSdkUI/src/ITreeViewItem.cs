using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// A tree item holding an object of type T; T is covariant.
    /// </summary>
    public interface ITreeViewItem<out T> : ITreeViewItem
    {
        /// <summary>
        /// The wrapped object.
        /// </summary>
        T Object { get; }
    }
    /// <summary>
    /// A tree item that can expand and has leaf children.
    /// </summary>
    public interface ITreeViewItem<out T, TLeaf> : ITreeViewItem<T>, IIsExpandable
    {
        /// <summary>
        /// Leaf children are wrapped as ITreeViewItem of TLeaf.
        /// </summary>
        ITreeViewItem<TLeaf>[] Children { get; set; }
    }
    /// <summary>
    /// The base for any tree item, carrying the selection state.
    /// </summary>
    public interface ITreeViewItem : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter
    {
        //CAD-19034 Send a guarentee that the object's Text property is updated before this action is called
        bool IsSelected { get; set; }
        /// <summary>
        /// Invoked with the item whose selection changed.
        /// </summary>
        Action<ITreeViewItem> OnIsSelectedChanged { get; set; }
    }
}
