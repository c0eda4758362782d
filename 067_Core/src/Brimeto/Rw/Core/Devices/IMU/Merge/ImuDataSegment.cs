using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Rw.Core.Track.Factory;
using Brimeto.Rw.Core.VectorMath;
using Brimeto.Rw.Core.VectorMath.Geometry;

namespace Brimeto.Rw.Core.Devices.IMU.Merge
{
    /// <summary>
    /// The track points of one IMU measurement line, in driving order.
    /// </summary>
    public sealed class ImuDataSegment
    {
        public ImuDataSegment(IEnumerable<TrackDataPoint> points)
        {
            Points = points.ToList();
            if (Points.Count < 2)
            {
                throw new ArgumentException("A segment needs at least two points.", nameof(points));
            }
        }

        public IReadOnlyList<TrackDataPoint> Points { get; }

        /// <summary>
        /// The plane through the first point, perpendicular to the direction the line starts in.
        /// </summary>
        public Plane3D StartPlane => new Plane3D(Points[0].GetPoint(), new Vector3D(Points[0].GetPoint(), Points[1].GetPoint()));
    }
}
