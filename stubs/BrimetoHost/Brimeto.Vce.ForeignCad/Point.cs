// Stand-in for Brimeto.Vce.ForeignCad.Point of the host application's SDK: a CAD point entity.
namespace Brimeto.Vce.ForeignCad
{
    public class Point : ViewEntityWithExtrusion
    {
        public Point(uint serialNumber) : base(serialNumber) { }

        /// <summary>Where the point is.</summary>
        public Brimeto.Vce.Geometry.Point3D Point0 { get; set; }
    }
}
