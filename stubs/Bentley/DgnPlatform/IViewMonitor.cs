// Stand-in for Bentley.DgnPlatform.IViewMonitor of the design application (not available here): a listener of the
// application's view events.
namespace Bentley.DgnPlatform
{
    public interface IViewMonitor
    {
        void OnViewChangeJournalled(Viewport viewport, ViewChangeType changeType);

        void OnViewOpen(Viewport viewport);

        void OnViewClose(Viewport viewport);
    }
}
