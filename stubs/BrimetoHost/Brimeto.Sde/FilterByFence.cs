// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): a filter that takes the points a camera sees inside
// (KeepInside) or outside a fence drawn on its image; points before the near or beyond the far plane are outside.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sde
{
    public class FilterByFence : IDisposable
    {
        private readonly List<PointUV> fence;
        private readonly Camera camera;

        public FilterByFence(IEnumerable<PointUV> fence, Camera camera)
        {
            this.fence = fence.ToList();
            this.camera = camera;
        }

        public bool KeepInside { get; set; }

        /// <summary>Whether the filter lets the point through.</summary>
        public bool Accepts(SdeXYZ point)
        {
            bool inside = camera.Project(point.X, point.Y, point.Z, out var uv) && Inside(uv);
            return inside == KeepInside;
        }

        private bool Inside(PointUV p)
        {
            bool inside = false;
            for (int i = 0, j = fence.Count - 1; i < fence.Count; j = i++)
            {
                var a = fence[i];
                var b = fence[j];
                if ((a.V > p.V) != (b.V > p.V) && p.U < (b.U - a.U) * (p.V - a.V) / (b.V - a.V) + a.U)
                    inside = !inside;
            }
            return inside;
        }

        public void Dispose()
        {
        }
    }
}
