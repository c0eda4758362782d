// Stand-in for Brimeto.Vce.ForeignCad.ViewEntityWithExtrusion of the host application's SDK: a CAD entity with an extrusion direction (its normal). The stand-in's entities lie in world coordinates.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.ForeignCad
{
    public abstract class ViewEntityWithExtrusion : ViewableEntity
    {
        protected ViewEntityWithExtrusion(uint serialNumber) : base(serialNumber) { }

        /// <summary>The entity's normal (up by default).</summary>
        public Vector3D Normal { get; set; } = new Vector3D(0.0, 0.0, 1.0);

        /// <summary>Whether the normal leans away from up, so the entity's own axes differ from the world's.</summary>
        public bool ExtrusionValid() => System.Math.Abs(Normal.X) > 1e-12 || System.Math.Abs(Normal.Y) > 1e-12 || Normal.Z < 0.0;

        /// <summary>Takes a point from the entity's user coordinate system to the world; the stand-in's entities have none, so it stays.</summary>
        public void UCSTransform(ref Point3D position) { }
    
        /// <summary>The origin of the entity's user coordinate system (the world's origin: the stand-in's entities have none of their own).</summary>
        public Point3D OriginOfUcs { get; set; } = new Point3D(0.0, 0.0, 0.0);
}
}
