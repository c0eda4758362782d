// Stand-in for Brimeto.Vce.Data.Construction.BoundaryType of the host application's SDK: what a boundary marks.
namespace Brimeto.Vce.Data.Construction
{
    public enum BoundaryType
    {
        GenericBoundary,
        BorrowPit,
        DumpZone,
        AvoidanceZone,
        Stockpile,
        CutZone,
        FillZone,
        ProjectBoundary,
        SectionBoundary
    }
}
