/*
 * A bordered element adapter whose look is chosen by a CuiBorderConfig value.
 */
namespace Brimeto.Sdk.UI
{
    public interface IBorderAdapter : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IHaveContent
    {
        CuiBorderConfig BorderConfig { get; set; }
    }
}
