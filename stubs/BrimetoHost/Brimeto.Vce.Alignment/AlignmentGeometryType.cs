// Stand-in for Brimeto.Vce.Alignment.AlignmentGeometryType of the host application's SDK: how an alignment's geometry is defined.
namespace Brimeto.Vce.Alignment
{
    public enum AlignmentGeometryType
    {
        Freeform,
        PointsOfIntersection,
    }
}
