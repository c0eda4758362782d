// Stand-in for Brimeto.Vce.Drillhole.SurfaceRebuildMethod of the host application's SDK: which holes a drill plan's surface is rebuilt from.
namespace Brimeto.Vce.Drillhole
{
    public enum SurfaceRebuildMethod
    {
        Method_None,
        Method_AllDrillholes
    }
}
