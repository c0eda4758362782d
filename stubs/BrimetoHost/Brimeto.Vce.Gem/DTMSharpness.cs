// Stand-in for Brimeto.Vce.Gem.DTMSharpness of the host application's SDK: how sharply a terrain model follows a polygon's edges.
namespace Brimeto.Vce.Gem
{
    /// <summary>How sharply a terrain model follows a polygon's edges.</summary>
    public enum DTMSharpness
    {
        dtmNone,
    }
}
