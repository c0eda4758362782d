// Stand-in for Brimeto.Vce.Gem.BoreHole of the host application's SDK: a boring log, a CAD point (the parts cast it to
// one) with the depth below it, or the thickness, at which it meets each strata surface. It lives with the CAD point.
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Gem
{
    [Guid("9C2D4E71-3B58-4A06-8F1E-6D0B7A2C5E48")]
    public class BoreHole : Brimeto.Vce.ForeignCad.Point
    {
        public BoreHole(uint serialNumber) : base(serialNumber) { }

        public string Name { get; set; }

        /// <summary>Where the hole meets the strata surfaces, top down.</summary>
        public DepthSurfaceElevations[] Elevations { get; set; } = new DepthSurfaceElevations[0];

        /// <summary>Whether a strata value is the depth below the hole's top or the thickness of the layer above.</summary>
        public enum BoreHoleElevationType
        {
            Depth = 0,
            Thickness = 1,
        }

        /// <summary>One strata surface (its serial number) and the depth or thickness at which the hole meets it.</summary>
        public class DepthSurfaceElevations
        {
            public DepthSurfaceElevations(uint surface, double elevation, BoreHoleElevationType depthType)
            {
                Surface = surface;
                Elevation = elevation;
                DepthType = depthType;
            }

            public uint Surface { get; }
            public double Elevation { get; }
            public BoreHoleElevationType DepthType { get; }
        }

        /// <summary>Where the bore hole is: its collar point.</summary>
        public Brimeto.Vce.Geometry.Point3D Position => Point0;
    }
}
