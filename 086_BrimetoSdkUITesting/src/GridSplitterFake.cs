/*
 * Grid splitter test double that wraps another element adapter and forwards most of its properties
 * to it, so the splitter and the adapter share that state. Loaded, unloaded and mouse actions cast
 * the wrapped adapter to IHandleLoadedAndUnloaded or IMouseEventAdapter on every access. The
 * adapter passed in must therefore implement both interfaces, or those members throw
 * InvalidCastException. OnMouseMoveAction, MinWidth, MinHeight and ColorScheme are stored on the
 * splitter itself.
 */
using System;
using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI.Testing
{
    public class GridSplitterFake : IGridSplitter
    {
        private IUIElementAdapter _uiElementAdapter;

        /// <summary>
        /// The adapter is not null-checked, so a null adapter makes the first forwarded access
        /// throw NullReferenceException.
        /// </summary>
        public GridSplitterFake(IUIElementAdapter uiElementAdapter)
        {
            _uiElementAdapter = uiElementAdapter;
        }



        /// <summary>
        /// Forwarding means a value set on the splitter is read back through the adapter: setting
        /// MarginConfig here changes the adapter's MarginConfig too.
        /// </summary>
        public CuiMarginConfig MarginConfig
        {
            get => _uiElementAdapter.MarginConfig;
            set => _uiElementAdapter.MarginConfig = value;
        }
        public Action LoadedAction
        {
            // The cast is repeated on each get and set, so a later change to the adapter's
            // LoadedAction is visible here.
            get => ((IHandleLoadedAndUnloaded)_uiElementAdapter).LoadedAction;
            set => ((IHandleLoadedAndUnloaded)_uiElementAdapter).LoadedAction = value;
        }

        public Action UnloadedAction
        {
            get => ((IHandleLoadedAndUnloaded)_uiElementAdapter).UnloadedAction;
            set => ((IHandleLoadedAndUnloaded)_uiElementAdapter).UnloadedAction = value;
        }

        public Action<CuiModifierKeys> OnMouseDownAction
        {
            // Mouse actions live on the wrapped adapter, so whatever raises them there also runs
            // the actions set through the splitter.
            get => ((IMouseEventAdapter)_uiElementAdapter).OnMouseDownAction;
            set => ((IMouseEventAdapter)_uiElementAdapter).OnMouseDownAction = value;
        }
        public Action OnMouseEnterAction
        {
            get => ((IMouseEventAdapter)_uiElementAdapter).OnMouseEnterAction;
            set => ((IMouseEventAdapter)_uiElementAdapter).OnMouseEnterAction = value;
        }
        public Action OnMouseLeaveAction
        {
            get => ((IMouseEventAdapter)_uiElementAdapter).OnMouseLeaveAction;
            set => ((IMouseEventAdapter)_uiElementAdapter).OnMouseLeaveAction = value;
        }
        public Action<CuiModifierKeys> OnMouseClickAction
        {
            get => ((IMouseEventAdapter)_uiElementAdapter).OnMouseClickAction;
            set => ((IMouseEventAdapter)_uiElementAdapter).OnMouseClickAction = value;
        }
        public Action<CuiModifierKeys> OnMouseDoubleClickAction
        {
            get => ((IMouseEventAdapter)_uiElementAdapter).OnMouseDoubleClickAction;
            set => ((IMouseEventAdapter)_uiElementAdapter).OnMouseDoubleClickAction = value;
        }

        /// <summary>
        /// Kept on the splitter and not forwarded, so the wrapped adapter never sees this action.
        /// </summary>
        public Action<Point> OnMouseMoveAction { get; set; }

        /// <summary>
        /// Local value. The wrapped adapter's size limits are not read or changed.
        /// </summary>
        public double MinWidth { get; set; }

        public double MinHeight { get; set; }
        /// <summary>
        /// Drag data comes from the wrapped adapter's function.
        /// </summary>
        public Func<(string, object, CuiDragDropEffects)> GetDragDataFunc { get => _uiElementAdapter.GetDragDataFunc; set => _uiElementAdapter.GetDragDataFunc = value; }

        public string Name { get => _uiElementAdapter.Name; set => _uiElementAdapter.Name = value; }
        public object Tag { get => _uiElementAdapter.Tag; set => _uiElementAdapter.Tag = value; }
        public CuiVisibility Visibility { get => _uiElementAdapter.Visibility; set => _uiElementAdapter.Visibility = value; }
        public CuiHeight Height { get => _uiElementAdapter.Height; set => _uiElementAdapter.Height = value; }
        public CuiWidth Width { get => _uiElementAdapter.Width; set => _uiElementAdapter.Width = value; }

        public bool IsEnabled { get => _uiElementAdapter.IsEnabled; set => _uiElementAdapter.IsEnabled = value; }
        public Action<IUIElementAdapter> OnIsVisibleChangedAction { get => _uiElementAdapter.OnIsVisibleChangedAction; set => _uiElementAdapter.OnIsVisibleChangedAction = value; }
        public Func<MenuItemController> ContextMenuFunc { get => _uiElementAdapter.ContextMenuFunc; set => _uiElementAdapter.ContextMenuFunc = value; }
        public Func<ICommandControlsService, IUIElementAdapter> ToolTipFunc { get => _uiElementAdapter.ToolTipFunc; set => _uiElementAdapter.ToolTipFunc = value; }
        public Action<(double newWidth, double newHeight)> OnSizeChangedAction { get => _uiElementAdapter.OnSizeChangedAction; set => _uiElementAdapter.OnSizeChangedAction = value; }
        /// <summary>
        /// Stored locally. It does not reach the wrapped adapter.
        /// </summary>
        public CuiColorScheme ColorScheme { get; set; }
    }
}
