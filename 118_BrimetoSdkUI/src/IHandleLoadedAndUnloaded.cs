/*
 * Exposes two settable Action callbacks, one for loading and one for unloading.
 */
namespace Brimeto.Sdk.UI
{
    public interface IHandleLoadedAndUnloaded
    {
        System.Action LoadedAction { get; set; }

        System.Action UnloadedAction { get; set; }
    }
}
