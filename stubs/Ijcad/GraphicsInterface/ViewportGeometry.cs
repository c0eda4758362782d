// Stand-in for the CAD system's Itjp.Ijcad.GraphicsInterface.ViewportGeometry: keeps the transient geometry drawn into a viewport.
using System;
using System.Collections.Generic;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;

namespace Itjp.Ijcad.GraphicsInterface
{
    public class ViewportGeometry
    {
        public List<Entity> Drawn { get; } = new List<Entity>();

        public bool Polyline(Point3dCollection points, Vector3d normal, IntPtr subEntityMarker)
        {
            for (int i = 1; i < points.Count; i++)
                Drawn.Add(new Line(points[i - 1], points[i]));
            return true;
        }

        public bool Circle(Point3d center, double radius, Vector3d normal)
        {
            Drawn.Add(new Circle(center, normal, radius));
            return true;
        }

        public bool WorldLine(Point3d start, Point3d end)
        {
            Drawn.Add(new Line(start, end));
            return true;
        }

        public bool Draw(Entity entity)
        {
            Drawn.Add(entity);
            return true;
        }
    }
}
