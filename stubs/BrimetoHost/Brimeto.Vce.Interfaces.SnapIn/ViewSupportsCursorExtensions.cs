// Stand-in for the host SDK's GetViewMemberManagement on a view that supports the cursor: the container new members of the view go to.
// A view that keeps one answers with its own GetViewMemberManagement; another has none.
namespace Brimeto.Vce.Interfaces.SnapIn
{
    public static class ViewSupportsCursorExtensions
    {
        public static Brimeto.Vce.Interfaces.SnapIn.IMemberManagement GetViewMemberManagement(this Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor view)
        {
            var method = view?.GetType().GetMethod("GetViewMemberManagement", System.Type.EmptyTypes);
            return method?.Invoke(view, null) as Brimeto.Vce.Interfaces.SnapIn.IMemberManagement;
        }
    }
}
