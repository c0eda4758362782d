// Stand-in for the host application's SDK's ISnapIn.GetViewSite: the view container a member sits in, however deep.
namespace Brimeto.Vce.Interfaces.SnapIn
{
    public static class ViewSiteExtensions
    {
        /// <summary>Walks up the member's sites to the first view container; false (and null) where there is none.</summary>
        public static bool GetViewSite(this ISnapIn member, out object viewSite)
        {
            object site = (member as IProjectEntity)?.GetSite();
            while (site != null && !(site is Brimeto.Vce.Core.Components.ViewContainerBase))
                site = (site as IProjectEntity)?.GetSite();
            viewSite = site;
            return site != null;
        }
    }
}
