// Stand-in for Brimeto.Vce.Interfaces.PointCloudIntegration.ClassificationOutdoorType of the host application's SDK: the outdoor object classes of the host's classifier.
namespace Brimeto.Vce.Interfaces.PointCloudIntegration
{
    public enum ClassificationOutdoorType
    {
        IGNORE,
        GROUND,
        BUILDING,
        TREE,
        BUSH,
        POWERLINE,
        STEPS,
        DIVIDER,
        POLE,
        SIGN,
        Ground,
        Civils,
        BuildingFacades,
        Utility,
        Misc,
    }
}
