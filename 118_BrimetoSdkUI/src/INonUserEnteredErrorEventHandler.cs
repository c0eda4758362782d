/*
 * Raises an event when an error comes from input that the user did not enter.
 */
namespace Brimeto.Sdk.UI
{
	public interface INonUserEnteredErrorEventHandler
	{
		event NonUserEnteredErrorEventHandler NonUserEnteredErrorOccurred;
	}
}
