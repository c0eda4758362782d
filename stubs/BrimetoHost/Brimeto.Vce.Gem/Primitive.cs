// Stand-in for Brimeto.Vce.Gem.Primitive of the host application's SDK: what a pick on a surface hit.
namespace Brimeto.Vce.Gem
{
    public enum Primitive
    {
        None,
        Triangle
    }
}
