// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): a cloud of points held by the engine, known by its handle.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sde
{
    public class Cloud : SdeObject, IDisposable
    {
        internal Cloud(SdeObject obj)
            : base(obj.Handle)
        {
        }

        private IReadOnlyList<SdeXYZ> points = new SdeXYZ[0];

        /// <summary>A cloud of the given points (how the stand-in loads scan points).</summary>
        public Cloud(IEnumerable<SdeXYZ> points)
        {
            this.points = points.ToList();
        }

        /// <summary>The cloud stored under the id.</summary>
        public Cloud(CloudId id)
        {
            points = id.Database.GetPoints(id.Id);
        }

        /// <summary>The union of stored clouds (by id) and clouds.</summary>
        public Cloud(IEnumerable<SdeObject> sources, ProgressionDelegate progress = null, IntPtr userData = default(IntPtr))
        {
            var all = new List<SdeXYZ>();
            foreach (var source in sources)
            {
                if (source is Cloud cloud)
                    all.AddRange(cloud.points);
                else if (source is DbObject stored && stored.Database != null)
                    all.AddRange(stored.Database.GetPoints(stored.Id));
                else
                    throw new SdeException(SdeResult.SE_INVALID_ARGUMENT);
            }
            points = all;
            progress?.Invoke(1.0, userData);
        }

        /// <summary>The cloud the operator makes of the two.</summary>
        public Cloud(Cloud first, Cloud second, SdeCloudOperator op)
        {
            points = op.Apply(first.points, second.points);
        }

        /// <summary>The points of the source the filter lets through; rejected gets the others (the stand-in's clouds keep no
        /// point sources, so every point is taken whatever the source asked).</summary>
        public Cloud(Cloud source, FilterByFence filter, SdePointSource pointSource, out Cloud rejected, ProgressionDelegate progress, IntPtr userData)
        {
            var kept = new List<SdeXYZ>();
            var others = new List<SdeXYZ>();
            foreach (var point in source.points)
                (filter.Accepts(point) ? kept : others).Add(point);
            points = kept;
            rejected = new Cloud(others);
            progress?.Invoke(1.0, userData);
        }

        public long PointCount => points.Count;

        /// <summary>The cloud's points.</summary>
        public IReadOnlyList<SdeXYZ> Points => points;

        /// <summary>Releases the cloud; it holds no points afterwards.</summary>
        public void Dispose()
        {
            points = new SdeXYZ[0];
        }

        /// <summary>The box round the cloud's points (empty size for no points).</summary>
        public System.Windows.Media.Media3D.Rect3D BoundingBox
        {
            get
            {
                if (points.Count == 0)
                    return new System.Windows.Media.Media3D.Rect3D(0, 0, 0, 0, 0, 0);
                double minX = points.Min(p => p.X), minY = points.Min(p => p.Y), minZ = points.Min(p => p.Z);
                return new System.Windows.Media.Media3D.Rect3D(minX, minY, minZ, points.Max(p => p.X) - minX, points.Max(p => p.Y) - minY, points.Max(p => p.Z) - minZ);
            }
        }
    }
}
