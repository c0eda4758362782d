// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.BooleanOperationType.
namespace Itjp.Ijcad.DatabaseServices
{
    public enum BooleanOperationType
    {
        BoolUnite = 0,
        BoolIntersect = 1,
        BoolSubtract = 2
    }
}
