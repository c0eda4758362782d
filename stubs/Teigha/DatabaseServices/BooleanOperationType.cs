// Stand-in for the CAD library's Teigha.DatabaseServices.BooleanOperationType.
namespace Teigha.DatabaseServices
{
    public enum BooleanOperationType
    {
        BoolUnite = 0,
        BoolIntersect = 1,
        BoolSubtract = 2
    }
}
