// Stand-in for Brimeto.Vce.UI.Controls.SurfaceTypeLists of the host application: the entity types the surface pickers offer.
namespace Brimeto.Vce.UI.Controls
{
    public static class SurfaceTypeLists
    {
        /// <summary>Every kind of surface.</summary>
        public static readonly System.Type[] All = { typeof(Brimeto.Vce.Gem.Model3D) };
    }
}
