// Stand-in for Brimeto.Vce.UI.HoopsControls.ViewHelper of the host application: the container a view shows.
namespace Brimeto.Vce.UI.HoopsControls
{
    public static class ViewHelper
    {
        /// <summary>The current project's world view for a plan or 3D view (they show it); null for other views.</summary>
        public static object GetContainerForView(Brimeto.Vce.UI.ViewWindowBase view)
            => view is Brimeto.Vce.Graphics.IHoopsView
                ? Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice?.CurrentProject?.VceCoreProject?.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.WorldView)
                : null;
    }
}
