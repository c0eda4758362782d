/*
 * Supplies snap menu items for a category, with a results callback and extra parameters.
 */
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI
{
	public interface ISnapCategorySupport
	{
		IMenuItemController[] ProvideSnapMenuItems(SnappingCategory category, System.EventHandler resultsCallback, params object[] parameter);
	}
}
