/*
 * A busy indicator element adapter whose only added member is BusyText.
 */
namespace Brimeto.Sdk.UI
{
    public interface IBusyIndicatorAdapter : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter
    {
        string BusyText { get; set; }
    }
}
