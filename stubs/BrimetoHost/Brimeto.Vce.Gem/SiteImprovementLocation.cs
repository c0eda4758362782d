// Stand-in for Brimeto.Vce.Gem.SiteImprovementLocation of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Gem
{
    /// <summary>Where a site improvement is placed.</summary>
    public class SiteImprovementLocation
    {
        public SiteImprovementLocation()
        {
        }

        /// <summary>A place (a point inside the region), the serial number of the improvement there and of its material, and its status.</summary>
        public SiteImprovementLocation(Brimeto.Vce.Geometry.Point3D point, uint serial, uint material, SiteImprovementStatus status)
        {
            Point = point;
            Serial = serial;
            Material = material;
            Status = status;
        }

        public Brimeto.Vce.Geometry.Point3D Point { get; set; }
        public uint Serial { get; set; }
        public uint Material { get; set; }
        public SiteImprovementStatus Status { get; set; }
        /// <summary>The area of the region the place lies in.</summary>
        public double Area { get; set; }
    }
}
