/*
 * Draws a rubber-band angle cursor around an anchor in page pixels: a reference arm, a cursor arm
 * and a small arc between them. Outside a 2D projection it falls back to a plain rubber line. The
 * reference direction comes from one of three sources: a projected free point, StartAngle measured
 * against a view axis around a view normal, or StartAngle alone. The cursor arm always runs to the
 * mouse. The angle style then reorders the points, may add an extension of the reference through
 * the anchor, and may clamp the cursor arm. The nested instruction turns that result into arc and
 * line pen moves, pushed in Xor form.
 */
using Autofac;
using System;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Linq;
using Brimeto.Vce.Geometry;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.Geometry;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// RubberAngleCursor.
    /// </summary>
    public class RubberAngleCursor : AnchoredCursorBase
    {
        #region Fields

        /// <summary>
        /// Write-only through Style; DrawAnchored uses it to choose how the arms are ordered,
        /// extended or clamped.
        /// </summary>
        private AngleStyle m_style;
        /// <summary>
        /// Set through CounterClockWise; read by the Unconstrained and CustomConstrainedAngle
        /// styles.
        /// </summary>
        private bool FixArcDirectionToCounterClockwise;
        /// <summary>
        /// When defined, its page projection becomes the reference arm end and overrides StartAngle
        /// on every draw.
        /// </summary>
        private Point3D FreeSecondPoint;
        /// <summary>
        /// Only its direction is used in the 2D branch (via Atan2), so the default (10,0,0) means a
        /// reference arm along +X.
        /// </summary>
        private Vector3D StartAngle;
        /// <summary>
        /// When not Invalid, DrawAnchored derives the reference angle from StartAngle and
        /// XAxisForThreeDDrawing around this normal.
        /// </summary>
        private Vector3D ViewNormal;
        private Vector3D XAxisForThreeDDrawing;
        private double m_minAngle;
        private double m_maxAngle;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RubberAngleCursor"/> class.
        /// </summary>
        /// <param name="anchorPoint">Specifies the anchor point.</param>
        /// <param name="inputSettings">The input settings.</param>
        /// <param name="serviceProvider">The application service provider.</param>
        public RubberAngleCursor(MousePosition anchorPoint, IInputSettings inputSettings, System.IServiceProvider serviceProvider = null) :
            base (anchorPoint, inputSettings, serviceProvider)
        {
            // With MinAngle left at its default 0 and MaxAngle at 2π, CustomConstrainedAngle never
            // clamps, because the included angle it computes always lies in [0, 2π).
            MaxAngle = 2 * Math.PI;
            FreeSecondPoint = Point3D.Undefined;
            Style = AngleStyle.Unconstrained;
            FixArcDirectionToCounterClockwise = false;
            StartAngle = new Vector3D(10.0, 0.0, 0.0);
            XAxisForThreeDDrawing = Vector3D.Invalid;
            ViewNormal = Vector3D.Invalid;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="RubberAngleCursor"/> class.
        /// </summary>
        /// <param name="anchorPoint">Specifies the anchor point.</param>
        /// <param name="startAngle">Initial angle.</param>
        /// <param name="inputSettings">The input settings.</param>
        /// <param name="serviceProvider">The application service provider.</param>
        public RubberAngleCursor(MousePosition anchorPoint, Vector3D startAngle, IInputSettings inputSettings, System.IServiceProvider serviceProvider = null) :
            base (anchorPoint, inputSettings, serviceProvider)
        {
            MaxAngle = 2 * Math.PI;
            StartAngle = startAngle;
            FixArcDirectionToCounterClockwise = false;
            Style = AngleStyle.Unconstrained;
            XAxisForThreeDDrawing = Vector3D.Invalid;
            FreeSecondPoint = Point3D.Undefined;
            ViewNormal = Vector3D.Invalid;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="RubberAngleCursor"/> class.
        /// </summary>
        /// <param name="anchorPoint">Specifies the anchor point.</param>
        /// <param name="referencePoint">Fixed point from which the endpoint will be computed.</param>
        /// <param name="startAngle">Initial angle.</param>
        /// <param name="inputSettings">The input settings.</param>
        /// <param name="serviceProvider">The application service provider.</param>
        public RubberAngleCursor(MousePosition anchorPoint, Point3D referencePoint, Vector3D startAngle, IInputSettings inputSettings, System.IServiceProvider serviceProvider = null) :
            base (anchorPoint, inputSettings, serviceProvider)
        {
            MaxAngle = 2 * Math.PI;
            StartAngle = startAngle;
            XAxisForThreeDDrawing = Vector3D.Invalid;
            FixArcDirectionToCounterClockwise = false;
            ViewNormal = Vector3D.Invalid;
            FreeSecondPoint = Point3D.Undefined;
            ReferencePoint = referencePoint;
            Style = AngleStyle.Unconstrained;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="RubberAngleCursor"/> class.
        /// </summary>
        /// <param name="anchorPoint">Specifies the anchor point.</param>
        /// <param name="startAngle">Initial angle.</param>
        /// <param name="viewNormal">The dominant normal of the view.</param>
        /// <param name="viewXAxis">The dominant X axis of the view.</param>
        /// <param name="inputSettings">The input settings.</param>
        /// <param name="serviceProvider">The application service provider.</param>
        public RubberAngleCursor(MousePosition anchorPoint, Vector3D startAngle, Vector3D viewNormal, Vector3D viewXAxis, IInputSettings inputSettings, System.IServiceProvider serviceProvider = null) :
            base (anchorPoint, inputSettings, serviceProvider)
        {
            // Only this constructor sets ViewNormal and XAxisForThreeDDrawing to given values,
            // which enables the view-axis branch of DrawAnchored.
            MaxAngle = 2 * Math.PI;

            StartAngle = startAngle;
            FreeSecondPoint = Point3D.Undefined;
            ViewNormal = viewNormal;
            FixArcDirectionToCounterClockwise = false;
            Style = AngleStyle.Unconstrained;
            XAxisForThreeDDrawing = viewXAxis;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="RubberAngleCursor"/> class.
        /// </summary>
        /// <param name="anchorPoint">Specifies the anchor point.</param>
        /// <param name="startArc">Arc start point.</param>
        /// <param name="inputSettings">The input settings.</param>
        /// <param name="serviceProvider">The application service provider.</param>
        public RubberAngleCursor(MousePosition anchorPoint, Point3D startArc, IInputSettings inputSettings, System.IServiceProvider serviceProvider = null) :
            base (anchorPoint, inputSettings, serviceProvider)
        {
            MaxAngle = 2 * Math.PI;

            StartAngle = new Vector3D(10.0, 0.0, 0.0);
            Style = AngleStyle.Unconstrained;
            // The arc start is stored as a free point, so later draws take the reference arm from
            // its projection rather than from the default StartAngle.
            FreeSecondPoint = startArc;
            ViewNormal = Vector3D.Invalid;
            XAxisForThreeDDrawing = Vector3D.Invalid;
            FixArcDirectionToCounterClockwise = false;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Sets the style (disconnected, length lock, include angle lock, ...).
        /// </summary>
        public AngleStyle Style { set { m_style = value; } }

        /// <summary>
        /// Gets or sets the minimum included angle in radians.
        /// </summary>
        public double MinAngle { get => m_minAngle; set => m_minAngle = value; }
        /// <summary>
        /// Gets or sets the maximum included angle in radians.
        /// </summary>
        public double MaxAngle { get => m_maxAngle; set => m_maxAngle = value; }

        /// <summary>
        /// Sets the arc direction.
        /// </summary>
        /// <value>Set to true if counter clockwise.</value>
        public bool CounterClockWise { set { FixArcDirectionToCounterClockwise = value; } }
        #endregion

        #region Overridden methods
        /// <inheritdoc />
        protected override void DrawAnchored(IViewSupportsCursor view, Point anchor, Point end)
        {
            // 3D view gets a line
            if (!(view is I2DProjection))
            {
                // Views that are not I2DProjection get only a straight rubber line from anchor to
                // mouse, in the same colour and Xor form as the angle.
                RubberLineCursor.RubberLineDrawingInstruction l = new RubberLineCursor.RubberLineDrawingInstruction(view, anchor, end);
                l.SetComputedColor(CursorColor);
                PushInstruction(l.Xor());
                return;
            }

            double length;
            Point p1, p2 = end, extremity = anchor;
            // Cursor arm length in pixels; for example anchor (100,100) and end (130,60) give 50.
            // The computed reference point p1 is placed at this same distance.
            length = Math.Sqrt(Math.Pow(end.X - anchor.X, 2.0) + Math.Pow(end.Y - anchor.Y, 2.0));

            if (!FreeSecondPoint.IsUndefined)
            {
                I2DProjection pj = view as I2DProjection;
                if (pj == null)
                    return;
                Point3D ftp = pj.ConvertProjectToPage(FreeSecondPoint);
                p1 = new Point((int)ftp.X, (int)ftp.Y);
                // StartAngle is rewritten on each draw with Y flipped, so the page-down axis
                // becomes Y-up; for example anchor (100,100) and p1 (150,80) give (50,20).
                StartAngle = new Vector3D((double)(p1.X - anchor.X), (double)(anchor.Y - p1.Y));
            }
            else
            {
                if (!Vector3D.Equals(ViewNormal, Vector3D.Invalid))
                {
                    double fa;
                    if (XAxisForThreeDDrawing.Magnitude < (double)0)
                        fa = Vector3D.ThreeDimensionsAngleBetween(StartAngle, XAxisForThreeDDrawing, ViewNormal);
                    else
                        fa = -Vector3D.ThreeDimensionsAngleBetween(StartAngle, XAxisForThreeDDrawing, ViewNormal);
                    // Y is subtracted because page Y grows downward while the angle is measured
                    // with Y up.
                    p1 = new Point(anchor.X + (int)(length * Math.Cos(fa)), anchor.Y - (int)(length * Math.Sin(fa)));
                }
                else
                {
                    // The default StartAngle (10,0,0) gives 0, so p1 = (anchor.X + length,
                    // anchor.Y).
                    double first_angle = Math.Atan2(StartAngle.Y, StartAngle.X);
                    p1 = new Point(anchor.X + (int)(length * Math.Cos(first_angle)), anchor.Y - (int)(length * Math.Sin(first_angle)));
                }
            }

            bool dash = false;
            int center = 0;

            // Every style leaves p1 and p2 ordered so the intended arc runs from p1 to p2.
            // Extremity equals the anchor unless an extension of the reference arm through the
            // anchor is to be drawn.
            if (m_style == AngleStyle.Unconstrained)
            {
                if (!FixArcDirectionToCounterClockwise)
                {
                    // When counter-clockwise is not fixed, the cursor point becomes the first
                    // point and the reference the second.
                    Point swap = p1; p1 = p2; p2 = swap;
                }
            }
            else if (m_style == AngleStyle.Directional)
            {
                // Both angles are taken with Y up and lifted into [0, 2π). After the swaps below,
                // p1 to p2 counter-clockwise never exceeds π. For example, first 0 and second 3π/2
                // differ by more than π, so they swap and the sweep runs from 3π/2 to 2π, which is
                // π/2.
                double first_angle = Math.Atan2((double)(anchor.Y - p1.Y), (double)(p1.X - anchor.X));
                double second_angle = Math.Atan2((double)(anchor.Y - p2.Y), (double)(p2.X - anchor.X));
                if (first_angle < (double)0)
                    first_angle = first_angle + (double)2 * Math.PI;
                if (second_angle < (double)0)
                    second_angle = second_angle + (double)2 * Math.PI;
                if (second_angle > first_angle)
                {
                    if (second_angle - first_angle > Math.PI)
                    {
                        Point swap = p1; p1 = p2; p2 = swap;
                    }
                }
                else
                {
                    if (first_angle - second_angle < Math.PI)
                    {
                        Point swap = p1; p1 = p2; p2 = swap;
                    }
                }
            }
            else if (m_style == AngleStyle.FixedLength)
            {
                // angle1 is in page orientation (Y down). Extremity is the point at the cursor
                // distance directly opposite the reference arm through the anchor.
                double angle1 = Math.Atan2((double)(p1.Y - anchor.Y), (double)(p1.X - anchor.X));
                extremity.X = (int)(length * Math.Cos(angle1 + Math.PI) + anchor.X);
                extremity.Y = (int)(length * Math.Sin(angle1 + Math.PI) + anchor.Y);
                double x2 = p2.X - anchor.X;
                double y2 = anchor.Y - p2.Y;
                double sin1 = Math.Sin(angle1);
                double cos1 = Math.Cos(angle1);
                // Rotates the Y-up cursor vector by angle1, giving the cursor's angle relative to
                // the reference arm in (-π, π], counter-clockwise positive.
                double angle2 = Math.Atan2(x2 * sin1 + y2 * cos1, x2 * cos1 - y2 * sin1);
                // A cursor almost collinear with the reference (sine under 0.001) has its arc
                // drawn as a straight segment.
                if (Math.Abs(Math.Sin(angle2)) < 1.0E-3)
                    dash = true;
                // The four cases choose whichever of the reference and its extension makes an
                // acute angle with the cursor, so p1 to p2 spans at most π/2. For example, angle2
                // = 3π/4 gives p1 = cursor and p2 = extremity, a π/4 arc; center 2 tells the
                // instruction which leg is the extension.
                if (angle2 > Math.PI / 2.0)
                {
                    Point swap = p1; p1 = p2; p2 = extremity; extremity = swap;
                    center = 2;
                }
                else if (angle2 > (double)0)
                {
                    extremity = anchor;
                }
                else if (angle2 > -Math.PI / 2.0)
                {
                    Point swap = p1; p1 = p2; p2 = swap;
                    extremity = anchor;
                }
                else
                {
                    // Cursor more than π/2 clockwise from the reference: the arc starts on the
                    // extension, and center 1 marks p1 as that leg.
                    Point swap = p1; p1 = extremity; extremity = swap;
                    center = 1;
                }
            }
            else if (m_style == AngleStyle.FixedLengthDirectional)
            {
                double first_angle = Math.Atan2((double)(p1.Y - anchor.Y), (double)(p1.X - anchor.X));
                extremity.X = (int)(length * Math.Cos(first_angle + Math.PI) + anchor.X);
                extremity.Y = (int)(length * Math.Sin(first_angle + Math.PI) + anchor.Y);
                double x1 = p2.X - anchor.X;
                double y1 = anchor.Y - p2.Y;
                double sin1 = Math.Sin(first_angle);
                double cos1 = Math.Cos(first_angle);
                // Same relative angle as the FixedLength case. These cases instead pick the obtuse
                // side, so p1 to p2 spans between π/2 and π. For example, angle π/4 gives p1 =
                // cursor and p2 = extremity, a 3π/4 arc.
                double angle = Math.Atan2(x1 * sin1 + y1 * cos1, x1 * cos1 - y1 * sin1);
                if (angle > Math.PI / 2.0)
                {
                    extremity = anchor;
                }
                else if (angle > (double)0)
                {
                    Point swap = p1; p1 = p2; p2 = extremity; extremity = swap;
                    center = 2;
                }
                else if (angle > -Math.PI / 2.0)
                {
                    Point swap = p1; p1 = extremity; extremity = swap;
                    center = 1;
                }
                else
                {
                    Point swap = p1; p1 = p2; p2 = swap;
                    extremity = anchor;
                }
            }
            else if (m_style == AngleStyle.CustomConstrainedAngle)
            {
                double first_angle = Math.Atan2(anchor.Y - p1.Y, p1.X - anchor.X);
                double second_angle = Math.Atan2(anchor.Y - p2.Y, p2.X - anchor.X);
                // The included angle is measured in the chosen rotation direction. A negative
                // value is lifted by 2π before it is range-checked against MinAngle and MaxAngle in
                // radians.
                double include_angle = FixArcDirectionToCounterClockwise ? second_angle - first_angle : first_angle - second_angle;
                if (include_angle < (double)0)
                    include_angle = include_angle + (double)2 * Math.PI;
                if ((include_angle < MinAngle) || (include_angle > MaxAngle))
                    second_angle = FixArcDirectionToCounterClockwise ? first_angle + Math.PI / 2.0 : first_angle - Math.PI / 2.0;
                // p2 is always rebuilt at the cursor length along second_angle, which is either
                // the cursor's own direction or the clamped one.
                p2 = new Point(anchor.X + (int)(length * Math.Cos(second_angle)), anchor.Y - (int)(length * Math.Sin(second_angle)));
                if (first_angle < (double)0)
                    first_angle = first_angle + (double)2 * Math.PI;
                if (second_angle < (double)0)
                    second_angle = second_angle + (double)2 * Math.PI;
                // Same ordering as the Directional style, applied after clamping.
                if (second_angle > first_angle)
                {
                    if (second_angle - first_angle > Math.PI)
                    {
                        Point swap = p1; p1 = p2; p2 = swap;
                    }
                }
                else
                {
                    if (first_angle - second_angle < Math.PI)
                    {
                        Point swap = p1; p1 = p2; p2 = swap;
                    }
                }
            }

            // center is passed as the instruction's dashLines value: 0 for no extension, 1 when p1
            // is the extension and 2 when p2 is.
            RubberAngleDrawingInstruction inst = new RubberAngleDrawingInstruction(view, p1, anchor, p2, extremity, center);
            inst.LineForArc = dash;
            inst.SetComputedColor(CursorColor);
            PushInstruction(inst.Xor());
        }

        /// <summary>
        /// One Xor-drawn angle shape. The arm points and center are fixed at construction;
        /// LineForArc may swap the arc for a chord.
        /// </summary>
        private class RubberAngleDrawingInstruction : DrawingInstruction
        {
            private Point firstPoint;
            private Point center;
            private Point secondPoint;
            private Point extremity;


            /// <summary>
            /// 1 or 2 selects which argument is the extension leg and gets the four-argument
            /// DrawLine overload; 3 styles the extremity leg that way; any other value draws only
            /// the two arms.
            /// </summary>
            private int dashLines;

            private bool dash = false;

            public RubberAngleDrawingInstruction(Sdk.Interfaces.UI.IViewSupportsCursor drawing_context, Point fp, Point c, Point sp) : base(drawing_context)
            {
                firstPoint = fp;
                center = c;
                secondPoint = sp;
                dashLines = 0;
                dash = false;
            }

            /// <summary>
            /// Extremity is only set by this constructor; the three-point one leaves it at Point's
            /// default value.
            /// </summary>
            public RubberAngleDrawingInstruction(Sdk.Interfaces.UI.IViewSupportsCursor drawing_context, Point fp, Point c, Point sp, Point e, int dl) : base(drawing_context)
            {
                firstPoint = fp;
                center = c;
                secondPoint = sp;
                extremity = e;
                dashLines = dl;
                dash = false;
            }

            /// <summary>
            /// Sets to true when frozen length -- show fixed length line for angles.
            /// </summary>
            public bool LineForArc { set => dash = value; }

            protected override void DoPenMovement(Brimeto.Sdk.Interfaces.UI.IViewNativeDrawingInstructions d)
            {
                Point fp = new Point(), sp = new Point();
                double length = Math.Sqrt(Math.Pow(secondPoint.X - center.X, (double)2) + Math.Pow(secondPoint.Y - center.Y, (double)2));
                double length2 = Math.Sqrt(Math.Pow(center.X - firstPoint.X, (double)2) + Math.Pow(center.Y - firstPoint.Y, (double)2));
                // Arc radius is one fifteenth of the shorter arm; for example arms of 150 and 300
                // pixels give a radius of 10.
                length = (length2 < length ? length2 : length) / (double)15;
                // fp and sp are the points at that radius on each arm, computed in page
                // orientation without flipping Y.
                fp.X = center.X + (int)(length * Math.Cos(Math.Atan2(firstPoint.Y - center.Y, firstPoint.X - center.X)));
                fp.Y = center.Y + (int)(length * Math.Sin(Math.Atan2(firstPoint.Y - center.Y, firstPoint.X - center.X)));
                sp.X = center.X + (int)(length * Math.Cos(Math.Atan2(secondPoint.Y - center.Y, secondPoint.X - center.X)));
                sp.Y = center.Y + (int)(length * Math.Sin(Math.Atan2(secondPoint.Y - center.Y, secondPoint.X - center.X)));

                // Set for near-collinear FixedLength angles, where a chord replaces the degenerate
                // arc.
                if (dash)
                {
                    d.DrawLine(fp, sp);
                }
                else
                {
                    // The arc's bounding square is centred on the anchor with half-side equal to
                    // the radius, and runs between the fp and sp points on it.
                    d.DrawArc(center.X - (int)length, center.Y - (int)length,
                               center.X + (int)length, center.Y + (int)length,
                               fp.X, fp.Y, sp.X, sp.Y);
                }

                if (dashLines == 1)
                {
                    // Here firstPoint is the extension, so the other two legs are plain lines. The
                    // center-to-extremity line is skipped when extremity equals the anchor.
                    d.DrawLine(secondPoint, center);
                    if ((extremity.X != center.X) || (extremity.Y != center.Y))
                        d.DrawLine(center, extremity);

                    d.DrawLine(center, firstPoint, 2, true);
                }
                else if (dashLines == 2)
                {
                    if ((extremity.X != center.X) || (extremity.Y != center.Y))
                    {
                        // Here secondPoint is the extension. The cursor, anchor and reference form
                        // one polyline, or just two points when extremity sits at the anchor.
                        Point[] pts = { firstPoint, center, extremity };
                        d.DrawLine(pts);
                    }
                    else
                        d.DrawLine(firstPoint, center);

                    d.DrawLine(center, secondPoint, 2, true);
                }
                else if (dashLines == 3)
                {
                    // Both arms form one polyline, and extremity, when distinct from the anchor,
                    // gets the overload styling.
                    Point[] pts = { firstPoint, center, secondPoint };
                    d.DrawLine(pts);
                    if ((extremity.X != center.X) || (extremity.Y != center.Y))
                        d.DrawLine(center, extremity, 2, true);
                }
                else
                {
                    Point[] pts = { firstPoint, center, secondPoint };
                    // No extension: just the two arms through the anchor.
                    d.DrawLine(pts);
                }
            }
        }
        /// <inheritdoc />
        protected override void DrawUnanchored(IViewSupportsCursor view, Point mousePosition) { }

        #endregion
    }
}
