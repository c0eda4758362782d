/*
 * Supplies menu item controllers for a selection context menu.
 */
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI
{
	public interface IProvideSelectionMenuItems
	{
		IMenuItemController[] GetSelectionContextMenuItems();
	}
}
