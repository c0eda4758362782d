/*
 * Shows a context menu of the given menu item controllers at a position by delegating to the
 * view's cursor display control.
 */
using System.Collections.Generic;
using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI
{
    /// <inheritdoc />
    public class ContextMenuService: IContextMenuService
    {
        ///<inheritdoc/>
        public void Show(IViewSupportsCursor view, Point pos, IEnumerable<IMenuItemController> items)
        {
          view.CursorDisplayControl.ShowContextMenu(items, pos);
        }
    }
}
