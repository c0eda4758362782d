/*
 * Draws a rubber box cursor. Once the cursor is anchored, it draws a closed box from the anchor
 * point to the current end point, turned by Rotation when that is nonzero. Before that, it draws a
 * small corner marker beside the mouse. The base class calls DrawAnchored or DrawUnanchored with
 * page points. Each builds a nested instruction, gives it CursorColor and pushes its Xor form. The
 * instructions only store points until DoPenMovement emits the polyline.
 */
using io = System.IO;
using nt = System.Text;
using tcg = System.Collections.Generic;
using st = System.Threading;
using System;
using System.Drawing;
using Brimeto.Base;
using Brimeto.Vce.Geometry;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk;
using Color = System.Drawing.Color;
using Point = System.Drawing.Point;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    ///     Implements an anchored box cursor that determines the plan radary size
    ///     by the distance from the anchor cursor position to the unanchored cursor position.
    ///     Original developed for use in the Crossings Tree View select by Extents function.
    /// </summary>
    public class RubberBoxCursor : AnchoredCursorBase
    {
        /// <summary>
        /// Marker size in pixels. It is set only in the constructor, so later changes to the input
        /// settings are not picked up.
        /// </summary>
        private int _pickBoxPixelSize;

        /// <summary>
        /// Rotation in degrees. Zero draws an axis-aligned box; any other value takes the rotated
        /// path.
        /// </summary>
        private double _rotation;

        public double Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }

        public RubberBoxCursor(MousePosition anchorPoint, IInputSettings inputSettings, double rotation = 0,
            IServiceProvider serviceProvider = null)
            : base(anchorPoint, inputSettings, serviceProvider)
        {
            Rotation = rotation;
            // For example, a pick aperture of 3 gives a 12 pixel marker.
            _pickBoxPixelSize = m_InputSettings.PickAperture * 4;
        }

        protected override void DrawAnchored(IViewSupportsCursor view, Point anchor, Point end)
        {
            // Rotation is read each time an instruction is built, so a property change shows on
            // the next draw.
            RubberBoxDrawingInstruction instruction = new RubberBoxDrawingInstruction(view, anchor, end, Rotation);
            instruction.SetComputedColor(CursorColor);
            PushInstruction(instruction.Xor());
        }

        protected override void DrawUnanchored(IViewSupportsCursor view, Point mousePosition)
        {
            UnanchoredRubberBoxDrawingInstruction instruction =
                new UnanchoredRubberBoxDrawingInstruction(view, mousePosition, _pickBoxPixelSize);
            instruction.SetComputedColor(CursorColor);
            PushInstruction(instruction.Xor());
        }


        private class RubberBoxDrawingInstruction : DrawingInstruction
        {
            private Point m_Anchor;

            private Point m_End;

            private double m_Rotation;

            public RubberBoxDrawingInstruction(IViewSupportsCursor view, Point anchor, Point end, double rotation = 0)
                : base(view)
            {
                m_Anchor = anchor;
                m_End = end;
                m_Rotation = rotation;
            }

            /// <summary>
            /// The fifth point repeats the first, so the polyline closes the box.
            /// </summary>
            protected override void DoPenMovement(IViewNativeDrawingInstructions view)
            {
                Point[] points;
                // With no rotation, anchor (10,20) and end (50,60) are opposite corners and give
                // (10,20),(50,20),(50,60),(10,60),(10,20).
                if (m_Rotation == 0)
                {
                    points = new[]
                    {
                        new Point(m_Anchor.X, m_Anchor.Y),
                        new Point(m_End.X, m_Anchor.Y),
                        new Point(m_End.X, m_End.Y),
                        new Point(m_Anchor.X, m_End.Y),
                        new Point(m_Anchor.X, m_Anchor.Y)
                    };
                }
                else
                {
                    // handle rotations from 0-360
                    double rotation = m_Rotation < 90 ? 90 + (90 - m_Rotation) : 270 + (270 - m_Rotation);
                    // The angle above becomes 180 minus Rotation below 90 and 540 minus Rotation
                    // otherwise, so 30 becomes 150 and 120 becomes 420. The anchor-to-end diagonal
                    // then supplies the length and direction to split.
                    Point3D pt1 = new Point3D(m_Anchor.X, m_Anchor.Y);
                    Point3D pt2 = new Point3D(m_End.X, m_End.Y);
                    double lineLength = Line2D.Length(ref pt1, ref pt2);
                    double dir = Line2D.Direction(pt1, pt2);
                    // The cosine and sine of the angle difference, scaled by the diagonal length,
                    // give the lengths of the two sides meeting at the anchor.
                    double angle = rotation * Math.PI / 180 - dir;
                    double cosValue = Math.Cos(angle) * lineLength;
                    double sinValue = Math.Sin(angle) * lineLength;

                    points = new Point[5];
                    points[0] = new Point(m_Anchor.X, m_Anchor.Y);
                    // The first side follows the unit vector (sin, cos) of the angle. The int
                    // casts truncate toward zero.
                    points[1] = new Point(m_Anchor.X + (int)(Math.Sin(rotation * Math.PI / 180) * cosValue),
                        m_Anchor.Y + (int)(Math.Cos(rotation * Math.PI / 180) * cosValue));
                    points[2] = new Point(m_End.X, m_End.Y);
                    // Taking 90 degrees off makes the second side perpendicular to the first. The
                    // end point is the corner opposite the anchor.
                    rotation -= 90;
                    points[3] = new Point(m_Anchor.X + (int)(Math.Sin(rotation * Math.PI / 180) * sinValue),
                        m_Anchor.Y + (int)(Math.Cos(rotation * Math.PI / 180) * sinValue));
                    points[4] = new Point(m_Anchor.X, m_Anchor.Y);
                }

                view.DrawLine(points);
            }
        }

        private class UnanchoredRubberBoxDrawingInstruction : DrawingInstruction
        {
            private Point m_Center;

            private Point m_Location1;

            public UnanchoredRubberBoxDrawingInstruction(IViewSupportsCursor view, Point mousePosition, int radius)
                : base(view)
            {
                m_Center = mousePosition;
                // The far corner sits radius pixels lower in x and higher in y than the mouse.
                m_Location1 = new Point(m_Center.X - radius, m_Center.Y + radius);
            }

            protected override void DoPenMovement(IViewNativeDrawingInstructions view)
            {
                // With mouse (100,100) and radius 12, the far corner is (88,112) and the points
                // are (88,106),(88,100),(100,100),(100,112),(94,112). This draws both sides
                // through the mouse corner and half of each far side.
                int ycenter = (m_Location1.Y + m_Center.Y) / 2;
                int xcenter = (m_Location1.X + m_Center.X) / 2;
                Point[] points = new Point[]
                {
                    new Point(m_Location1.X, ycenter),
                    new Point(m_Location1.X, m_Center.Y),
                    new Point(m_Center.X, m_Center.Y),
                    new Point(m_Center.X, m_Location1.Y),
                    new Point(xcenter, m_Location1.Y)
                };
                view.DrawLine(points);
            }
        }
    }
}
