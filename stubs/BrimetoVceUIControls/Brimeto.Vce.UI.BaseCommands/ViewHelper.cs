// Stand-in for Brimeto.Vce.UI.BaseCommands.ViewHelper of the host application: the container a view shows (a plan view
// the world view, a sheet view its sheet).
namespace Brimeto.Vce.UI.BaseCommands
{
    public static class ViewHelper
    {
        /// <summary>The container the view shows; null where it was given none.</summary>
        public static Brimeto.Vce.Interfaces.SnapIn.IMemberManagement GetContainerForView(object view)
            => (view as Brimeto.Vce.UI.ViewWindowBase)?.ViewContainer as Brimeto.Vce.Interfaces.SnapIn.IMemberManagement;

        /// <summary>The container of the active view; with worldViewIfNone, the current project's world view when the active
        /// view shows none (or there is no view).</summary>
        public static Brimeto.Vce.Interfaces.SnapIn.IMemberManagement GetContainerForActiveView(bool worldViewIfNone)
        {
            var office = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice;
            var container = GetContainerForView(office?.MainWindow?.AppViewManager?.ActiveView);
            if (container == null && worldViewIfNone)
                container = office?.CurrentProject?.VceCoreProject?.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.WorldView) as Brimeto.Vce.Interfaces.SnapIn.IMemberManagement;
            return container;
        }
    }
}
