/*
 * Draws a station cursor: an outline around the mouse position whose orientation follows Vector
 * and whose size follows the pick aperture setting. The constructor subscribes to aperture changes
 * and derives ApertureEdgeDelta at once; each redraw turns that delta and Vector into four corner
 * points, colors a nested drawing instruction and pushes it after drawing it.
 */
namespace Brimeto.Sdk.UI
{
    using System;
    using System.Collections;
    using System.Drawing;
    using Brimeto.Sdk.Interfaces.UI;
    using Brimeto.Vce.Geometry;

    public class StationCursor : GdiCursorBase, IStationCursor
    {
        protected int ApertureEdgeDelta
        {
            get
            {
                return m_ApertureEdgeDelta;
            }
            set
            {
                m_ApertureEdgeDelta = value;
            }
        }

        /// <summary>
        /// Vector's X and Y set the direction of the long axis; with the default zero vector every
        /// offset falls back to 5 pixels.
        /// </summary>
        public Vector3D Vector
        {
            get
            {
                return m_Vector;
            }
            set
            {
                m_Vector = value;
            }
        }

        /// <summary>
        /// The handler is called once here so ApertureEdgeDelta is valid before any aperture change
        /// event arrives.
        /// </summary>
        public StationCursor(IInputSettings inputSettings, IServiceProvider serviceProvider = null) : base(inputSettings, serviceProvider)
        {
            m_InputSettings.PickApertureChanged += new EventHandler(this.OnPickApertureChanged);
            this.OnPickApertureChanged(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing a newly built delegate works because delegates for the same method and
                // target compare equal.
                m_InputSettings.PickApertureChanged -= new EventHandler(this.OnPickApertureChanged);
            }
        }

        /// <summary>
        /// The aperture is raised to at least 2 and then reduced by one, so apertures 0, 1 and 2
        /// all give 1 and an aperture of 5 gives 4.
        /// </summary>
        private void OnPickApertureChanged(object sender, EventArgs e)
        {
            int val = m_InputSettings.PickAperture;
            if (val < 2)
            {
                val = 2;
            }
            m_ApertureEdgeDelta = val - 1;
        }

        /// <summary>
        /// Edge offsets give the half width and length offsets the half length, 27 times larger;
        /// each is scaled by the matching Vector component and pushed 5 pixels further from zero.
        /// </summary>
        protected override void GenerateDrawingInstructions(ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition)
        {
            StationCursor.StationDrawingInstruction drawingInstruction = null;
            double lengthFactor = 27.0;
            double edge = (double) m_ApertureEdgeDelta;
            double length = edge * lengthFactor;
            int edgeX;
            int lengthX;
            // With delta 4 and Vector (1,0): edgeX is (int)(4+5)=9 and lengthX is
            // (int)(108+5)=113.
            if (this.m_Vector.X < 0.0)
            {
                edgeX = (int)((this.m_Vector.X * edge) - 5.0);
                lengthX = (int)((this.m_Vector.X * length) - 5.0);
            }
            else
            {
                edgeX = (int)((this.m_Vector.X * edge) + 5.0);
                lengthX = (int)((this.m_Vector.X * length) + 5.0);
            }
            int edgeY;
            int lengthY;
            // A Y of 0 is not negative, so with Vector (1,0) edgeY and lengthY are both 5.
            if (this.m_Vector.Y < 0.0)
            {
                edgeY = (int)((this.m_Vector.Y * edge) - 5.0);
                lengthY = (int)((this.m_Vector.Y * length) - 5.0);
            }
            else
            {
                edgeY = (int)((this.m_Vector.Y * edge) + 5.0);
                lengthY = (int)((this.m_Vector.Y * length) + 5.0);
            }
            // Y offsets are applied with the opposite sign to X; at mouse (100,100) the example
            // gives nearEnd (213,95) and farEnd (-13,105).
            Point nearEnd = new Point(mousePosition.X + lengthX, mousePosition.Y - lengthY);
            Point farEnd = new Point(mousePosition.X - lengthX, mousePosition.Y + lengthY);
            // Each end is shifted by (edgeY, edgeX) both ways; the example yields (218,104),
            // (208,86), (-8,114) and (-18,96).
            Point point1 = new Point(nearEnd.X + edgeY, nearEnd.Y + edgeX);
            Point point2 = new Point(nearEnd.X - edgeY, nearEnd.Y - edgeX);
            Point point3 = new Point(farEnd.X + edgeY, farEnd.Y + edgeX);
            Point point4 = new Point(farEnd.X - edgeY, farEnd.Y - edgeX);
            drawingInstruction = new StationCursor.StationDrawingInstruction(messagingView, point1, point2, point3, point4);
            drawingInstruction.SetComputedColor(this.CursorColor);
            // Xor draws the instruction and returns it, so the same instance is what
            // PushInstruction stores.
            base.PushInstruction(drawingInstruction.Xor());
        }

        private int m_ApertureEdgeDelta;
        private Vector3D m_Vector;

        /// <summary>
        /// Draws the polyline through the four corners in the order 1, 2, 3, 4 and back to 1,
        /// closing the outline.
        /// </summary>
        private class StationDrawingInstruction : DrawingInstruction
        {
            public StationDrawingInstruction(IViewSupportsCursor renderSurface, Point point1, Point point2, Point point3, Point point4) : base(renderSurface)
            {
                this.m_Point1 = point1;
                this.m_Point2 = point2;
                this.m_Point3 = point3;
                this.m_Point4 = point4;
            }

            protected override void DoPenMovement(IViewNativeDrawingInstructions device)
            {
                Point[] array = new Point[]
                {
                    this.m_Point1,
                    this.m_Point2,
                    this.m_Point3,
                    this.m_Point4,
                    this.m_Point1
                };
                device.DrawLine(array);
            }

            private Point m_Point1;
            private Point m_Point2;
            private Point m_Point3;
            private Point m_Point4;
        }
    }
}
