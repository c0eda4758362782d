// Stand-in for Brimeto.Vce.Interfaces.PointCloudIntegration.ClassificationTunnelType_SDE of the host application's SDK:
// the tunnel object classes of the host's classifier.
namespace Brimeto.Vce.Interfaces.PointCloudIntegration
{
    public enum ClassificationTunnelType_SDE
    {
        TunnelLiners,
        Rails,
    }
}
