// Stand-in for the host application's SDK (Brimeto.Vce.Interfaces.PointCloudIntegration.IFilter): a filter applied to the points of a cloud.
namespace Brimeto.Vce.Interfaces.PointCloudIntegration
{
    public interface IFilter
    {
    }
}
