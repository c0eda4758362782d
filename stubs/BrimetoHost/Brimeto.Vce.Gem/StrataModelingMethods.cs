// Stand-in for Brimeto.Vce.Gem.StrataModelingMethods of the host application's SDK: how a strata (depth) surface is modelled
// from the surface above it.
namespace Brimeto.Vce.Gem
{
    public enum StrataModelingMethods
    {
        /// <summary>The layer is added below the surface above.</summary>
        Add,
        /// <summary>The layer is cut (deducted) from the surface above.</summary>
        Cut,
    }
}
