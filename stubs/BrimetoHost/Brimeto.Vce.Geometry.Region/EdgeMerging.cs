// Stand-in for Brimeto.Vce.Geometry.Region.EdgeMerging of the host application's SDK: whether a region builder merges edges that overlap.
namespace Brimeto.Vce.Geometry.Region
{
    public enum EdgeMerging
    {
        edgeMergingDisabled,
        edgeMergingEnabled,
        // The names older callers give them.
        eNoMerge = edgeMergingDisabled,
        eMergeEdges = edgeMergingEnabled
    }
}
