using System.Drawing;
using Brimeto.Vce.Draw;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.Interfaces.GE.Primitives.Depth;
using Brimeto.Vce.Interfaces.GE.PrimitiveProviders;
using Brimeto.Vce.Interfaces.GE;
using Brimeto.Vce.GE.Base;
using Brimeto.Vce.GE.Base.PrimitiveProviders;
using Brimeto.Vce.GE.Base.Primitives;

namespace Brimeto.Vce.UI.ScanningCommands
{
    public class DrawAblePointMarker : DrawAble
    {
        protected Point3D Point;
        protected double MarkerSize;
        protected string Label;

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawAblePointMarker"/> class.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <param name="markerSize">Radius/size of the Marker.
        /// Marker is represented as three lines with a length of 2*markerSize through a sphere</param>
        /// <param name="color">The color of the lines.</param>
        /// <param name="markerThickness">The marker thickness.</param>
        /// <param name="label">An optional label for the marker.</param>
        public DrawAblePointMarker(Point3D point, double markerSize, Color color, int markerThickness,
            string label = null) : base(color, markerThickness)
        {
            Point = point;
            MarkerSize = markerSize;
            Label = label;
        }

        /// <summary>
        /// Adds the drawable to the bag
        /// </summary>
        /// <param name="bag">The bag.</param>
        public override void AddToBag(IBagControl bag)
        {
            if (Brimeto.Vce.Core.Helper.IsLimitSlicerView(bag))
            {
                bag.IndependentMarker(Point.X, Point.Y, Point.Z, GraphicMarkerTypes.Sphere, Color, null, Color, 1);
                return;
            }
            AddLineToBag(new Point3D(Point.X - MarkerSize, Point.Y, Point.Z),
                new Point3D(Point.X + MarkerSize, Point.Y, Point.Z),
                bag);
            AddLineToBag(new Point3D(Point.X, Point.Y - MarkerSize, Point.Z),
                new Point3D(Point.X, Point.Y + MarkerSize, Point.Z),
                bag);
            AddLineToBag(new Point3D(Point.X, Point.Y, Point.Z - MarkerSize),
                new Point3D(Point.X, Point.Y, Point.Z + MarkerSize),
                bag);
            if (!string.IsNullOrEmpty(Label))
                bag.IndependentMarker(Point.X, Point.Y, Point.Z, GraphicMarkerTypes.Sphere, Color, Label + "　", Color.Transparent, 1, TextJustification.Left);
        }

        /// <summary>
        /// Adds the drawable to an OverlayBag
        /// </summary>
        /// <param name="bag">The overlay bag.</param>
        public override void AddToOverlay(OverlayBag bag)
        {
            AddLineToBag(new Point3D(Point.X - MarkerSize, Point.Y, Point.Z),
                new Point3D(Point.X + MarkerSize, Point.Y, Point.Z),
                bag);
            AddLineToBag(new Point3D(Point.X, Point.Y - MarkerSize, Point.Z),
                new Point3D(Point.X, Point.Y + MarkerSize, Point.Z),
                bag);
            AddLineToBag(new Point3D(Point.X, Point.Y, Point.Z - MarkerSize),
                new Point3D(Point.X, Point.Y, Point.Z + MarkerSize),
                bag);
            if (!string.IsNullOrEmpty(Label))
                bag.AddMarker(Point, GraphicMarkerTypes.Sphere, Color.Transparent.ToArgb(), Label + "　", Color.White.ToArgb(), 1, 15);
        }
    }
}
