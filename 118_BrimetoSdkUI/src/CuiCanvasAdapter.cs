using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Controls;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// The adapter of a WPF canvas: the element state the SDK's adapters share, the child elements
    /// and where each is placed on the canvas.
    /// </summary>
    public class CuiCanvasAdapter
    {
        private readonly List<IUIElementAdapter> children = new List<IUIElementAdapter>();
        /// <summary>
        /// Every key in positions is also in children, because SetPosition is the only place that
        /// writes either one.
        /// </summary>
        private readonly Dictionary<IUIElementAdapter, (double X, double Y)> positions = new Dictionary<IUIElementAdapter, (double X, double Y)>();

        /// <summary>
        /// Without a canvas argument, the adapter makes a new, empty WPF Canvas of its own.
        /// </summary>
        public CuiCanvasAdapter()
            : this(new Canvas())
        {
        }

        public CuiCanvasAdapter(Canvas canvas)
        {
            Canvas = canvas;
        }

        public Canvas Canvas { get; }

        public string Name { get; set; }
        public object Tag { get; set; }
        public CuiVisibility Visibility { get; set; }
        public CuiHeight Height { get; set; }
        public CuiWidth Width { get; set; }
        public bool IsEnabled { get; set; }
        public double MinWidth { get; set; }
        public double MinHeight { get; set; }
        public Action<IUIElementAdapter> OnIsVisibleChangedAction { get; set; }
        public Func<MenuItemController> ContextMenuFunc { get; set; }
        public Func<ICommandControlsService, IUIElementAdapter> ToolTipFunc { get; set; }
        public Action<(double newWidth, double newHeight)> OnSizeChangedAction { get; set; }
        public Func<(string dataFormat, object item, CuiDragDropEffects effect)> GetDragDataFunc { get; set; }
        public Action LoadedAction { get; set; }
        public Action UnloadedAction { get; set; }
        public CuiMarginConfig MarginConfig { get; set; }
        public CuiColorScheme ColorScheme { get; set; }
        public Action<CuiModifierKeys> OnMouseDownAction { get; set; }
        public Action OnMouseEnterAction { get; set; }
        public Action OnMouseLeaveAction { get; set; }
        public Action<CuiModifierKeys> OnMouseClickAction { get; set; }
        public Action<CuiModifierKeys> OnMouseDoubleClickAction { get; set; }
        public Action<Point> OnMouseMoveAction { get; set; }

        /// <summary>
        /// This is a copy, so changing the returned array leaves the children as they are.
        /// </summary>
        public IUIElementAdapter[] Children => children.ToArray();

        /// <summary>
        /// Places an element at a point of the canvas, adding it as a child the first time.
        /// </summary>
        public void SetPosition(IUIElementAdapter element, double pointX, double pointY)
        {
            // A second call for the same element only moves it, so no element is listed twice.
            if (!children.Contains(element))
                children.Add(element);
            positions[element] = (pointX, pointY);
        }

        /// <summary>
        /// An element never passed to SetPosition has no entry here, and the dictionary indexer
        /// then throws KeyNotFoundException.
        /// </summary>
        public (double X, double Y) GetPosition(IUIElementAdapter element) => positions[element];
    }
}
