using System.Drawing;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.UI.ScanningCommands
{
    public class DrawAbleLabeledPointMarker : DrawAblePointMarker
    {
        private string _label;

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawAbleLabeledPointMarker"/> class.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <param name="markerSize">Radius/size of the Marker.
        /// Marker is represented as three lines with a length of 2*markerSize through a sphere</param>
        /// <param name="color">The color of the lines.</param>
        /// <param name="markerThickness">The marker thickness.</param>
        /// <param name="label">The label for the marker.</param>
        public DrawAbleLabeledPointMarker(Point3D point, double markerSize, Color color, int markerThickness, string label)
            : base(point, markerSize, color, markerThickness, label)
        {
            _label = label;
        }

        /// <summary>
        /// Adds the drawable to the bag
        /// </summary>
        /// <param name="bag">The bag.</param>
        public override void AddToBag(IBagControl bag)
        {
            if (Brimeto.Vce.Core.Helper.IsLimitSlicerView(bag))
            {
                bag.IndependentMarker(Point.X, Point.Y, Point.Z, GraphicMarkerTypes.Sphere, Color, _label, Color.Black, 1);
                return;
            }
            base.AddToBag(bag);
        }
    }
}
