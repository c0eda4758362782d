// Stand-in for Brimeto.Vce.Gem.GemVertexType of the host application's SDK: the kind of a vertex added to a gem.
namespace Brimeto.Vce.Gem
{
    public enum GemVertexType
    {
        Regular,
    }
}
