/*
 * Holds check box settings and callbacks as auto-properties, with IsChecked the one property that
 * has behaviour. It keeps a three-state value in a private field and raises
 * OnIsCheckedChangedAction only when that value actually changes. Focus always returns false, and
 * Focused has no setter, so it always reads false.
 */
using System;
using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
    public class ExplorerUICheckBoxAdapter : ICheckBoxAdapter
    {
        public string Name { get; set; }
        public object Tag { get; set; }
        public CuiVisibility Visibility { get; set; }
        public CuiHeight Height { get; set; }
        public CuiWidth Width { get; set; }
        public bool IsEnabled { get; set; }
        public Action<IUIElementAdapter> OnIsVisibleChangedAction { get; set; }

        public Func<MenuItemController> ContextMenuFunc { get; set; }
        public Func<ICommandControlsService, IUIElementAdapter> ToolTipFunc { get; set; }
        public Action<(double, double)> OnSizeChangedAction { get; set; }
        public Action LoadedAction { get; set; }
        public Action UnloadedAction { get; set; }
        public bool Focus()
        {
            return false;
        }

        public bool Focused { get; }
        public Action OnGotFocusAction { get; set; }
        public Action OnLostFocusAction { get; set; }

        public IUIElementAdapter Content { get; set; }

        // Nullable, to account for the possibility of the control having all three states (indeterminate, checked, unchecked)
        public bool? IsChecked
        {
            get => _isChecked;
            set
            {
                // Nullable equality compares both presence and value, so assigning true when
                // already true, or null when already null, raises nothing, while true to null
                // counts as a change.
                if (_isChecked == value) return;

                _isChecked = value;

                // Runs after the field is updated, so a handler reading IsChecked sees the new
                // value; nothing is raised when no callback is assigned.
                if (OnIsCheckedChangedAction != null && OnIsCheckedChangedAction.GetInvocationList().Length != 0) OnIsCheckedChangedAction();
            }
        }

        public Action OnIsCheckedChangedAction { get; set; }

        public CuiMarginConfig MarginConfig { get; set; }
        public Action<CuiModifierKeys> OnMouseDownAction { get; set; }
        public Action OnMouseEnterAction { get; set; }
        public Action OnMouseLeaveAction { get; set; }
        public Action<CuiModifierKeys> OnMouseClickAction { get; set; }
        public Action<CuiModifierKeys> OnMouseDoubleClickAction { get; set; }
        public Action<Point> OnMouseMoveAction { get; set; }
        public double MinWidth { get; set; }
        public double MinHeight { get; set; }
        public Func<(string, object, CuiDragDropEffects)> GetDragDataFunc { get; set; }

        /// <summary>
        /// Starts as null, meaning indeterminate, until IsChecked is first assigned.
        /// </summary>
        private bool? _isChecked;
    }
}
