using System.Collections.Generic;
using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Provides context menu support.
    /// </summary>
    public interface IContextMenuService
    {
        /// <summary>
        /// Shows the specified context menu.
        /// </summary>
        /// <param name="view">The view on which the context menu is defined.</param>
        /// <param name="pos">The current mouse position.</param>
        /// <param name="items">The menu items to be displayed in the control.</param>
        void Show(IViewSupportsCursor view, Point pos, IEnumerable<IMenuItemController> items);
    }
} 
