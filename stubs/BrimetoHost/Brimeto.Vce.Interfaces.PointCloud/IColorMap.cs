// Stand-in for Brimeto.Vce.Interfaces.PointCloud.IColorMap of the host application's SDK: a colour map that colours values of a scan inspection.
namespace Brimeto.Vce.Interfaces.PointCloud
{
    public interface IColorMap
    {
    }
}
