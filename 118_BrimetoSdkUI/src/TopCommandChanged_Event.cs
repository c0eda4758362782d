/*
 * The handler type, with no arguments, for IUiCommandHost.TopCommandChanged.
 */
namespace Brimeto.Sdk.UI
{
    public delegate void TopCommandChanged_Event();
}
