// Stand-in for the host application's SDK's GetSite on any member: the container a project member sits in; other objects have none.
namespace Brimeto.Vce.Core.Transactions
{
    public static class SiteExtensions
    {
        public static object GetSite(this object member) => (member as SnapInTransact)?.GetSite();
    }
}
