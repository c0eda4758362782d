/*
 * Builds a block definition that holds the 2D outline of a steel cross-section and adds it to the
 * drawing's block table. Create sends the stored parameter object through dynamic dispatch to the
 * CreateBlock overload that matches its runtime type. That overload works out corner points from
 * the section's dimensions, lists Line and CustomArc entities in order around the outline, and
 * passes them to Append, in some cases with a displacement matrix and extra center lines. Several
 * overloads also extend Name, so the geometry step has to run before Create adds the block to the
 * table. Create then opens the table for write, adds this object, registers it with the
 * transaction and downgrades the table again.
 */
using System;
using GcCore.Geometries;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Runtime;

namespace StandardContents.CreateContents.ShapedSteel
{
    /// <summary>
    /// Block for shaped steel
    /// </summary>
    public class ShapedSteelBlock : StandardContentsBlock
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="trans"></param>
        /// <param name="param"></param>
        public ShapedSteelBlock(Itjp.Ijcad.DatabaseServices.Transaction trans, StandardContentsParameter param) : base(trans, param)
        {
            // Keeps the transaction for Create's registration step and the parameter for the
            // dispatch; Name starts as param.Name and the center-line variants of CreateBlock may
            // extend it afterwards.
            Trans = trans;
            Parameter = param;
            Name = param.Name;
        }

        /// <summary>
        /// Returns true once the outline is built and the block is in the table; returns false when
        /// the CAD runtime throws its own exception during any of these steps.
        /// </summary>
        public bool Create(BlockTable blockTable)
        {
            // The dynamic call is bound at run time from inside this class, so the private
            // CreateBlock overloads can be reached; a parameter type with no matching overload
            // raises the binder's own exception, which the catch below does not turn into false.
            try
            {
                // null can not be passed as an argument because the overload option A, B has ambiguity and therefore an error is output. Therefore, match the type using dynamic and call it from the appropriate CreateBlock
                CreateBlock(Parameter as dynamic);
                // The table is upgraded only after the geometry has been appended and Name is
                // final, so the record goes in under its finished name.
                blockTable.UpgradeOpen();
                blockTable.Add(this);
                // Passing true registers the new record with the transaction, so it is committed
                // or rolled back together with the rest of the transaction's work.
                Trans.AddNewlyCreatedDBObject(this, true);
                // Returns the block table to read access once the record has been added.
                blockTable.DowngradeOpen();
                return true;
            }
            catch (Itjp.Ijcad.Runtime.Exception)
            {
                // Only Itjp.Ijcad.Runtime.Exception is caught here; any other exception type
                // propagates to the caller.
                return false;
            }
        }

        /// <summary>
        /// Create angle block
        /// </summary>
        /// <param name="param"></param>
        private void CreateBlock(EqualAngleParameter param)
        {
            // The equal-leg angle is drawn with its heel at the origin, legs of length AB along
            // both axes, thickness T, root fillet R1 at the inner corner and toe radius R2 at each
            // leg tip; for example AB=50, T=6, R1=6.5, R2=4.5 gives p3=(1.5,50), p4=(6,45.5),
            // p5=(6,12.5), p6=(12.5,6), p7=(45.5,6) and p8=(50,1.5).
            Point3d p1 = Point3d.Origin;
            Point3d p2 = new Point3d(0.0, param.AB, 0.0);
            Point3d p3 = new Point3d(param.T - param.R2, param.AB, 0.0);
            Point3d p4 = new Point3d(param.T, param.AB - param.R2, 0.0);
            Point3d p5 = new Point3d(param.T, param.T + param.R1, 0.0);
            Point3d p6 = new Point3d(param.T + param.R1, param.T, 0.0);
            Point3d p7 = new Point3d(param.AB - param.R2, param.T, 0.0);
            Point3d p8 = new Point3d(param.AB, param.T - param.R2, 0.0);
            Point3d p9 = new Point3d(param.AB, 0.0, 0.0);
            // Arc centers are placed one radius in from the faces they join: rp1 and rp3 sit R2
            // inside each leg tip, and rp2 sits R1 out from both inner faces, so the arcs meet the
            // neighbouring lines.
            Point3d rp1 = new Point3d(param.T - param.R2, param.AB - param.R2, 0.0);
            Point3d rp2 = new Point3d(param.T + param.R1, param.T + param.R1, 0.0);
            Point3d rp3 = new Point3d(param.AB - param.R2, param.T - param.R2, 0.0);

            // The entities go around the section in one pass, p1 up the outer back, over the
            // vertical leg tip, down and across the inner faces, and back along the bottom to p1;
            // each arc's start and end angles place its ends on the points on either side of it
            // (about rp1, angle 0 gives p4 and π/2 gives p3).
            Entity[] entities =
            {
                new Line(p1, p2),
                new Line(p2, p3),
                new CustomArc(rp1, param.R2, 0.0, Math.PI / 2.0),
                new Line(p4, p5),
                new CustomArc(rp2, param.R1, Math.PI, Math.PI * 3.0 / 2.0),
                new Line(p6, p7),
                new CustomArc(rp3, param.R2, 0.0, Math.PI / 2.0),
                new Line(p8, p9),
                new Line(p9, p1),
            };

            // Adds the outline to the block without a transform, so the heel of the angle stays at
            // the block origin.
            Append(entities);
        }

        /// <summary>
        /// Create unequal angle block
        /// </summary>
        /// <param name="param"></param>
        private void CreateBlock(UnequalAngleParameter param)
        {
            // Same outline as the equal angle, except that the vertical leg is A long and the
            // horizontal leg is B long, so the toe arc centers rp1 and rp3 follow their own leg
            // lengths.
            Point3d p1 = Point3d.Origin;
            Point3d p2 = new Point3d(0.0, param.A, 0.0);
            Point3d p3 = new Point3d(param.T - param.R2, param.A, 0.0);
            Point3d p4 = new Point3d(param.T, param.A - param.R2, 0.0);
            Point3d p5 = new Point3d(param.T, param.T + param.R1, 0.0);
            Point3d p6 = new Point3d(param.T + param.R1, param.T, 0.0);
            Point3d p7 = new Point3d(param.B - param.R2, param.T, 0.0);
            Point3d p8 = new Point3d(param.B, param.T - param.R2, 0.0);
            Point3d p9 = new Point3d(param.B, 0.0, 0.0);
            Point3d rp1 = new Point3d(param.T - param.R2, param.A - param.R2, 0.0);
            Point3d rp2 = new Point3d(param.T + param.R1, param.T + param.R1, 0.0);
            Point3d rp3 = new Point3d(param.B - param.R2, param.T - param.R2, 0.0);

            Entity[] entities =
            {
                new Line(p1, p2),
                new Line(p2, p3),
                new CustomArc(rp1, param.R2, 0.0, Math.PI / 2.0),
                new Line(p4, p5),
                new CustomArc(rp2, param.R1, Math.PI, Math.PI * 3.0 / 2.0),
                new Line(p6, p7),
                new CustomArc(rp3, param.R2, 0.0, Math.PI / 2.0),
                new Line(p8, p9),
                new Line(p9, p1),
            };

            Append(entities);
        }

        /// <summary>
        /// Create unequal thickness angle block
        /// </summary>
        /// <param name="param"></param>
        private void CreateBlock(UnqualAngleThicknessParameter param)
        {
            // Angle with a different thickness in each leg: T1 for the vertical leg and T2 for the
            // horizontal one. The vertical leg tip has square corners (p2, p3, p4), and only the
            // root fillet R1 and the horizontal toe radius R2 are rounded.
            Point3d p1 = Point3d.Origin;
            Point3d p2 = new Point3d(0.0, param.A, 0.0);
            Point3d p3 = new Point3d(param.T1, param.A, 0.0);
            Point3d p4 = new Point3d(param.T1, param.T2 + param.R1, 0.0);
            Point3d p5 = new Point3d(param.T1 + param.R1, param.T2, 0.0);
            Point3d p6 = new Point3d(param.B - param.R2, param.T2, 0.0);
            Point3d p7 = new Point3d(param.B, param.T2 - param.R2, 0.0);
            Point3d p8 = new Point3d(param.B, 0.0, 0.0);
            // rp1 lies R1 out from both inner faces (x=T1, y=T2); at angle π it gives p4 and at
            // 3π/2 it gives p5, so the fillet meets both faces.
            Point3d rp1 = new Point3d(param.T1 + param.R1, param.T2 + param.R1, 0.0);
            Point3d rp2 = new Point3d(param.B - param.R2, param.T2 - param.R2, 0.0);

            // Eight entities close the outline: three straight edges round the vertical leg, the
            // root fillet, the inner face of the horizontal leg, the toe arc, then the end and
            // bottom edges back to the origin.
            Entity[] entities =
            {
                new Line(p1, p2),
                new Line(p2, p3),
                new Line(p3, p4),
                new CustomArc(rp1, param.R1, Math.PI, Math.PI * 3.0 / 2.0),
                new Line(p5, p6),
                new CustomArc(rp2, param.R2, 0.0, Math.PI / 2.0),
                new Line(p7, p8),
                new Line(p8, p1),
            };

            Append(entities);
        }

        /// <summary>
        /// Create channel block
        /// </summary>
        /// <param name="param"></param>
        private void CreateBlock(ChannelParameter param)
        {
            // The channel's outer edges run along x=0, y=H and y=0, with web thickness T1 along
            // the left side; only the upper flange is computed directly, and the lower flange's
            // points are its images through MirrorX about center.
            Point3d center = new Point3d(param.B / 2, param.H / 2, 0);
            // theta is 85° and theta2 is 5°: the inner flange face slopes at 5°, and an arc that
            // stops 85° from the horizontal meets that sloped face tangentially.
            double theta = 85.0 / 180.0 * Math.PI;
            double theta2 = 5.0 / 180.0 * Math.PI;
            double r1cosT = param.R1 * Math.Cos(theta);
            double r1sinT = param.R1 * Math.Sin(theta);
            double r2cosT = param.R2 * Math.Cos(theta);
            double r2sinT = param.R2 * Math.Sin(theta);
            // x1 is the point halfway along the inner flange, between the web face at T1 and the
            // toe at B; x2 is the distance from there to either end, so x1-x2=T1 and x1+x2=B.
            double x1 = (param.B + param.T1) / 2.0;
            double x2 = (param.B - param.T1) / 2.0;
            // l1 is the horizontal distance from x1 back to where the root fillet meets the sloped
            // face: x1-l1 works out to T1+R1-R1·cos(85°), the fillet's end point.
            double l1 = x2 - param.R1 + r1cosT;
            // h1 is the flange thickness at p6: T2 at the midpoint x1, plus the 5° taper over l1.
            // The flange is therefore T2 thick at its midpoint, thicker toward the web and thinner
            // toward the toe, where h2 is taken off instead.
            double h1 = param.T2 + l1 * Math.Tan(theta2);
            double l2 = x2 - param.R2 + r2cosT;
            double h2 = l2 * Math.Tan(theta2);

            Point3d p1 = Point3d.Origin;
            Point3d p2 = new Point3d(0.0, param.H, 0.0);
            Point3d p3 = new Point3d(param.B, param.H, 0.0);
            // p4 is where the toe arc meets the sloped face, at x=B-R2+R2·cos(85°). p5 lies
            // R2·sin(85°) above it on the flange end, so both points sit on the R2 circle around
            // p13.
            Point3d p4 = new Point3d(x1 + l2, param.H - param.T2 + h2, 0.0);
            Point3d p5 = new Point3d(param.B, p4.Y + r2sinT, 0.0);
            // p6 is where the root fillet meets the sloped face; p7 is R1·sin(85°) below it on the
            // web face x=T1, which is the fillet's end at angle π.
            Point3d p6 = new Point3d(x1 - l1, param.H - h1, 0.0);
            Point3d p7 = new Point3d(param.T1, p6.Y - r1sinT, 0.0);
            // The lower-flange points are taken as the MirrorX images about center of the upper
            // ones rather than computed again, so the two flanges always match.
            Point3d p8 = MirrorX(p7, center);
            Point3d p9 = MirrorX(p6, center);
            Point3d p10 = MirrorX(p4, center);
            Point3d p11 = MirrorX(p5, center);
            Point3d p12 = MirrorX(p3, center);
            // p13 and p14 are the centers of the toe and root arcs, set R2 in from the flange end
            // and R1 in from the web face; p15 and p16 are their mirrored counterparts.
            Point3d p13 = new Point3d(param.B - param.R2, p5.Y, 0.0);
            Point3d p14 = new Point3d(param.T1 + param.R1, p7.Y, 0.0);
            Point3d p15 = MirrorX(p14, center);
            Point3d p16 = MirrorX(p13, center);
            
            // The outline runs from the origin up the back, across the top, down the upper flange
            // end, along the sloped inner face to the web, down the web face, and out along the
            // lower flange back to the origin; the arc angle ranges use theta so each arc ends on
            // its tangent line.
            Entity[] entities =
            {
                new Line(p1,p2),
                new Line(p2,p3),
                new Line(p3,p5),
                new CustomArc(p13, param.R2, 2*Math.PI - theta, 0),
                new Line(p4, p6),
                new CustomArc(p14, param.R1, Math.PI - theta, Math.PI),
                new Line(p7, p8),
                new CustomArc(p15, param.R1, Math.PI, Math.PI + theta),
                new Line(p9, p10),
                new CustomArc(p16, param.R2, 0, theta),
                new Line(p11, p12),
                new Line(p12, p1)
            };

            Append(entities);

        }

        /// <summary>
        /// Create H-shaped steel block
        /// </summary>
        /// <param name="param"></param>
        private void CreateBlock(HBeamsParameter param)
        {
            // The H-section is built with its lower-left corner at the origin. matB moves
            // everything left by B/2, so the web's center line ends up on x=0 in the block.
            Point3d center = new Point3d(param.B / 2.0, param.H / 2.0, 0);
            Matrix3d matB = Matrix3d.Displacement(new Vector3d(-param.B / 2.0, 0.0, 0.0));

            // Only the lower-left quarter is computed directly. For example H=200, B=100, T1=5.5,
            // T2=8, R=8 gives p3=(39.25,8) on the flange's inner face and p4=(47.25,16) on the web
            // face.
            Point3d p1 = Point3d.Origin;
            Point3d p2 = new Point3d(0.0, param.T2, 0.0);
            Point3d p3 = new Point3d((param.B - param.T1) / 2 - param.R, p2.Y, 0.0);
            Point3d p4 = new Point3d((param.B - param.T1) / 2, param.T2 + param.R, 0.0);
            // The remaining corners are MirrorX and MirrorY images of the first quarter about
            // center, which keeps the four quarters matching whatever B and H are.
            Point3d p5 = MirrorX(p4, center);
            Point3d p6 = MirrorX(p3, center);
            Point3d p7 = MirrorX(p2, center);
            Point3d p8 = MirrorX(p1, center);

            Point3d p9 = MirrorY(p8, center);
            Point3d p10 = MirrorY(p7, center);
            Point3d p11 = MirrorY(p6, center);
            Point3d p12 = MirrorY(p5, center);
            Point3d p13 = MirrorY(p4, center);
            Point3d p14 = MirrorY(p3, center);
            Point3d p15 = MirrorY(p2, center);
            Point3d p16 = MirrorY(p1, center);

            // p17 lies R above p3 and R left of p4, so it is the fillet center for that corner,
            // and the other three fillet centers are its mirror images; in the example
            // p17=(39.25,16).
            Point3d p17 = new Point3d(p3.X, p4.Y, 0.0);             // for fillet 1
            Point3d c1 = MirrorX(p17, center);    // for fillet 1
            Point3d p18 = MirrorY(c1, center);     // for fillet 1
            Point3d p19 = MirrorY(p17, center);   // for fillet 1

            // The outline runs around the whole section once, switching from the lower flange to
            // the web and then to the upper flange through the four root fillets; the arc at p17
            // goes from 3π/2 (p3) to 0 (p4).
            Entity[] entities =
            {
                new Line(p1, p2),
                new Line(p2, p3),
                // p17
                new CustomArc(p17, param.R, 3.0*Math.PI/2.0, 0.0),

                new Line(p4, p5),
                // c1
                new CustomArc(c1, param.R, 0.0, Math.PI / 2.0),

                new Line(p6, p7),
                new Line(p7, p8),
                new Line(p8, p9),
                new Line(p9, p10),
                new Line(p10, p11),

                new CustomArc(p18, param.R, Math.PI / 2.0, Math.PI),

                new Line(p12, p13),
                // p19
                new CustomArc(p19, param.R, Math.PI, 3.0*Math.PI/2.0),

                new Line(p14, p15),
                new Line(p15, p16),
                new Line(p16, p1),
            };

            // The optional center line is vertical at x=B/2 and reaches 3 units past the bottom
            // and top faces (from y=-3 to y=H+3); it is passed to Append with the same matB as the
            // outline.
            if (param.IsCenterLine)
            {
                Append(matB,
                    new Line(new Point3d(param.B / 2.0, -3.0, 0.0), new Point3d(param.B / 2.0, param.H + 3.0, 0.0)),
                    entities);

                // Appends the CenterLine suffix to the block name, so the variant with a center
                // line is named apart from the plain one.
                Name += CenterLine;
            }
            else
            {
                Append(matB, entities);
            }
        }
        /// <summary>
        /// Create I-shaped steel block
        /// </summary>
        /// <param name="param"></param>
        private void CreateBlock(IBeamsParameter param)
        {
            // The I-section has flanges whose inner faces slope at 8°. As in the H-section, the
            // lower-left quarter is computed and mirrored, and matB puts the web's center line on
            // x=0.
            Point3d center = new Point3d(param.B / 2.0, param.H / 2.0, 0);
            Matrix3d matB = Matrix3d.Displacement(new Vector3d(-param.B / 2.0, 0.0, 0.0));

            // theta1 is 82° and theta2 is 8°, which add up to 90°: arcs ending 82° from the
            // horizontal meet the 8° flange slope tangentially.
            double theta1 = 82.0 / 180.0 * Math.PI;
            double theta2 = 8.0 / 180.0 * Math.PI;
            double r1cosT = param.R1 * Math.Cos(theta1);
            double r1sinT = param.R1 * Math.Sin(theta1);
            double r2cosT = param.R2 * Math.Cos(theta1);
            double r2sinT = param.R2 * Math.Sin(theta1);
            
            // cx1 is a quarter of B-T1, so it falls midway along one flange outstand, and
            // 2·cx1=(B-T1)/2 is the x of the web's left face; B=100, T1=7 gives cx1=23.25 and the
            // web face at 46.5.
            double cx1 = (param.B - param.T1) / 4.0;
            // l1 and l2 are the 8° rises between cx1 and where the root and toe arcs meet the
            // slope, so the flange is exactly T2 thick at x=cx1, thicker toward the web and
            // thinner toward the tip.
            double l1 = (cx1 - param.R1 + r1cosT) * Math.Tan(theta2);
            double l2 = (cx1 - param.R2 + r2cosT) * Math.Tan(theta2);

            Point3d p1 = Point3d.Origin;
            // p2 is the end of the toe arc around fil6, at R2-R2·cos(82°) from the flange edge; p3
            // is R2·sin(82°) lower on the outer edge x=0, where that arc reaches angle π.
            Point3d p2 = new Point3d(param.R2 - r2cosT, param.T2 - l2, 0.0);
            Point3d p3 = new Point3d(0.0, p2.Y - r2sinT, 0.0);
            // p4 is where the root fillet meets the slope and p5 is its end on the web face
            // x=2·cx1, R1·sin(82°) higher, so both lie on the R1 circle around fil7.
            Point3d p4 = new Point3d(2 * cx1 - param.R1 + r1cosT, param.T2 + l1, 0.0);
            Point3d p5 = (new Point3d(2 * cx1, p4.Y + r1sinT, 0.0));

            // p6 to p10 mirror the first five points across the section with MirrorX, and p11 to
            // p20 are their MirrorY images; only p1 to p5 and the two fillet centers depend
            // directly on the formulas.
            Point3d p6 = MirrorX(p1, center);
            Point3d p7 = MirrorX(p3, center);
            Point3d p8 = MirrorX(p2, center);
            Point3d p9 = MirrorX(p5, center);
            Point3d p10 = MirrorX(p4, center);

            Point3d p11 = MirrorY(p10, center);
            Point3d p12 = MirrorY(p9, center);
            Point3d p13 = MirrorY(p8, center);
            Point3d p14 = MirrorY(p7, center);
            Point3d p15 = MirrorY(p6, center);
            Point3d p16 = MirrorY(p5, center);
            Point3d p17 = MirrorY(p4, center);
            Point3d p18 = MirrorY(p3, center);
            Point3d p19 = MirrorY(p2, center);
            Point3d p20 = MirrorY(p1, center);

            // fil6 is R2 to the right of p3 and fil7 is R1 to the left of p5, so each center lies
            // on the horizontal through its arc's end on a vertical face.
            Point3d fil6 = new Point3d(p2.X + r2cosT, p3.Y, 0.0);   // for fillet 6
            Point3d fil7 = new Point3d(p4.X - r1cosT, p5.Y, 0.0);   // for fillet 7
            Point3d p21 = MirrorX(fil7, center);     // for fillet 7
            Point3d p22 = MirrorX(fil6, center);     // for fillet 6
            Point3d p23 = MirrorY(p22, center);       // for fillet 6
            Point3d p24 = MirrorY(p21, center);       // for fillet 7
            Point3d p25 = MirrorY(fil7, center);      // for fillet 7
            Point3d p26 = MirrorY(fil6, center);      // for fillet 6

            // The outline runs once around the section and alternates sloped faces with fillets,
            // so it holds four toe arcs and four root arcs; the angle ranges come from theta1 so
            // each arc stops where the 8° face begins.
            Entity[] entities =
            {
                new Line(p1, p3),
                // fil6
                new CustomArc(fil6, param.R2, Math.PI - theta1, Math.PI),
                new Line(p2, p4),
                // fil7
                new CustomArc(fil7, param.R1, 2 * Math.PI - theta1, 0.0),
                new Line(p5, p9),
                new CustomArc(p21, param.R1, 0.0, theta1),
                new Line(p10, p8),
                new CustomArc(p22, param.R2, Math.PI, Math.PI + theta1),
                new Line(p7, p6),
                new Line(p6, p15),
                new Line(p15, p14),
                new CustomArc(p23, param.R2, 2 * Math.PI - theta1, 0.0),
                new Line(p13, p11),
                new CustomArc(p24, param.R1, Math.PI - theta1, Math.PI),
                new Line(p12, p16),
                new CustomArc(p25, param.R1, Math.PI, Math.PI + theta1),
                new Line(p17, p19),
                new CustomArc(p26, param.R2, 0.0, theta1),
                new Line(p18, p20),
                new Line(p20, p1),
            };


            // Same center-line option as the H-section: a vertical line at x=B/2 from 3 below the
            // bottom to 3 above the top, moved with matB.
            if (param.IsCenterLine)
            {
                Append(matB,
                    new Line(new Point3d(param.B / 2.0, -3.0, 0.0), new Point3d(param.B / 2.0, param.H + 3.0, 0.0)),
                    entities);

                Name += CenterLine;
            }
            else
            {
                Append(matB, entities);
            }
        }
        /// <summary>
        /// Create CT-shaped steel block
        /// </summary>
        /// <param name="param"></param>
        private void CreateBlock(CTSteelParameter param)
        {
            // The CT-section hangs below the origin: the flange's top face runs along y=0 from x=0
            // to B, and the stem runs down to y=-H. matB puts the stem's center on x=0.
            Point3d center = new Point3d(param.B / 2.0, param.H / 2.0, 0);
            Matrix3d matB = Matrix3d.Displacement(new Vector3d(-param.B / 2.0, 0.0, 0.0));

            Point3d p1 = Point3d.Origin;
            // p3 to p6 trace the right side: the flange end, the flange's underside at y=-T2, then
            // the stem face at x=(B+T1)/2 from the fillet down to the bottom.
            Point3d p2 = new Point3d(param.B, 0, 0.0);
            Point3d p3 = new Point3d(param.B, -param.T2, 0.0);
            Point3d p4 = new Point3d((param.B + param.T1) / 2.0 + param.R, p3.Y, 0.0);
            Point3d p5 = new Point3d((param.B + param.T1) / 2.0, -param.T2 - param.R, 0.0);
            Point3d p6 = new Point3d(p5.X, -param.H, 0.0);
            Point3d p7 = MirrorY(p6, center);
            Point3d p8 = MirrorY(p5, center);
            Point3d p9 = MirrorY(p4, center);
            Point3d p10 = MirrorY(p3, center);
            // p11 lies R right of the stem face and R below the flange, so it is the fillet
            // center; at angle π/2 it gives p4 and at π it gives p5. p12 is its image through
            // MirrorY.
            Point3d p11 = new Point3d(p4.X, p5.Y, 0.0);
            Point3d p12 = MirrorY(p11, center);

            Entity[] entities =
            {
                new Line(p1, p2),
                new Line(p2, p3),
                new Line(p3, p4),
                new CustomArc(p11, param.R, Math.PI / 2.0, Math.PI),
                new Line(p5, p6),
                new Line(p6, p7),
                new Line(p7, p8),
                new CustomArc(p12, param.R, 0.0, Math.PI / 2.0),
                new Line(p9, p10),
                new Line(p10, p1),
            };

            // Because the section lies below the origin, the center line runs from y=3 above the
            // flange's top face down to 3 below the stem's bottom.
            if (param.IsCenterLine)
            {
                Append(matB,
                    new Line(new Point3d(param.B / 2.0, 3.0, 0.0), new Point3d(param.B / 2.0, -param.H - 3.0, 0.0)),
                    entities);

                Name += CenterLine;
            }
            else
            {
                Append(matB, entities);
            }
        }

        /// <summary>
        /// Create bulb flat block
        /// </summary>
        /// <param name="param"></param>
        private void CreateBlock(BulbFlatsParameter param)
        {
            // The bulb flat has a plate T thick standing up to height A on the left, and a bulb at
            // its foot reaching out to x=T+D; cNeck and cBody are the centers of the bulb's outer
            // round (R1) and the lower-left corner round (R2).
            Point3d cNeck = new Point3d(param.T + param.D - param.R1, param.R1, 0.0);
            Point3d cBody = new Point3d(param.R2, param.R2, 0.0);

            // l1 runs along the bottom edge and l2 passes through cNeck at 23π/12 (minus 15°);
            // their intersection p1 is a construction point used only to position the neck.
            Line3d l1 = new Line3d(Point3d.Origin, new Point3d(param.T, 0, 0));
            Line3d l2 = new Line3d(cNeck, cNeck.TransformBy(Matrix3d.Displacement(new Vector3d(Math.Cos(23.0 * Math.PI / 12.0), Math.Sin(23.0 * Math.PI / 12.0), 0.0))));
            Point3d p1 = l1.IntersectWith(l2)[0];
            // l3 leaves p1 at 5π/6 (150°), and l4 is the plate's right face x=T; p2, where they
            // cross, sets the height at which the neck starts.
            Line3d l3 = new Line3d(p1, p1.TransformBy(Matrix3d.Displacement(new Vector3d(Math.Cos(5.0 * Math.PI / 6.0), Math.Sin(5.0 * Math.PI / 6.0), 0.0))));
            Line3d l4 = new Line3d(new Point3d(param.T, param.A, 0.0), new Point3d(param.T, 0, 0.0));
            Point3d p2 = l3.IntersectWith(l4)[0];

            Point3d p3 = new Point3d(0.0, param.A, 0.0);
            Point3d p4 = new Point3d(param.T, param.A, 0.0);
            // p5 is where the neck departs from the plate face, R1/(2·cos 30°) above p2. p6, one
            // R1 to the right of p5, is the center of the arc that starts there.
            Point3d p5 = new Point3d(p4.X, p2.Y + param.R1 / (2.0 * Math.Cos(Math.PI / 6.0)), 0.0);
            Point3d p6 = new Point3d(param.T + param.R1, p5.Y, 0.0);
            double theta = Math.PI / 3.0;
            Point3d centerCurve = new Point3d(p5.X + param.R1 / 2.0, p5.Y - param.R1 / 2.0 * Math.Tan(theta), 0.0);
            // p9 is on the bulb's R1 circle at 60°. The arc around cNeck runs from 3π/2 (p10 on
            // the bottom edge) through 0 (x=T+D) to π/3 (p9).
            Point3d p9 = new Point3d((cNeck.X + param.R1 * Math.Cos(theta)), cNeck.Y + param.R1 * Math.Sin(theta), 0.0);
            Point3d p10 = new Point3d(cNeck.X, 0.0, 0.0);
            Point3d p11 = new Point3d(cBody.X, 0.0, 0.0);
            Point3d p12 = new Point3d(0.0, cBody.Y, 0.0);


            // The outline starts at the top of the plate and runs down its right face, through the
            // neck to the bulb, along the bottom edge, round the lower-left corner and up the left
            // face to p3.
            Entity[] entities =
            {
                new Line(p3, p4),
                new Line(p4, p5),
                new CustomArc(p6, param.R1, Math.PI, 4.0 * Math.PI / 3.0),
                new Line(centerCurve, p9),
                new CustomArc(cNeck, param.R1, 3.0 * Math.PI / 2.0, Math.PI / 3.0),
                new Line(p10, p11),
                new CustomArc(cBody, param.R2, Math.PI, 3.0 * Math.PI / 2.0),
                new Line(p12, p3),
            };

            Append(entities);
        }

        /// <summary>
        /// Create T-shaped steel block
        /// </summary>
        /// <param name="param"></param>
        private void CreateBlock(TSteelParameter param)
        {
            // The T-section also lies below the origin, with the flange's top face on y=0. Only
            // the right half is computed, the left half comes from MirrorY about center, and matB
            // moves the stem's center to x=0.
            Point3d center = new Point3d(param.B / 2.0, param.H / 2.0, 0);
            Matrix3d matB = Matrix3d.Displacement(new Vector3d(-param.B / 2.0, 0.0, 0.0));
            // theta1 is the 82° angle of the root fillet arc; r1Sint is its horizontal reach and
            // r1subCosT, R1·(1-cos 82°), is how far its lower end drops below the flange's
            // underside.
            double theta1 = 82.0 / 180.0 * Math.PI;
            double r1Sint = param.R1 * Math.Sin(theta1);
            double r1subCosT = param.R1 - param.R1 * Math.Cos(theta1);

            Point3d p1 = Point3d.Origin;
            Point3d p2 = new Point3d(param.B, 0, 0.0);
            // p3 and p4 are the ends of the flange-tip round: R2 below the top corner on the end
            // face, and R2 left of it on the underside, around the center p13.
            Point3d p3 = new Point3d(param.B, -param.T2 + param.R2, 0.0);
            Point3d p4 = new Point3d(param.B - param.R2, -param.T2, 0.0);
            // p5 is where the root fillet meets the stem face, r1subCosT below the flange; p6 lies
            // r1Sint to its right on the underside y=-T2.
            Point3d p5 = new Point3d(center.X + param.T1 / 2.0 + (30.0 - r1subCosT)*Math.Cos(theta1), -param.T2 - r1subCosT, 0.0);
            Point3d p6 = new Point3d(p5.X + r1Sint, -param.T2, 0.0);
            Point3d p7 = new Point3d(center.X + param.T1 / 2.0, -param.H, 0.0);
            Point3d p8 = MirrorY(p7, center);
            Point3d p9 = MirrorY(p5, center);
            Point3d p10 = MirrorY(p6, center);
            Point3d p11 = MirrorY(p4, center);
            Point3d p12 = MirrorY(p3, center);
            Point3d p13 = new Point3d(p4.X, p3.Y, 0.0);
            // p14 is R1 straight below p6, so at angle π/2 it gives p6 and at π/2+theta1 it gives
            // p5; p15 and p16 are the mirrored fillet and tip-round centers.
            Point3d p14 = new Point3d(p6.X, p6.Y - param.R1, 0.0);
            Point3d p15 = MirrorY(p14, center);
            Point3d p16 = MirrorY(p13, center);

            // The outline runs clockwise from the origin: across the top, down the right flange
            // tip, under the flange into the stem, round the stem's bottom, and back up the left
            // side.
            Entity[] entities =
            {
                new Line(p1, p2),
                new Line(p2, p3),
                // p13
                new CustomArc(p13, param.R2, 3.0*Math.PI/2.0, 0.0),
                new Line(p4, p6),
                // p14
                new CustomArc(p14, param.R1, Math.PI / 2.0, Math.PI / 2.0 + theta1),
                new Line(p5, p7),
                new Line(p7, p8),
                new Line(p8, p9),
                // p15
                new CustomArc(p15, param.R1, Math.PI / 2.0 - theta1, Math.PI / 2.0),
                new Line(p10, p11),
                // p16
                new CustomArc(p16, param.R2, Math.PI, 3.0 * Math.PI / 2.0),
                new Line(p12, p1),
            };

            // Same center-line option as the CT-section: a vertical line at x=B/2 from 3 above the
            // top face to 3 below the stem's bottom.
            if (param.IsCenterLine)
            {
                Append(matB,
                    new Line(new Point3d(param.B / 2.0, 3.0, 0.0), new Point3d(param.B / 2.0, -param.H - 3.0, 0.0)),
                    entities);

                Name += CenterLine;
            }
            else
            {
                Append(matB, entities);
            }
        }

        /// <summary>
        /// Create light gauge angel block
        /// </summary>
        /// <param name="param"></param>
        private void CreateBlock(LightGaugeAngelParameter param)
        {
            // The light-gauge angle has both bends centered on cCurve=(2T,2T), with inner radius T
            // and outer radius 2T, so the section stays T thick round the corner; T=2.3 gives the
            // inner arc from (2.3,4.6) to (4.6,2.3) and the outer arc from (0,4.6) to (4.6,0).
            double T2 = param.T * 2.0;
            Point3d p1 = new Point3d(0.0, param.A, 0.0);
            Point3d p2 = new Point3d(param.T, param.A, 0.0);
            Point3d p3 = new Point3d(param.T, T2, 0.0);
            Point3d p4 = new Point3d(T2, param.T, 0.0);
            Point3d p5 = new Point3d(param.B, param.T, 0.0);
            Point3d p6 = new Point3d(param.B, 0.0, 0.0);
            Point3d p7 = new Point3d(T2, 0.0, 0.0);
            Point3d p8 = new Point3d(0, T2, 0.0);
            Point3d cCurve = new Point3d(T2, T2, 0.0);

            // The vertical leg is A tall and the horizontal leg B long. The two arcs share cCurve,
            // so the outline goes from the inner bend at p3–p4 out to the far ends and back
            // through the outer bend at p7–p8.
            Entity[] entities =
            {
                new Line(p1, p2),
                new Line(p2, p3),
                new CustomArc(cCurve, param.T, Math.PI, 3.0 * Math.PI / 2.0),
                new Line(p4, p5),
                new Line(p5, p6),
                new Line(p6, p7),
                new CustomArc(cCurve, param.T * 2, Math.PI, 3.0 * Math.PI / 2.0),
                new Line(p8, p1),
            };
            Append(entities);

        }

        /// <summary>
        /// Create light gauge channel block
        /// </summary>
        /// <param name="param"></param>
        private void CreateBlock(LightGaugeChannelParameter param)
        {
            // The light-gauge channel has its web along x=0 to T, a top flange A long at y=H and a
            // bottom flange B long at y=0, so the two flanges can differ in length.
            double T2 = param.T * 2.0;
            Point3d p1 = new Point3d(0.0, param.H - T2, 0.0);
            Point3d p2 = new Point3d(T2, param.H, 0.0);
            Point3d p3 = new Point3d(param.A, param.H, 0.0);
            Point3d p4 = new Point3d(param.A, param.H - param.T, 0.0);
            Point3d p5 = new Point3d(T2, param.H - param.T, 0.0);
            Point3d p6 = new Point3d(param.T, param.H - T2, 0.0);
            Point3d p7 = new Point3d(param.T, T2, 0.0);
            Point3d p8 = new Point3d(T2, param.T, 0.0);
            Point3d p9 = new Point3d(param.B, param.T, 0.0);
            Point3d p10 = new Point3d(param.B, 0.0, 0.0);
            Point3d p11 = new Point3d(T2, 0.0, 0.0);
            Point3d p12 = new Point3d(0.0, T2, 0.0);
            // c1 and c2 are the bend centers, 2T in from the outer faces; each carries an outer
            // arc of radius 2T and an inner arc of radius T, which keeps the bend T thick.
            Point3d c1 = new Point3d(T2, param.H - T2, 0.0);
            Point3d c2 = new Point3d(T2, T2, 0.0);

            // The outline starts at the outer top bend, goes out and back along the top flange,
            // down the web's inner face, out and back along the bottom flange, and closes up the
            // outer web face to p1.
            Entity[] entities =
            {
                // p1
                new CustomArc(c1, param.T * 2.0, Math.PI / 2.0, Math.PI),
                new Line(p2, p3),
                new Line(p3, p4),
                new Line(p4, p5),
                // p5
                new CustomArc(c1, param.T, Math.PI / 2.0, Math.PI),
                new Line(p6, p7),
                // p7
                new CustomArc(c2, param.T, Math.PI, 3.0 * Math.PI / 2.0),
                new Line(p8, p9),
                new Line(p9, p10),
                new Line(p10, p11),
                new CustomArc(c2, param.T * 2.0, Math.PI, 3.0 * Math.PI / 2.0),
                new Line(p12, p1),
            };
            Append(entities);
        }

        /// <summary>
        /// Create light gauge C channel block
        /// </summary>
        /// <param name="param"></param>
        private void CreateBlock(LightGaugeCChannelParameter param)
        {
            // The lipped C-channel is A wide and H tall with lips C long. The top half is computed
            // directly, and the bottom half is its MirrorX image about center=(A/2,H/2).
            Point3d center = new Point3d(param.A / 2.0, param.H / 2.0, 0.0);
            double T2 = param.T * 2.0;

            Point3d p1 = new Point3d(0.0, param.H - T2, 0.0);
            Point3d p2 = new Point3d(T2, param.H, 0.0);
            Point3d p3 = new Point3d(param.A - T2, param.H, 0.0);
            Point3d p4 = new Point3d(param.A, param.H - T2, 0.0);
            // p4 to p7 trace the right lip: down the outer face to H-C, across its T-thick end,
            // then up the inner face to where the inner bend begins.
            Point3d p5 = new Point3d(param.A, param.H - param.C, 0.0);
            Point3d p6 = new Point3d(param.A - param.T, param.H - param.C, 0.0);
            Point3d p7 = new Point3d(param.A - param.T, param.H - T2, 0.0);
            Point3d p8 = new Point3d(param.A - T2, param.H - param.T, 0.0);
            Point3d p9 = new Point3d(T2, param.H - param.T, 0.0);
            Point3d p10 = new Point3d(param.T, param.H - T2, 0.0);
            // The mirrored points are listed in reverse order, so that following p1 to p20 still
            // walks once around the outline in a single direction.
            Point3d p11 = MirrorX(p10, center);
            Point3d p12 = MirrorX(p9, center);
            Point3d p13 = MirrorX(p8, center);
            Point3d p14 = MirrorX(p7, center);
            Point3d p15 = MirrorX(p6, center);
            Point3d p16 = MirrorX(p5, center);
            Point3d p17 = MirrorX(p4, center);
            Point3d p18 = MirrorX(p3, center);
            Point3d p19 = MirrorX(p2, center);
            Point3d p20 = MirrorX(p1, center);
            // c1 and c2 are the upper bend centers, 2T in from the top face and from the sides;
            // c1m and c2m are the lower ones. Each center carries an outer 2T arc and an inner T
            // arc.
            Point3d c1 = new Point3d(T2, param.H - T2, 0.0);
            Point3d c2 = new Point3d(param.A - T2, param.H - T2, 0.0);  
            Point3d c1m = MirrorX(c1, center);
            Point3d c2m = MirrorX(c2, center);

            // The outline alternates outer and inner bends as it goes round, using each of the
            // four centers twice, once with radius 2T and once with radius T.
            Entity[] entities =
            {
                // c1
                new CustomArc(c1, T2, Math.PI/2.0, Math.PI),
                new Line(p2, p3),
                // c2
                new CustomArc(c2, T2, 0.0, Math.PI/2.0),
                new Line(p4, p5),
                new Line(p5, p6),
                new Line(p6, p7),
                // c2
                new CustomArc(c2, param.T, 0.0, Math.PI/2.0),
                new Line(p8, p9),
                // c1
                new CustomArc(c1, param.T, Math.PI/2.0, Math.PI),
                new Line(p10, p11),
                // c1m
                new CustomArc(c1m, param.T, Math.PI, 3.0*Math.PI/2.0),
                new Line(p12, p13),
                // c2m
                new CustomArc(c2m, param.T, 3.0*Math.PI/2.0, 0.0),
                new Line(p14, p15),
                new Line(p15, p16),
                new Line(p16, p17),
                // c2m
                new CustomArc(c2m, T2, 3.0 * Math.PI / 2.0, 0.0),
                new Line(p18, p19),
                // c1m
                new CustomArc(c1m, T2, Math.PI, 3.0 * Math.PI / 2.0),
                new Line(p20, p1),
            };

            Append(entities);
        }

        /// <summary>
        /// Create light gauge z block
        /// </summary>
        /// <param name="param"></param>
        private void CreateBlock(LightGaugeZParameter param)
        {
            // The light-gauge Z is built to the left of the origin. Its web lies between x=-B and
            // x=-B+T, the bottom flange runs right to x=0, and the top flange runs left to
            // x=-A-B+T. matB moves everything right by B, which puts the web's left face on x=0.
            Matrix3d matB = Matrix3d.Displacement(new Vector3d(param.B, 0, 0));
            double T2 = param.T * 2.0;

            Point3d p1 = Point3d.Origin;
            // p2 and p3 are the ends of the outer bottom bend around c1, at radius 2T; p10 and p11
            // are the ends of the inner bend around the same center, at radius T.
            Point3d p2 = new Point3d(-param.B + T2, 0.0, 0.0);
            Point3d p3 = new Point3d(-param.B, T2, 0);
            Point3d p4 = new Point3d(-param.B, param.H - T2, 0.0);
            Point3d p5 = new Point3d(-param.B - param.T, param.H - param.T, 0.0);
            Point3d p6 = new Point3d(-param.A - param.B + param.T, param.H - param.T, 0.0);
            Point3d p7 = new Point3d(-param.A - param.B + param.T, param.H, 0.0);
            Point3d p8 = new Point3d(-param.B - param.T, param.H, 0.0);
            Point3d p9 = new Point3d(-param.B + param.T, param.H - T2, 0.0);
            Point3d p10 = new Point3d(-param.B + param.T, T2, 0.0);
            Point3d p11 = new Point3d(-param.B + T2, param.T, 0.0);
            Point3d p12 = new Point3d(0, param.T, 0.0);
            Point3d c1 = new Point3d(-param.B + T2, T2, 0.0);
            // c2, the top bend's center, sits at x=-B-T, to the left of the web, because the top
            // flange turns the other way; its T arc ends at p4 and p5, and its 2T arc ends at p8
            // and p9.
            Point3d c2 = new Point3d(-param.B - param.T, param.H - T2, 0.0);

            // The outline runs from the bottom flange's outer end along its underside, up the
            // web's left face, out along the top flange, and back along the web's right face and
            // the bottom flange's top face.
            Entity[] entities =
            {
                new Line(p1, p2),
                new CustomArc(c1, T2, Math.PI, 3.0*Math.PI / 2.0),
                new Line(p3, p4),
                new CustomArc(c2, param.T, 0.0, Math.PI / 2.0),
                new Line(p5, p6),
                new Line(p6, p7),
                new Line(p7, p8),
                new CustomArc(c2, T2, 0.0, Math.PI / 2.0),
                new Line(p9, p10),
                // c1
                new CustomArc(c1, param.T, Math.PI, 3.0 * Math.PI / 2.0),
                new Line(p11, p12),
                new Line(p12, p1),
            };

            Append(matB, entities);
        }

        /// <summary>
        /// Create light gauge z channel block
        /// </summary>
        /// <param name="param"></param>
        private void CreateBlock(LightGaugeZChannelParameter param)
        {
            // The lipped Z-channel computes only its bottom flange, lip and web foot. center sits
            // at mid-height on the web's mid-thickness (x=-A+T/2), and MirrorXY about it gives the
            // upper half turned the other way.
            Point3d center = new Point3d(-param.A + param.T/2.0, param.H/2.0, 0.0);
            Matrix3d matB = Matrix3d.Displacement(new Vector3d(param.A, 0, 0));
            double T2 = param.T * 2.0;

            
            // In these points the web lies between x=-A and -A+T, the bottom flange's outer face
            // is y=0, and the lip rises to height C between x=-T and 0; matB later moves the web's
            // outer face to x=0.
            Point3d p1 = new Point3d(-param.A + param.T, T2, 0);
            Point3d p2 = new Point3d(-param.A + T2, param.T, 0.0);
            Point3d p3 = new Point3d(-T2, param.T, 0.0);
            Point3d p4 = new Point3d(-param.T, T2, 0.0);
            Point3d p5 = new Point3d(-param.T, param.C, 0.0);
            Point3d p6 = new Point3d(0, param.C, 0.0);
            Point3d p7 = new Point3d(0, T2, 0.0);
            Point3d p8 = new Point3d(-T2, 0, 0);
            Point3d p9 = new Point3d(-param.A + T2, 0.0, 0.0);
            Point3d p10 = new Point3d(-param.A, T2, 0.0);

            // The point images from MirrorXY continue the numbering in the same order, so p1 to
            // p20 walk once around the closed outline.
            Point3d p11 = MirrorXY(p1, center);
            Point3d p12 = MirrorXY(p2, center);
            Point3d p13 = MirrorXY(p3, center);
            Point3d p14 = MirrorXY(p4, center);
            Point3d p15 = MirrorXY(p5, center);
            Point3d p16 = MirrorXY(p6, center);
            Point3d p17 = MirrorXY(p7, center);
            Point3d p18 = MirrorXY(p8, center);
            Point3d p19 = MirrorXY(p9, center);
            Point3d p20 = MirrorXY(p10, center);
            // c1 is the bend center at the lip and c2 the one at the web, each 2T in from both
            // outer faces; c1m and c2m are their MirrorXY images. Every center carries a T arc and
            // a 2T arc.
            Point3d c1 = new Point3d(-T2, T2, 0.0);
            Point3d c2 = new Point3d(-param.A + T2, T2, 0.0);
            Point3d c2m = MirrorXY(c2, center);
            Point3d c1m = MirrorXY(c1, center);

            // The outline starts on the web's inner face at the lower bend, goes out along the
            // inner flange face and round the lip, back along the outer face, then up the web's
            // outer face and round the mirrored flange and lip.
            Entity[] entities =
            {
                new CustomArc(c2, param.T, Math.PI, 3.0 * Math.PI / 2.0),
                new Line(p2, p3),
                // c1
                new CustomArc(c1, param.T, 3.0*Math.PI/2.0, 0.0),
                new Line(p4, p5),
                new Line(p5, p6),
                new Line(p6, p7),
                // c1
                new CustomArc(c1, T2, 3.0*Math.PI/2.0, 0.0),
                new Line(p8, p9),
                // c2
                new CustomArc(c2, T2, Math.PI, 3.0*Math.PI/2.0),
                new Line(p10, p11),
                // c2m
                new CustomArc(c2m, param.T, 0, Math.PI/2.0),
                new Line(p12, p13),
                // c1m
                new CustomArc(c1m, param.T, Math.PI/2.0, Math.PI),
                new Line(p14, p15),
                new Line(p15, p16),
                new Line(p16, p17),
                // c1m
                new CustomArc(c1m, T2, Math.PI/2.0, Math.PI),
                new Line(p18, p19),
                // c2m
                new CustomArc(c2m, T2, 0.0 , Math.PI/2.0),
                new Line(p20, p1),
            };

            Append(matB, entities);
        }

        /// <summary>
        /// Create light gauge hat block
        /// </summary>
        /// <param name="param"></param>
        private void CreateBlock(LightGaugeHatParameter param)
        {
            // The hat section has brims along the bottom and a crown at height H. Its left wall
            // lies between x=B-T and x=B, and center's x is the middle between the two walls, so
            // MirrorY about center builds the right side; matB moves everything left by B.
            Point3d center = new Point3d(param.B + param.A/2.0 - param.T, param.H / 2.0, 0.0);
            Matrix3d matB = Matrix3d.Displacement(new Vector3d(-param.B, 0, 0));
            double T2 = param.T * 2.0;

            // p1 to p10 trace the left side: from the inner crown bend down the wall's outer face,
            // round the brim bend, along the brim to x=0 and back, then up the wall's inner face
            // to the outer crown bend.
            Point3d p1 = new Point3d(param.B + param.T, param.H - param.T, 0.0);
            Point3d p2 = new Point3d(param.B, param.H - T2, 0);
            Point3d p3 = new Point3d(param.B, T2, 0);
            Point3d p4 = new Point3d(param.B - T2, 0.0, 0.0);
            Point3d p5 = Point3d.Origin;
            Point3d p6 = new Point3d(0.0, param.T, 0.0);
            Point3d p7 = new Point3d(param.B - T2, param.T, 0.0);
            Point3d p8 = new Point3d(param.B - param.T, T2, 0.0);
            Point3d p9 = new Point3d(param.B - param.T, param.H - T2, 0.0);
            Point3d p10 = new Point3d(param.B + param.T, param.H, 0.0);
            // The mirrored points are numbered in reverse so the sequence continues around the
            // outline; p11 and p20 are the crown ends on the right.
            Point3d p11 = MirrorY(p10, center);
            Point3d p12 = MirrorY(p9, center);
            Point3d p13 = MirrorY(p8, center);
            Point3d p14 = MirrorY(p7, center);
            Point3d p15 = MirrorY(p6, center);
            Point3d p16 = MirrorY(p5, center);
            Point3d p17 = MirrorY(p4, center);
            Point3d p18 = MirrorY(p3, center);
            Point3d p19 = MirrorY(p2, center);
            Point3d p20 = MirrorY(p1, center);
            // c2 is the brim bend's center, below and left of the wall; c1 is the crown bend's
            // center, to the right of the wall. Each has a T arc and a 2T arc, and c1m and c2m are
            // their mirror images.
            Point3d c2 = new Point3d(param.B - T2, T2, 0.0);
            Point3d c1 = new Point3d(param.B + param.T, param.H - T2, 0.0);
            Point3d c1m = MirrorY(c1, center);
            Point3d c2m = MirrorY(c2, center);

            // The last arc's start angle, written as π/2·0.0, evaluates to 0, so that arc spans 0
            // to π/2 like the other arcs around c1m and ends at p19 and p20.
            Entity[] entities =
            {
                // c1
                new CustomArc(c1, param.T, Math.PI/2.0, Math.PI),
                new Line(p2, p3),
                // c2
                new CustomArc(c2, T2, 3.0*Math.PI/2.0, 0.0),
                new Line(p4, p5),
                new Line(p5, p6),
                new Line(p6, p7),
                // c2
                new CustomArc(c2, param.T, 3.0*Math.PI/2.0, 0.0),
                new Line(p8, p9),
                // c1
                new CustomArc(c1, T2, Math.PI/2.0, Math.PI),
                new Line(p10, p11),
                // c1m
                new CustomArc(c1m, T2, 0.0, Math.PI/2.0),
                new Line(p12, p13),
                // c2m
                new CustomArc(c2m, param.T, Math.PI, 3.0*Math.PI/2.0),
                new Line(p14, p15),
                new Line(p15, p16),
                new Line(p16, p17),
                // c2m
                new CustomArc(c2m, T2, Math.PI, 3.0*Math.PI/2.0),
                new Line(p18, p19),
                // c1m
                new CustomArc(c1m, param.T, Math.PI/2.0*0.0, Math.PI/2.0),
                new Line(p20, p1),
            };

            Append(matB, entities);
        }

        /// <summary>
        /// Create flat steel block
        /// </summary>
        /// <param name="param"></param>
        private void CreateBlock(FlatSteelParameter param)
        {
            // The flat bar is a plain rectangle with width B along x and thickness A along y,
            // drawn from the origin.
            Point3d p1 = Point3d.Origin;
            Point3d p2 = new Point3d(0, param.A, 0);
            Point3d p3 = new Point3d(param.B, param.A, 0);
            Point3d p4 = new Point3d(param.B, 0, 0);

            Entity[] entities =
            {
                new Line(p1, p2),
                new Line(p2, p3),
                new Line(p3, p4),
                new Line(p4, p1),
            };

            // With the center-line option, both axes are drawn through the rectangle's middle,
            // each reaching 3 units past the edges, and Append gets them without a transform.
            if (param.IsCenterLine)
            {
                Append(
                    new Line(new Point3d(param.B / 2.0, -3.0, 0.0), new Point3d(param.B / 2.0, param.A + 3.0, 0.0)),
                    new Line(new Point3d(-3.0, param.A / 2.0, 0.0), new Point3d(param.B + 3.0, param.A / 2.0, 0.0)),
                    entities);

                Name += CenterLine;
            }
            else
            {
                Append(entities);
            }
        }

        /// <summary>
        /// Create round bar block
        /// </summary>
        /// <param name="param"></param>
        private void CreateBlock(RoundBarParameter param)
        {
            // The round bar is a single circle of diameter D centered on the origin, so no
            // displacement is needed.
            CustomCircle circle = new CustomCircle(Point3d.Origin, Vector3d.ZAxis, param.D / 2.0);

            // Both center lines pass through the origin and reach D/2+3 in each direction; for
            // D=20 they run from -13 to 13.
            if (param.IsCenterLine)
            {
                Append(
                    new Line(new Point3d(0, -(param.D / 2.0 + 3), 0), new Point3d(0.0, param.D / 2.0 + 3.0, 0.0)),
                    new Line(new Point3d(-(param.D / 2.0 + 3), 0, 0), new Point3d(param.D / 2.0 + 3, 0, 0)),
                    new Entity[] { circle });

                Name += CenterLine;
            }
            else
            {
                Append(new Entity[] { circle });
            }
            
        }

        /// <summary>
        /// Create square bar block
        /// </summary>
        /// <param name="param"></param>
        private void CreateBlock(SquareBarParameter param)
        {
            Point3d p1 = Point3d.Origin;
            Point3d p2 = new Point3d(0, param.A, 0);
            Point3d p3 = new Point3d(param.A, param.A, 0);
            Point3d p4 = new Point3d(param.A, 0, 0);

            Entity[] entities =
            {
                new Line(p1, p2),
                new Line(p2, p3),
                new Line(p3, p4),
                new Line(p4, p1),
            };

            if (param.IsCenterLine)
            {
                Append(
                    new Line(new Point3d(param.A / 2.0, -3.0, 0.0), new Point3d(param.A / 2.0, param.A + 3.0, 0.0)),
                    new Line(new Point3d(-3.0, param.A / 2.0, 0.0), new Point3d(param.A + 3.0, param.A / 2.0, 0.0)),
                    entities);

                Name += CenterLine;
            }
            else
            {
                Append(entities);
            }
        }

        /// <summary>
        /// Create steel tube block
        /// </summary>
        /// <param name="param"></param>
        private void CreateBlock(SteelTubeParameter param)
        {
            // The tube is two concentric circles at the origin: the outer one has radius D/2 and
            // the inner one D/2-T, so the wall is T thick; D=60.5, T=3.2 gives radii 30.25 and
            // 27.05.
            Entity[] entities =
            {
                new CustomCircle(Point3d.Origin, Vector3d.ZAxis, param.D / 2.0),
                new CustomCircle(Point3d.Origin, Vector3d.ZAxis, param.D / 2.0 - param.T)
            };

            // Same center-line layout as the round bar, sized to the outer diameter.
            if (param.IsCenterLine)
            {
                Append(
                    new Line(new Point3d(0, -(param.D / 2.0 + 3), 0), new Point3d(0.0, param.D / 2.0 + 3.0, 0.0)),
                    new Line(new Point3d(-(param.D / 2.0 + 3), 0, 0), new Point3d(param.D / 2.0 + 3, 0, 0)),
                    entities);

                Name += CenterLine;
            }
            else
            {
                Append(entities);
            }
        }

        /// <summary>
        /// Create square tube block
        /// </summary>
        /// <param name="param"></param>
        private void CreateBlock(SquareSteelTubeParameter param)
        {
            // The rectangular tube is B wide and A tall. Each corner has outer radius 2T and inner
            // radius T around a shared center, so the outline is an outer loop p1 to p8 and an
            // inner loop p9 to p16.
            double T2 = param.T * 2.0;
            Point3d p1 = new Point3d(0, T2, 0);
            Point3d p2 = new Point3d(0, param.A - T2, 0);
            Point3d p3 = new Point3d(T2, param.A, 0);
            Point3d p4 = new Point3d(param.B - T2, param.A, 0);
            Point3d p5 = new Point3d(param.B, param.A - T2, 0);
            Point3d p6 = new Point3d(param.B, T2, 0);
            Point3d p7 = new Point3d(param.B - T2, 0, 0);
            Point3d p8 = new Point3d(T2, 0, 0);
            Point3d p9 = new Point3d(param.T, T2, 0);
            Point3d p10 = new Point3d(param.T, param.A - T2, 0);
            Point3d p11 = new Point3d(T2, param.A - param.T, 0);
            Point3d p12 = new Point3d(param.B - T2, param.A - param.T, 0);
            Point3d p13 = new Point3d(param.B - param.T, param.A - T2, 0);
            Point3d p14 = new Point3d(param.B - param.T, T2, 0);
            Point3d p15 = new Point3d(param.B - T2, param.T, 0);
            Point3d p16 = new Point3d(T2, param.T, 0);
            // c1 to c4 are the corner centers, 2T in from both outer faces; B=100, A=50, T=3.2
            // puts c1 at (6.4,43.6), with the outer arc through (0,43.6) and (6.4,50) and the
            // inner arc through (3.2,43.6) and (6.4,46.8).
            Point3d c1 = new Point3d(T2, param.A - T2, 0);
            Point3d c2 = new Point3d(param.B - T2, param.A - T2, 0);
            Point3d c3 = new Point3d(param.B - T2, T2, 0);
            Point3d c4 = new Point3d(T2, T2, 0);

            // The first eight entities form the outer loop and the last eight the inner loop,
            // going round in the same direction and reusing the corner centers with radius T for
            // the inside.
            Entity[] entities =
            {
                new Line(p1, p2),
                new CustomArc(c1, T2, Math.PI/2.0, Math.PI),
                new Line(p3, p4),
                new CustomArc(c2, T2, 0, Math.PI/2.0),
                new Line(p5, p6),
                new CustomArc(c3, T2, 3.0*Math.PI/2.0, 0),
                new Line(p7, p8),
                new CustomArc(c4, T2, Math.PI, 3.0*Math.PI/2.0),
                new Line(p9, p10),
                new CustomArc(c1, param.T, Math.PI/2.0, Math.PI),
                new Line(p11, p12),
                new CustomArc(c2, param.T, 0.0, Math.PI/2.0),
                new Line(p13, p14),
                new CustomArc(c3, param.T, 3.0*Math.PI/2.0, 0),
                new Line(p15, p16),
                new CustomArc(c4, param.T, Math.PI, 3.0*Math.PI/2.0),
            };

            // The center lines cross at (B/2, A/2) and reach 3 units past each outer edge; the
            // name gets the CenterLine suffix only in this branch.
            if (param.IsCenterLine)
            {
                Append(
                    new Line(new Point3d(param.B / 2.0, -3.0, 0.0), new Point3d(param.B / 2.0, param.A + 3.0, 0.0)),
                    new Line(new Point3d(-3.0, param.A / 2.0, 0.0), new Point3d(param.B + 3.0, param.A / 2.0, 0.0)),
                    entities);

                Name += CenterLine;
            }
            else
            {
                Append(entities);
            }
        }
    }
}
