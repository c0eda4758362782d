namespace Brimeto.Sdk.UI
{
	public interface IReloadDataFromScratchHostingObjectEventHandler
	{
		/// <summary>
		/// Occurs when the tree item has been processed by a converter and is ready to build a new data item.
		/// </summary>
		event ReloadDataFromScratchHostingObjectEventHandler ReloadDataFromScratchHostingObjectChanged;
	}
}
