// Stand-in for the host application's SDK (Brimeto.Vce.Interfaces.PointCloudIntegration.PointSource): which points of a region a cloud takes.
namespace Brimeto.Vce.Interfaces.PointCloudIntegration
{
    public enum PointSource
    {
        All = 0,
        FilterApplied = 1,
    }
}
