// Stand-in for Brimeto.Vce.Coordinates.DatumMethodID of the host application's SDK: how a datum transforms positions.
namespace Brimeto.Vce.Coordinates
{
    public enum DatumMethodID
    {
        NoDatum,
        GridDatum,
        Molodensky,
        MultipleRegression,
        SevenParameter
    }
}
