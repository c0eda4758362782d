// Stand-in for Brimeto.Vce.Gem.SurfaceRebuildMethod of the host application's SDK: when a surface model is rebuilt from its members.
namespace Brimeto.Vce.Gem
{
    public enum SurfaceRebuildMethod
    {
        Automatic,
        Manual,
        /// <summary>Rebuilt when a member it is made from changes.</summary>
        Lateral,
        /// <summary>Never rebuilt from its members.</summary>
        DoNotRebuild,
    }
}
