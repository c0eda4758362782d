// Stand-in for Brimeto.Vce.Interfaces.PointCloudIntegration.IDLOutputClass of the host application's SDK: a class a deep-learning model puts points in, and the region it merges into (-1: none).
using System.Drawing;

namespace Brimeto.Vce.Interfaces.PointCloudIntegration
{
    public interface IDLOutputClass : ISelectableListOption
    {
        new string Name { get; set; }
        Color Color { get; set; }
        int Number { get; set; }
        int ModelOuputNumber { get; set; }
        int MergeToRegion { get; set; }
    }
}
