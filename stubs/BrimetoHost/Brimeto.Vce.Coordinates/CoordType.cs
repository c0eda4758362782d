// Stand-in for Brimeto.Vce.Coordinates.CoordType of the host application's SDK: the kinds of coordinate a position can be asked in.
namespace Brimeto.Vce.Coordinates
{
    public enum CoordType
    {
        GridE,
        GridNEE,
        GridNEEHlocal,
        HGlobal,
        HLocal,
        LLHGlobal,
        LLHLocal,
        LLLocal
    }
}
