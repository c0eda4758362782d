// Stand-in for Brimeto.Vce.Drillhole.DrillholeType of the host application's SDK: the kinds of drill hole.
namespace Brimeto.Vce.Drillhole
{
    public enum DrillholeType
    {
        Type_IntoBedrock,
        Type_HardRock,
        Type_Split
    }
}
