/*
 * Hosts an ICustomControl as a UI element; because TCustomControl is covariant, a wrapper of a
 * narrower control can be used as a wrapper of a wider one.
 */
namespace Brimeto.Sdk.UI
{
    public interface IUICustomControl<out TCustomControl> : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IFocusable, IAutoTabExt where TCustomControl : ICustomControl
    {
        TCustomControl Control { get; }
    }
}
