using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// The base adapter for every UI element.
    /// </summary>
    public interface IUIElementAdapter : IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter
    {
        /// <summary>
        /// MinWidth and MinHeight are lower bounds on the element's size in layout units.
        /// </summary>
        double MinWidth { get; set; }
        double MinHeight { get; set; }

        /// <summary>
        /// Gets or sets element's drag item. If return not null, the element will enable CUIDragDropHelper so it can drag the item.
        /// </summary>
        Func<(string dataFormat, object item, CuiDragDropEffects effect)> GetDragDataFunc { get; set; }

        /// <summary>
        /// Gets or sets the name of an UIElement, it's like an id for an element.  The value should be unique.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets a tag object that is used in combination with another logic with event.
        /// </summary>
        object Tag { get; set; }

        /// <summary>
        /// Gets or sets the visibility of an Element, Visibility.Visible, Collapsed and Hidden
        /// </summary>
        CuiVisibility Visibility { get; set; }

        /// <summary>
        /// Gets or sets the height of an element. 
        /// </summary>
        CuiHeight Height { get; set; }

        /// <summary>
        /// Gets or sets the width of an element. 
        /// </summary>
        CuiWidth Width { get; set; }

        /// <summary>
        /// Gets or sets whether the element is enable or disable.
        /// </summary>
        bool IsEnabled { get; set; }

        /// <summary>
        /// Gets or sets the Action should invoke when visible changed.
        /// </summary>
        Action<IUIElementAdapter> OnIsVisibleChangedAction { get; set; }

        /// <summary>
        /// Gets or sets the function which construct the context menu of the element.
        /// </summary>
        Func<MenuItemController> ContextMenuFunc { get; set; } //CAD-12898

        /// <summary>
        /// Gets or sets the func to construct tool tip for element.
        /// </summary>
        Func<ICommandControlsService, IUIElementAdapter> ToolTipFunc { get; set; }

        /// <summary>
        /// Gets or sets on element Size changed action.
        /// </summary>
        Action<(double newWidth, double newHeight)> OnSizeChangedAction { get; set; }
    }
}
