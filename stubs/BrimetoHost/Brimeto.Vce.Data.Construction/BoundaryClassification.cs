// Stand-in for Brimeto.Vce.Data.Construction.BoundaryClassification of the host application's SDK: how a boundary's outline is defined.
namespace Brimeto.Vce.Data.Construction
{
    public enum BoundaryClassification
    {
        Polyline,
        AlignmentCorridor
    }
}
