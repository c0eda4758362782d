// Stand-in for Brimeto.Vce.Gem.DisplayMode of the host application's SDK: what of a surface model is drawn.
namespace Brimeto.Vce.Gem
{
    public enum DisplayMode
    {
        None,
        Boundary,
        Full,
        All,
    }
}
