// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.Intersect: which curves are extended when intersecting.
namespace Itjp.Ijcad.DatabaseServices
{
    public enum Intersect
    {
        OnBothOperands = 0,
        ExtendThis = 1,
        ExtendArgument = 2,
        ExtendBoth = 3,
    }
}
