/*
 * Holds button settings and callbacks as plain auto-properties with no change notification, so
 * assigning a property only stores the value. Outside those properties, the only logic is in Focus
 * and ClickTheButton.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using ReactiveUI;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
    public class ButtonAdapter : IButtonAdapter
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
        /// <summary>
        /// Returns true without setting Focused or invoking OnGotFocusAction, so callers see
        /// success while focus state stays whatever was last assigned.
        /// </summary>
        public bool Focus()
        {
            return true;
        }

        /// <summary>
        /// Independent of Focus(): nothing in this class updates it, so it reflects only what
        /// callers set.
        /// </summary>
        public bool Focused { get; set; }
        public Action OnGotFocusAction { get; set; }
        public Action OnLostFocusAction { get; set; }

        public string Caption { get; set; }
        public object Content { get; set; }
        public Action OnClickAction { get; set; }
        public bool IsDefault { get; set; }
        public bool IsCancel { get; set; }

        /// <summary>
        /// Does nothing when no click callback is assigned; otherwise runs it synchronously, so its
        /// exceptions reach the caller. IsEnabled is not consulted here, so the callback runs even
        /// when the adapter is disabled.
        /// </summary>
        public void ClickTheButton()
        {
            if (OnClickAction == null)
                return;
            OnClickAction();
        }

        public CuiButtonStyle Style { get; set; }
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
    }
}
