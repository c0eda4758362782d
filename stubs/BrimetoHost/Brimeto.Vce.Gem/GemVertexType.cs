// Stand-in for Brimeto.Vce.Gem.GemVertexType of the host application's SDK: the kinds of vertex a surface model holds.
namespace Brimeto.Vce.Gem
{
    public enum GemVertexType
    {
        Default,
        Regular,
        // The kinds the accuracy verification panels give the points they triangulate.
        Unclassified,
        Snap,
    }
}
