/*
 * Builds one horizontal alignment from point data. It creates a ProfileView in a project's
 * WorldView container, gives its alignment a name no other ProfileView alignment uses, and links
 * the view to a raw data block. It then appends a reference start point, straight lines, arcs and
 * spirals to that alignment. CreateProfileView must run before any Add method, because each Add
 * method dereferences the shared m_ProfileView field. Each Add method returns false without
 * touching the alignment when any X or Y of its points is NaN; Z values are ignored.
 */
using Brimeto.Vce.Core.Components;
using System;
using System.Linq;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Alignment.Parameters;
using Brimeto.Vce.Geometry.PolySeg.Node;

namespace GARTEBEX.Data.Converter.Sima
{
    class AlignmentRegisterer
    {
        IUnits _Units;
        /// <summary>
        /// Assigned once by the first CreateProfileView call and never replaced afterwards, so each
        /// instance feeds exactly one alignment.
        /// </summary>
        public ProfileView m_ProfileView;

        public AlignmentRegisterer(IUnits units)
        {
            _Units = units;
        }
        /// <summary>
        /// Scans every member of the WorldView container and skips those that are not ProfileViews.
        /// It returns false as soon as one alignment name matches, and String.Compare with
        /// ignoreCase true makes "Main" and "MAIN" collide.
        /// </summary>
        public bool CanUseThisHorizontalAlignmentName(string name, IProject proj)
        {
            foreach (ISnapIn item in (WorldView)proj.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.WorldView))
            {
                if (item is Brimeto.Vce.Alignment.ProfileView)
                {
                    if (String.Compare(name, ( (Brimeto.Vce.Alignment.ProfileView)item ).HorizontalAlignment.Name, true) == 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Keeps RelatedObjects free of duplicate serials, so calling it repeatedly with the same
        /// view is harmless.
        /// </summary>
        public void TryAddRelatedObject(RawDataBlock block, uint serial)
        {
            if (!block.RelatedObjects.Contains(serial))
            {
                block.RelatedObjects.Add(serial);
            }
        }
        /// <summary>
        /// Later calls are no-ops once a view exists: the first name and block win. The view is
        /// added to the container before the name search runs.
        /// </summary>
        public void CreateProfileView(string name, IProject proj, RawDataBlock block)
        {
            if (m_ProfileView == null)
            {
                m_ProfileView = (Brimeto.Vce.Alignment.ProfileView)proj.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.WorldView).Add(typeof(Brimeto.Vce.Alignment.ProfileView).GUID);
                int num = 0;
                string text = name;
                // Appends an increasing counter until the name is free. For example, with "Main"
                // and "Main1" already taken, it tries "Main", then "Main1", and settles on
                // "Main2".
                while (!CanUseThisHorizontalAlignmentName(text, proj))
                {
                    num++;
                    text = name + (num).ToString();
                }
                m_ProfileView.HorizontalAlignment.Name = text;
                // Empties the new alignment so that the segments appended through this class are
                // the only ones it holds.
                m_ProfileView.HorizontalAlignment.RemoveAllSegments();
                TryAddRelatedObject(block, m_ProfileView.SerialNumber);
            }
        }
        /// <summary>
        /// Sets the alignment's reference point with Z forced to 0 and its reference station to
        /// Station. Later segments are appended from this point.
        /// </summary>
        public bool AddStartPoint(double Station, Point3D P)
        {
            double X = 0, Y = 0;
            double TempSta = Station;
            if (!double.IsNaN(P.Y) && !double.IsNaN(P.X))
            {
                Y = P.Y;
                X = P.X;
                TempSta = Station;
                m_ProfileView.HorizontalAlignment.ReferenceLocation = new Point3D(X, Y, 0);
                m_ProfileView.HorizontalAlignment.ReferenceStation = TempSta;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Station is not read. The line length is the horizontal distance from STA to END, and its
        /// bearing comes from the azimuth of that vector.
        /// </summary>
        public bool AddStraight(double Station, Point3D STA, Point3D END)
        {
            if (!double.IsNaN(STA.Y) && !double.IsNaN(STA.X) && !double.IsNaN(END.Y) && !double.IsNaN(END.X))
            {
                Vector3D temp = new Vector3D(ref STA, ref END);
                Distance length = (Distance)temp.Length2D;
                Bearing bearing = Bearing.FromNorthAzimuth(temp.Azimuth);
                m_ProfileView.HorizontalAlignment.AppendLine(bearing, length);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Station carries a signed radius. Its magnitude is the radius, and its sign picks the
        /// turn: positive means counterclockwise and negative means clockwise.
        /// </summary>
        public bool AddArc(double Station, Point3D STA, Point3D END)
        {
            if (!double.IsNaN(STA.Y) && !double.IsNaN(STA.X) && !double.IsNaN(END.Y) && !double.IsNaN(END.X))
            {
                Vector3D temp = new Vector3D(ref STA, ref END);
                Direction dir;
                ArcRadius radius;
                ArcDelta delta;
                double radiuslength, angle;
                radiuslength = Math.Abs(Station);
                // This is the half central angle from chord c and radius R, asin(c/2R). With R =
                // 100 and c = 100 it gives asin(0.5) = π/6, so delta is π/3. A chord longer than
                // 2R, or a zero radius, makes the argument exceed 1 and yields NaN.
                angle = Math.Asin((temp.Length2D / (2 * radiuslength)));
                delta = new ArcDelta(angle * 2);
                radius = new ArcRadius(radiuslength);
                Bearing bearing = Bearing.FromNorthAzimuth(Brimeto.Vce.Geometry.Line2D.Direction(STA, END));
                // The start tangent differs from the chord by the half angle. Cartesian angles
                // grow counterclockwise, so a left turn starts half an angle to the right of the
                // chord, and a right turn starts half an angle to the left.
                if (Station > 0)
                {
                    bearing = new Bearing(bearing.CartesianAngle - angle);
                    dir = Direction.CounterClockwise;
                }
                else
                {
                    bearing = new Bearing(bearing.CartesianAngle + angle);
                    dir = Direction.Clockwise;
                }
                m_ProfileView.HorizontalAlignment.AppendArc(bearing, radius, delta, dir);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Searches for a clothoid whose end point lies as far from the start as STA lies from END.
        /// For the first 10 trials it changes the length by 0.1, toward closing the gap measured on
        /// the latest trial. For the next 30 trials it shifts both radii by one step. It stops at
        /// the first trial within 0.1 and returns the chord azimuth turned by the angle of the
        /// found end point, negated for clockwise turns.
        /// </summary>
        Bearing ComputeSpiralEndBearing(HorizontalAlignment align, Point3D sta, Point3D end, ArcRadius rad, ArcRadius endradius, Brimeto.Vce.Alignment.Parameters.Direction dir, Distance Len)
        {
            double radiuslength1, radiuslength2;
            double expressionlength1, expressionlength2;
            double dist;
            double ChangeLength;
            double ChangeRadius;
            double curangle;
            Point3D pos = new Point3D();
            Brimeto.Vce.Geometry.Spiral.PositionOnSpiral(align.CurveProperties, Brimeto.Vce.Geometry.SpiralSubType.Clothoid, (double)rad, (double)endradius, (double)Len, (double)Len, out curangle, ref pos);
            expressionlength1 = Brimeto.Vce.Geometry.Line2D.Length(ref sta, ref end);
            expressionlength2 = System.Math.Sqrt(pos.X * pos.X + pos.Y * pos.Y);
            radiuslength1 = (double)rad;
            radiuslength2 = (double)endradius;
            ChangeLength = (double)Len;
            // The sign alone decides the radius step. For radii 200 and infinity this starts at
            // -100 and becomes +50 when the first trial spiral is shorter than the chord.
            ChangeRadius = -Math.Min(radiuslength1, radiuslength2) / 2;
            if (expressionlength2 < expressionlength1)
            {
                ChangeRadius = -ChangeRadius * 0.5;
            }
            // Reduces the step to -1, 0 or +1. It is 0 when the smaller radius is 0, which leaves
            // the radius phase without effect.
            ChangeRadius = System.Math.Sign(ChangeRadius);
            for (int n = 0; n < 40; n++)
            {
                if (n < 10)
                {
                    if (expressionlength2 < expressionlength1)
                    {
                        ChangeLength += 0.1;
                    }
                    else
                    {
                        ChangeLength -= 0.1;
                    }
                }
                else
                {
                    radiuslength1 += ChangeRadius;
                    radiuslength2 += ChangeRadius;
                }
                Brimeto.Vce.Geometry.Spiral.PositionOnSpiral(align.CurveProperties, Brimeto.Vce.Geometry.SpiralSubType.Clothoid, radiuslength1, radiuslength2, ChangeLength, ChangeLength, out dist, ref pos);
                expressionlength2 = System.Math.Sqrt(pos.X * pos.X + pos.Y * pos.Y);
                if (Math.Abs(expressionlength2 - expressionlength1) < 0.1)
                {
                    Vector3D temp = new Vector3D(ref sta, ref end);
                    Vector3D spoint = new Vector3D(pos.X, pos.Y);
                    double sangle = spoint.Angle;
                    // An infinite end radius means the spiral ends on a tangent. In that case the
                    // returned turn uses the angle produced by PositionOnSpiral minus the end
                    // point's polar angle.
                    if (double.IsInfinity(radiuslength2))
                    {
                        sangle = dist - sangle;
                    }
                    return Bearing.FromNorthAzimuth(temp.Azimuth + sangle * (dir == Direction.Clockwise ? -1 : 1));
                }
            }
            // Reached when none of the 40 trials comes within 0.1 of the chord length.
            return null;
        }
        /// <summary>
        /// The turning direction comes from the sign of RRadius. LRadius decides only when RRadius
        /// is 0 or positive infinity. When both are 0 or infinite, dir keeps its default value.
        /// Only the radius magnitudes go into the geometry.
        /// </summary>
        public bool AddSpiral(double RTrackPos, double LTrackPos, double RRadius, double LRadius, Point3D STA, Point3D END)
        {
            if (!double.IsNaN(STA.Y) && !double.IsNaN(STA.X) && !double.IsNaN(END.Y) && !double.IsNaN(END.X))
            {
                Vector3D xxx = new Vector3D(ref STA, ref END);

                Direction dir = default(Direction);
                if (RRadius == double.PositiveInfinity || RRadius == 0)
                {
                    if (LRadius != double.PositiveInfinity && LRadius != 0)
                    {
                        if (LRadius > 0)
                        {
                            dir = Direction.CounterClockwise;
                        }
                        else if (LRadius < 0)
                        {
                            dir = Direction.Clockwise;
                        }
                    }
                }
                else if (RRadius > 0)
                {
                    dir = Direction.CounterClockwise;
                }
                else if (RRadius < 0)
                {
                    dir = Direction.Clockwise;
                }

                ArcRadius radius = new ArcRadius(Math.Abs(RRadius));
                ArcRadius endradius = new ArcRadius(Math.Abs(LRadius));
                double radiusratio = 0;
                double angle = 0;
                Bearing end;
                // The solver's radiusratio output is used as the spiral length. If the solver
                // fails, nothing is appended, yet the method still returns true.
                if (Brimeto.Vce.Geometry.Spiral.SolveSpiralLengthAndAngle(m_ProfileView.HorizontalAlignment.CurveProperties, m_ProfileView.HorizontalAlignment.SpiralType, STA, END, (double)radius, (double)endradius, ref radiusratio, ref angle))
                {
                    Distance length = (Distance)0;
                    length.Value = radiusratio;
                    end = ComputeSpiralEndBearing(m_ProfileView.HorizontalAlignment, STA, END, radius, endradius, dir, length);
                    Vector3D translate = new Vector3D(0, 0);
                    if (end.IsAbsolute)
                    {
                        translate.Angle = end.CartesianAngle;
                    }
                    else
                    {
                        translate.Angle += end.Deflection;
                    }
                    ISpiralGeometry g = new SpiralGeometry(STA, translate, (double)length, (double)radius, (double)endradius, dir == Direction.CounterClockwise ? Brimeto.Vce.Geometry.Side.Left : Brimeto.Vce.Geometry.Side.Right, m_ProfileView.HorizontalAlignment.CurveProperties, m_ProfileView.HorizontalAlignment.SpiralType);
                    Point3D end2 = END;
                    // A spiral shorter than 0.1 keeps the searched bearing unchanged.
                    if (g.SpiralLength < 0.1)
                    {
                        end2 = g.StartPoint;
                    }
                    else
                    {
                        end2 = g.EndPoint;
                        Vector3D v = new Vector3D(ref STA, ref end2);
                        // Rotates the bearing back by the angle between the chord to the built
                        // spiral's end and the chord to END, so that the appended spiral aims at
                        // END. For example, a built end lying 0.02 rad clockwise-further in
                        // azimuth lowers the end bearing's azimuth by 0.02.
                        double rotation = v.Azimuth - xxx.Azimuth;
                        end.NorthAzimuth = end.NorthAzimuth - rotation;
                    }
                    m_ProfileView.HorizontalAlignment.AppendSpiral(end, length, radius, endradius, dir);
                }
                return true;
            }
            return false;
        }
    }
}
