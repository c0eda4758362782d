/*
 * Wraps one model object together with the UI element that displays it, and adds a selection flag
 * on top. The flag raises the OnIsSelectedChanged callback only when its value actually changes,
 * and the tree controller hooks that callback to rebuild its selection list. Every other member
 * passes straight through to the wrapped element adapter, so the item keeps no copies of layout,
 * mouse or drag settings.
 */
using System;
using System.Drawing;

namespace Brimeto.Sdk.UI
{
    public class TreeViewItem<T> : ITreeViewItem<T>
    {
        /// <summary>
        /// The element that actually displays this item; it is set only in the constructor and is
        /// the target of all forwarded members.
        /// </summary>
        private IUIElementAdapter _uiElementAdapter;
        private bool _isSelected = false;
        private Action<ITreeViewItem> _onIsSelectedChanged;
        /// <summary>
        /// The model object this item stands for, fixed at construction and returned by Object.
        /// </summary>
        private readonly T _o;

        public TreeViewItem(T o, IUIElementAdapter uiElementAdapter)
        {
            _o = o;
            _uiElementAdapter = uiElementAdapter;
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // Assigning the current value returns early without the callback, so setting true
                // and then true again notifies once, not twice.
                if (value == _isSelected)
                    return;

                // The field is updated before the callback runs, so a handler that reads
                // IsSelected, as the controller's rescan does, already sees the new value.
                _isSelected = value;
                _onIsSelectedChanged?.Invoke(this);
            }
        }

        /// <summary>
        /// A plain stored delegate rather than an event. Subscribers combine with += on the
        /// property, which reads, combines and writes it back, while assigning with = replaces
        /// every earlier handler.
        /// </summary>
        public Action<ITreeViewItem> OnIsSelectedChanged { get => _onIsSelectedChanged; set => _onIsSelectedChanged = value; }

        public T Object => _o;

        #region IUIElementAdapter

        /// <summary>
        /// Each member reads and writes the adapter directly, so changes made through the adapter
        /// show up here and changes made here reach the adapter at once.
        /// </summary>
        public CuiMarginConfig MarginConfig
        {
            get => _uiElementAdapter.MarginConfig;
            set => _uiElementAdapter.MarginConfig = value;
        }

        public Action LoadedAction
        {
            get => _uiElementAdapter.LoadedAction;
            set => _uiElementAdapter.LoadedAction = value;
        }

        public Action UnloadedAction
        {
            get => _uiElementAdapter.UnloadedAction;
            set => _uiElementAdapter.UnloadedAction = value;
        }

        public Action<CuiModifierKeys> OnMouseDownAction
        {
            get => _uiElementAdapter.OnMouseDownAction;
            set => _uiElementAdapter.OnMouseDownAction = value;
        }

        public Action OnMouseEnterAction
        {
            get => _uiElementAdapter.OnMouseEnterAction;
            set => _uiElementAdapter.OnMouseEnterAction = value;
        }

        public Action OnMouseLeaveAction
        {
            get => _uiElementAdapter.OnMouseLeaveAction;
            set => _uiElementAdapter.OnMouseLeaveAction = value;
        }

        public Action<CuiModifierKeys> OnMouseClickAction
        {
            get => _uiElementAdapter.OnMouseClickAction;
            set => _uiElementAdapter.OnMouseClickAction = value;
        }

        public Action<CuiModifierKeys> OnMouseDoubleClickAction
        {
            get => _uiElementAdapter.OnMouseDoubleClickAction;
            set => _uiElementAdapter.OnMouseDoubleClickAction = value;
        }

        public Action<Point> OnMouseMoveAction
        {
            get => _uiElementAdapter.OnMouseMoveAction;
            set => _uiElementAdapter.OnMouseMoveAction = value;
        }

        public double MinWidth
        {
            get => _uiElementAdapter.MinWidth;
            set => _uiElementAdapter.MinWidth = value;
        }

        public double MinHeight
        {
            get => _uiElementAdapter.MinHeight;
            set => _uiElementAdapter.MinHeight = value;
        }

        public Func<(string dataFormat, object item, CuiDragDropEffects effect)> GetDragDataFunc
        {
            get => _uiElementAdapter.GetDragDataFunc;
            set => _uiElementAdapter.GetDragDataFunc = value;
        }

        public string Name
        {
            get => _uiElementAdapter.Name;
            set => _uiElementAdapter.Name = value;
        }

        public object Tag
        {
            get => _uiElementAdapter.Tag;
            set => _uiElementAdapter.Tag = value;
        }

        public CuiVisibility Visibility
        {
            get => _uiElementAdapter.Visibility;
            set => _uiElementAdapter.Visibility = value;
        }

        public CuiHeight Height
        {
            get => _uiElementAdapter.Height;
            set => _uiElementAdapter.Height = value;
        }

        public CuiWidth Width
        {
            get => _uiElementAdapter.Width;
            set => _uiElementAdapter.Width = value;
        }

        public bool IsEnabled
        {
            get => _uiElementAdapter.IsEnabled;
            set => _uiElementAdapter.IsEnabled = value;
        }

        public Action<IUIElementAdapter> OnIsVisibleChangedAction
        {
            get => _uiElementAdapter.OnIsVisibleChangedAction;
            set => _uiElementAdapter.OnIsVisibleChangedAction = value;
        }

        public Func<MenuItemController> ContextMenuFunc
        {
            get => _uiElementAdapter.ContextMenuFunc;
            set => _uiElementAdapter.ContextMenuFunc = value;
        }

        public Func<ICommandControlsService, IUIElementAdapter> ToolTipFunc
        {
            get => _uiElementAdapter.ToolTipFunc;
            set => _uiElementAdapter.ToolTipFunc = value;
        }

        public Action<(double newWidth, double newHeight)> OnSizeChangedAction
        {
            get => _uiElementAdapter.OnSizeChangedAction;
            set => _uiElementAdapter.OnSizeChangedAction = value;
        }

        #endregion
    }
}
