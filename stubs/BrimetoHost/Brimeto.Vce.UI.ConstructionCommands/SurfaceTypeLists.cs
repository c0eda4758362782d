// Stand-in for Brimeto.Vce.UI.ConstructionCommands.SurfaceTypeLists of the host application: the entity types the surface pickers list.
using System;

namespace Brimeto.Vce.UI.ConstructionCommands
{
    public static class SurfaceTypeLists
    {
        /// <summary>Every kind of surface (the stand-in's surfaces are all Model3D).</summary>
        public static Type[] All => new[] { typeof(Brimeto.Vce.Gem.Model3D) };
    }
}
