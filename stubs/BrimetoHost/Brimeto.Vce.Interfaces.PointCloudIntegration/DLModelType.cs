// Stand-in for Brimeto.Vce.Interfaces.PointCloudIntegration.DLModelType of the host application's SDK: the kind of scene a deep-learning classification model was trained for.
namespace Brimeto.Vce.Interfaces.PointCloudIntegration
{
    public enum DLModelType
    {
        Default,
        Terrestrial,
        Aerial,
        Tunnel,
        Object
    }
}
