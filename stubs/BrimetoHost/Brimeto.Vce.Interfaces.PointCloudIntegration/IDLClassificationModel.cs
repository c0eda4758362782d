// Stand-in for Brimeto.Vce.Interfaces.PointCloudIntegration.IDLClassificationModel of the host application's SDK: a deep-learning classification model: its folder, kind and output classes.
using System.Collections.Generic;

namespace Brimeto.Vce.Interfaces.PointCloudIntegration
{
    public interface IDLClassificationModel
    {
        string Name { get; set; }
        string Path { get; }
        DLModelType Type { get; set; }
        List<IDLOutputClass> OutputClasses { get; set; }
    }
}
