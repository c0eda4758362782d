using System.Drawing;
using Brimeto.Vce.Geometry;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;
using System;

namespace Brimeto.Sdk.UI.Testing
{
    public class UIElementAdapterFake : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded,
        IMouseEventAdapter
    {
        public double MinWidth { get; set; }
        public double MinHeight { get; set; }
        public Func<(string dataFormat, object item, CuiDragDropEffects effect)> GetDragDataFunc { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }

        private CuiVisibility m_Visibility;

        public CuiVisibility Visibility
        {
            get => m_Visibility;
            set
            {
                // Equal values return early, so reassigning the current visibility raises nothing;
                // the callback receives this element, so one handler can serve many elements.
                if (m_Visibility == value) return;

                m_Visibility = value;
                OnIsVisibleChangedAction?.Invoke(this);
            }
        }

        /// <summary>
        /// Defaults to true because UiElementFocusManager refuses focus to elements that are
        /// disabled.
        /// </summary>
        public bool IsEnabled { get; set; } = true;
        public CuiWidth Width { get; set; }
        public Action<IUIElementAdapter> OnIsVisibleChangedAction { get; set; }
        public Func<MenuItemController> ContextMenuFunc { get; set; }
        public Action<CuiModifierKeys> OnMouseDownAction { get; set; }
        public Action OnMouseEnterAction { get; set; }
        public Action OnMouseLeaveAction { get; set; }
        public Action<CuiModifierKeys> OnMouseClickAction { get; set; }
        public Action<CuiModifierKeys> OnMouseDoubleClickAction { get; set; }
        public Action<System.Drawing.Point> OnMouseMoveAction { get; set; }
        public CuiMarginConfig MarginConfig { get; set; }
        public CuiHeight Height { get; set; }
        public Action LoadedAction { get; set; }
        public Action UnloadedAction { get; set; }
        public Func<ICommandControlsService, IUIElementAdapter> ToolTipFunc { get; set; }
        public Action<(double newWidth, double newHeight)> OnSizeChangedAction { get; set; }

    }
}
