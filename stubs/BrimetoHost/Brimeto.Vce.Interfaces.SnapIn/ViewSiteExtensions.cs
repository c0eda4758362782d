// Stand-in for the host application's SDK's ISnapIn.GetViewSite: the view container a member sits in, however deep, and
// the kind of view it is (the stand-in's project has plan views only).
namespace Brimeto.Vce.Interfaces.SnapIn
{
    public static class ViewSiteExtensions
    {
        /// <summary>Walks up the member's sites to the first view container (null where there is none).</summary>
        public static Brimeto.Vce.Core.ViewType GetViewSite(this ISnapIn member, out object viewSite)
        {
            object site = (member as IProjectEntity)?.GetSite();
            while (site != null && !(site is Brimeto.Vce.Core.Components.ViewContainerBase))
                site = (site as IProjectEntity)?.GetSite();
            viewSite = site;
            return Brimeto.Vce.Core.ViewType.PlanView;
        }

        /// <summary>The same, the view site given as the type asked for (null where it is another).</summary>
        public static Brimeto.Vce.Core.ViewType GetViewSite<T>(this ISnapIn member, out T viewSite) where T : class
        {
            var type = member.GetViewSite(out object site);
            viewSite = site as T;
            return type;
        }
    }
}
