using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Interfaces.Filter;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// Command can present context menu for popup one time for the selection. The CreateCommandMenuItemDelegate function will be passed into the command.
	/// </summary>
	public interface IWrapperComplexContextMenuSupport
    {
		/// <summary>
		/// Get the context menu Items by an ICollectionOfEntities selected.
		/// </summary>
		/// <param name="entities">ICollectionOfEntities.</param>
		/// <param name="createCmdItem">CreateCommandMenuItemDelegate by undfault or override.</param>
		/// <returns>IMenuItemController[] for popup.</returns>
        IMenuItemController[] GetMenuItems(ICollectionOfEntities entities, CreateCommandMenuItemDelegate createCmdItem);
    }
}
