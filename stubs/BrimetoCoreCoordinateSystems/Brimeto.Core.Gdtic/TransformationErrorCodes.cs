// Stand-in for the maker's coordinate-system library (Brimeto.Core.Gdtic): the result of a transform.
namespace Brimeto.Core.Gdtic
{
    public enum TransformationErrorCodes
    {
        teOK = 0,
        teNoCoordinateSystem = 1,
        teUnsupportedCoordinateTypes = 2,
        teDidNotConverge = 3
    }
}
