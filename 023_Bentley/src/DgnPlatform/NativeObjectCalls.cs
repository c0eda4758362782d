// The C++/CLI glue (DgnDisplayUIInterop, the native view monitor) hands on the viewport it was given as the object
// itself, where the callees take its address; these forms take the object and pass its address on.
namespace Bentley.DgnPlatform
{
    internal static unsafe class NativeObjectCalls
    {
        public static DgnViewExplorePanel CreatePanel(this DgnViewExplorePanelFactory factory, IndexedViewport viewport)
        {
            return factory.CreatePanel((IndexedViewport*)viewport);
        }

        public static void OnViewChangeJournalled(this IDgnViewMonitor listener, Viewport viewport, ViewChangeType changeType)
        {
            listener.OnViewChangeJournalled((Viewport*)viewport, changeType);
        }

        public static void OnViewOpen(this IDgnViewMonitor listener, Viewport viewport)
        {
            listener.OnViewOpen((Viewport*)viewport);
        }

        public static void OnViewClose(this IDgnViewMonitor listener, Viewport viewport)
        {
            listener.OnViewClose((Viewport*)viewport);
        }
    }
}
