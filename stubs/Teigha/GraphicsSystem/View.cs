// Stand-in for the CAD library's Teigha.GraphicsSystem.View: a view of a device: where it looks from and how far it is zoomed. Plain stand-in: it keeps the view's numbers, nothing is drawn.
using System;
using System.Collections.Generic;
using Teigha.Geometry;

namespace Teigha.GraphicsSystem
{
    [Serializable]
    public class View : IDisposable
    {
        public Point3d Position { get; private set; } = new Point3d(0, 0, 1);
        public Point3d Target { get; private set; } = Point3d.Origin;
        public double FieldWidth { get; private set; } = 1.0;
        public double FieldHeight { get; private set; } = 1.0;
        /// <summary>Narrows the field by the factor (2 shows half as much).</summary>
        public void Zoom(double factor) { FieldWidth /= factor; FieldHeight /= factor; }
        /// <summary>Moves both the eye and the target by the vector, in view coordinates.</summary>
        public void Dolly(Vector3d vector) { Position += vector; Target += vector; }
        public void Dolly(double x, double y, double z) => Dolly(new Vector3d(x, y, z));
        public void Orbit(double x, double y) { }
        public Matrix3d ViewingMatrix => Matrix3d.Displacement(Point3d.Origin - Target);
        public Matrix3d ProjectionMatrix => Matrix3d.Identity;
        public Matrix3d ScreenMatrix => Matrix3d.Identity;
        public Matrix3d WorldToDeviceMatrix => ViewingMatrix;
        public void Dispose() { }
    }
}
