// Stand-in for Brimeto.Vce.Alignment.SurfaceCrossSection of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Alignment
{
    /// <summary>A surface's elevations across an alignment at stations.</summary>
    public class SurfaceCrossSection : Brimeto.Vce.Core.EntityBase
    {
        public SurfaceCrossSection(uint serialNumber) : base(serialNumber) { }

        /// <summary>The surface cut and the view whose alignment it is cut across.</summary>
        public Brimeto.Vce.Gem.Model3D Ground { get; set; }
        public ProfileView View { get; set; }

        public Brimeto.Vce.Gem.Model3D Surface() => Ground;

        /// <summary>The surface cut: the ground's serial number, or the one it was given.</summary>
        public uint SurfaceSerialNumber { get => Ground?.SerialNumber ?? surfaceSerialNumber; set => surfaceSerialNumber = value; }
        private uint surfaceSerialNumber;

        /// <summary>The surface across the alignment at the (first) station: its elevation each metre from maxDist left to maxDist right (offset in X, positive to the right; elevation in Y); null where the station is off the alignment.</summary>
        public Brimeto.Vce.Geometry.PolySeg.PolySeg GetPolyseg(double maxDist, double[] stations)
        {
            var line = View?.HorizontalAlignment?.PolySeg;
            if (line == null || Ground == null || stations == null || stations.Length == 0)
                return null;
            double distance = stations[0] - View.HorizontalAlignment.ReferenceStation;
            if (!line.FindPointFromStation(distance, out Brimeto.Vce.Geometry.Point3D centre))
                return null;
            line.FindPointFromStation(Math.Min(distance + 0.01, line.Length()), out Brimeto.Vce.Geometry.Point3D ahead);
            if (ahead.Equals(centre))
                line.FindPointFromStation(Math.Max(distance - 0.01, 0.0), out centre);
            double angle = Math.Atan2(ahead.Y - centre.Y, ahead.X - centre.X);
            double rx = Math.Sin(angle), ry = -Math.Cos(angle);
            var section = new Brimeto.Vce.Geometry.PolySeg.PolySeg();
            for (double offset = -Math.Floor(maxDist); offset <= maxDist; offset += 1.0)
            {
                var at = new Brimeto.Vce.Geometry.Point3D(centre.X + rx * offset, centre.Y + ry * offset, 0.0);
                if (Ground.PickSurface(at, out Brimeto.Vce.Geometry.Point3D onSurface))
                    section.Add(new Brimeto.Vce.Geometry.Point3D(offset, onSurface.Z));
            }
            return section.Count == 0 ? null : section;
        }
    }
}
