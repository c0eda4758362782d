// Stand-in for the host application's record of a point cloud whose features were not extracted yet
// (Brimeto.Vce.Scanning.UnseenFeaturePointCloudInfo; no member of it is called).
namespace Brimeto.Vce.Scanning
{
    public class UnseenFeaturePointCloudInfo
    {
    }
}
