/*
 * A canvas adapter that holds child elements, each placed at an X,Y position through SetPosition.
 */
namespace Brimeto.Sdk.UI
{
    public interface ICanvasAdapter : IHaveChildren, IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IHaveColorScheme
    {
        void SetPosition(IUIElementAdapter element, double pointX, double pointY);
    }
}
