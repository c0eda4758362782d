// Stand-in for the maker's coordinate-system library (Brimeto.Core.Gdtic): the kinds of coordinates a transform takes and gives.
namespace Brimeto.Core.Gdtic
{
    public enum CoordinateTypes
    {
        ctGeodetic = 1,
        ctGrid = 9
    }
}
