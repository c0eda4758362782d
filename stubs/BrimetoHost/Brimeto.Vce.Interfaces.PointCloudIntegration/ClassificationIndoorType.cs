// Stand-in for Brimeto.Vce.Interfaces.PointCloudIntegration.ClassificationIndoorType of the host application's SDK: the
// indoor object classes of the host's classifier.
namespace Brimeto.Vce.Interfaces.PointCloudIntegration
{
    public enum ClassificationIndoorType
    {
        Ceiling,
        Civils,
        FacadesMisc,
        Mep,
    }
}
