// Stand-in for the host SDK's extension that finds the container a member lies in: it gives the container and returns
// its serial number (0 for a member in none).
namespace Brimeto.Vce.Interfaces.SnapIn
{
    public static class SnapInMemberManagementExtensions
    {
        public static uint GetMemberManagement(this ISnapIn snapIn, out IMemberManagement memberManagement)
        {
            ISnapInHelpers.GetMemberManagement(snapIn, out memberManagement);
            return (memberManagement as ISnapIn)?.SerialNumber ?? 0;
        }
    }
}
