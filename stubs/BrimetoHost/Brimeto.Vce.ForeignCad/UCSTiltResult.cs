// Stand-in for Brimeto.Vce.ForeignCad.UCSTiltResult of the host application's SDK: the older name of how a view's plane lies to an
// entity's, compared by number with UCSHelper.UcsTilt. FlatHorizontal (a view seen edge-on from the side) is a lie UcsTilt does not
// report, so no view is refused for it.
namespace Brimeto.Vce.ForeignCad
{
    [System.Obsolete]
    public enum UCSTiltResult
    {
        Aligned = 0,
        UcsTiltedDownwards = 1,
        Tilted = 2,
        FlatHorizontal = 3,
    }
}
