/*
 * Draws an open polyline through the caller's point array. AddToBag adds it as an overlay-layer
 * primitive, but only with two or more points and only when the limit-slicer state of the view
 * equals DrawInSliceView. AddToOverlay passes the same points to the overlay bag without either
 * check.
 */
using System.Drawing;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.GE.Base;
using Brimeto.Vce.GE.Base.Primitives;
using Brimeto.Vce.GE.Base.PrimitiveProviders;
using Brimeto.Vce.Interfaces.GE.Primitives.Depth;
using Brimeto.Vce.Interfaces.GE.PrimitiveProviders;

namespace Brimeto.Vce.UI.ScanningCommands
{
    public class DrawAbleLine : DrawAble
    {
        private Point3D[] points;
        /// <summary>
        /// When false, the default, the line is drawn only outside a limit slicer view. When true,
        /// it is drawn only inside one.
        /// </summary>
        private bool drawInSliceView = false;
        public bool DrawInSliceView { get => drawInSliceView; set => drawInSliceView = value; }

        public DrawAbleLine(Point3D[] points, Color color, int markerThickness)
            : base(color, markerThickness)
        {
            // Only the array reference is kept, so later changes the caller makes to its elements
            // appear in what is drawn.
            this.points = points;
        }

        public override void AddToBag(IBagControl bag)
        {
            if (Vce.Core.Helper.IsLimitSlicerView(bag) == DrawInSliceView)
            {
                if (points.Length >= 2)
                {
                    var line = new PrimitivePolyline
                    {
                        PrimitiveLayer = PrimitiveLayer.Overlay,
                        Points = points,
                        Color = Color,
                        Thickness = m_LineThickness,
                        Style = PrimitivePolyline.EStyle.Line
                    };

                    bag.AddPrimitiveProvider(new Node<IPrimitiveProvider>(new PrimitiveProvider(() => new PrimitivePolyline[] { line })));
                }
            }
        }

        public override void AddToOverlay(OverlayBag bag)
        {
            bag.AddPolyline(points, Color.ToArgb(), (double)m_LineThickness);
        }
    }
}
