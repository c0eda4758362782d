// Stand-in for the maker's coordinate-system library (Brimeto.Core.Gdtic): the result of loading a coordinate-system block.
namespace Brimeto.Core.Gdtic
{
    public enum CSIBErrorCodes
    {
        csibOK = 0,
        csibUnreadable = 1,
        csibNotACoordinateSystem = 2
    }
}
