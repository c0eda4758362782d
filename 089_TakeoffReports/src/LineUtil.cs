using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Brimeto.Sdk.Coordinates;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Control.Commands;
using Brimeto.Vce.Control.Controller;
using Brimeto.Vce.Control.Edit;
using Brimeto.Vce.Control.Edit.Command;
using Brimeto.Vce.Control.View;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Node;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Main;
using Brimeto.Vce.Tools.Main;
using Brimeto.Vce.Geometry.CoordGeom;
using Brimeto.Vce.Data;
using Brimeto.Vce.SnapIn.BrimetoCivilTakeoff;
using Brimeto.Sdk.Construction.Design;
using Arc = Brimeto.Vce.ForeignCad.Arc;
using Point = Brimeto.Vce.Geometry.PolySeg.Node.Point;
using Brimeto.Vce.Geometry;

namespace Takeoff.Reports
{
    public class LineUtil
    {
        /// <summary>
        /// The count is taken before clearing. Every node ends up with its flag false, and the
        /// return value is how many were set beforehand.
        /// </summary>
        public static int ClearBreakNodes(Brimeto.Vce.Geometry.PolySeg.PolySeg PS)
        {
            int nCount = 0;

            for (Node n = PS.FirstNode; (n != null); n = n.Next)
            {
                if (n.BreakNode == true)
                {
                    nCount++;
                }
                n.BreakNode = false;
            }
            return nCount;
        }

        //
        // Calculate common area between two polysegs
        //
        public static double CommonArea(double regionBuilderGapTolerance, Brimeto.Vce.Geometry.PolySeg.PolySeg ps1, Brimeto.Vce.Geometry.PolySeg.PolySeg ps2)
        {
            RegionBuilder rb = new RegionBuilder();

            // Allow a small tolerance to form closed polysegs
            rb.LinearErrorTolerance = 0.0833333;

            // allow a user defined pay limit tolerance to close, limits cut off at pay limit tolerance  
            rb.PolysegExtensionDistance = regionBuilderGapTolerance;

            // Minimum area to report
            rb.MinimumAllowableArea = 0.0001;

            rb.Add(ps1);
            rb.Add(ps2);

            rb.Build();

            double commonArea = 0.0;
            // Each built region is tested with one inside point against both outlines. A region
            // counts only when that point is strictly inside both, so a point exactly on an edge
            // of either outline excludes the region.
            foreach (Region region in rb.Regions())
            {
                ReadOnlyCollection<Region> childRegions = region.ChildRegions();
                int nCountChildRegions = childRegions.Count;

                if (nCountChildRegions == 0)
                {
                    // Find a point inside the region
                    Point3D ptTmp = region.InsidePoint();

                    if (ps1.PointInPolyseg (ptTmp) == PolySeg.ePointInPolyseg.kInside && ps2.PointInPolyseg (ptTmp) == PolySeg.ePointInPolyseg.kInside)
                    {
                        commonArea += region.Area();
                    }
                }
                else
                {
                    // When a region has children, only the children are tested and summed. The
                    // parent region's own area is never added in this branch.
                    for (int n = 0; n < nCountChildRegions; n++)
                    {
                        Point3D insidePt = childRegions[n].InsidePoint();

                        if (ps1.PointInPolyseg (insidePt) == PolySeg.ePointInPolyseg.kInside && ps2.PointInPolyseg (insidePt) == PolySeg.ePointInPolyseg.kInside)
                        {
                            commonArea += childRegions[n].Area();
                        }
                    }
                }
            }

            // Returns 0.0 when the outlines do not overlap or no region passes the inside test.
            return commonArea;
        }

        //
        // Break a polyseg 
        //
        public static bool BreakPolySeg(Brimeto.Vce.Geometry.PolySeg.PolySeg src, Brimeto.Vce.Geometry.PolySeg.PolySeg border, out Brimeto.Vce.Geometry.PolySeg.PolySeg[] segments)
        {
            // initialize the out parameter so no matter what is returned it has something
            segments = new PolySeg[0];

            // An ApplicationException from Break is treated the same as no break: the out array
            // stays empty and the method returns false.
            try
            {
                // try to break the polyseg
                if( src.Break(true, false, border, src.FirstNode, src.LastNode) == false)
                {
                    // didn't break so return false
                    return false;
                }
            }
            catch (System.ApplicationException)
            {
                return false;
            }

            // holder for broken side polysegs
            ArrayList polysegs = new ArrayList();

            // start node of the current piece and the node before the one being checked
            Node last = src.FirstNode;
            Node previous = last;
            Node n = last.Next;

            // loop through all the nodes and look for the break nodes
            while (n != null)
            {
                // check for the break node
                if (n.BreakNode)
                {
                    // create a new out bound poly
                    PolySeg outPoly = new PolySeg();

                    // copy over any attributes the src polyseg might have
                    outPoly.CopyAttributes(src);

                    // copy over the nodes from the start of this piece up to the node before the break
                    outPoly.CopyNodes(null, src, last, previous);

                    // end the piece at the break point
                    Point breakPt = new Point(n.Point);
                    // Each piece ends with a new point copied from the break node's position. The
                    // next piece then starts at that same break node, so neighbouring pieces share
                    // the break position.
                    outPoly.Insert(outPoly.LastNode, breakPt);

                    // add the new poly seg the broken segments list
                    polysegs.Add(outPoly);

                    // adjust the boundary
                    outPoly.UpdateMinmax(true);

                    // the next piece starts at the break node
                    last = n;
                }
                // check to see if we are at the end of the src poly seg
                else if (n == src.LastNode)
                {
                    // create a new out bound poly
                    PolySeg outPoly = new PolySeg();

                    // copy over any attributes the src polyseg might have
                    outPoly.CopyAttributes(src);

                    // copy over the rest of what is left from where the last break node is till the end of this polyseg
                    outPoly.CopyNodes(null, src, last, n);

                    // add the new poly seg the broken segments list
                    polysegs.Add(outPoly);

                    // adjust the boundary
                    outPoly.UpdateMinmax(true);

                    last = n;
                }

                // update the previous node to the current node for
                // next search case
                previous = n;

                // set the next node
                n = n.Next;
            }

            // Break reported success, but the output can still be empty if no node carries a break
            // flag. That case returns false.
            if (polysegs.Count > 0)
            {
                // update the out parameter and return true that we did break the polyseg
                segments = (PolySeg[])polysegs.ToArray(typeof(PolySeg));
                return true;
            }

            // nothing was found so return false
            return false;
        }

        /// <summary>
        /// Set the name of a linear entity or linestring.
        /// </summary>
        public static bool SetName (ISnapIn si, string name)
        {
            // LinearEntity2 is checked first. An entity that matches both types is renamed through
            // that path only.
            LinearEntity2 le = si as LinearEntity2;
            if (le != null)
            {
                le.Name = name;
                return true;
            }

            Linestring lineString = si as Linestring;
            if (lineString != null)
            {
                ((AlignmentBase)lineString).Name = name;
                return true;
            }

            // Returns false, and changes nothing, for any other entity type.
            return false;
        }

        public static bool IsLine(ISnapIn Entity)
        {
            if (Entity is Arc)
            {
                return true;
            }
            if (Entity is Circle)
            {
                return true;
            }
            if (Entity is global::Brimeto.Vce.ForeignCad.Line)
            {
                return true;
            }
            if (Entity is LwPolyLine)
            {
                return true;
            }
            if (Entity is Poly3D)
            {
                return true;
            }
            if (Entity is PolyLine)
            {
                return true;
            }
            if (Entity is Linestring)
            {
                return true;
            }
            if (Entity is Boundary)
            {
                return true;
            }
            // The final test returns true only for ProfileView. Every other type not listed above
            // returns false.
            if (!(Entity is Brimeto.Vce.Alignment.ProfileView))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// This overload always passes skip3D as true and discards the vertical polyseg.
        /// </summary>
        public static PolySeg GetLinePolySeg(ISnapIn Entity, bool LinesOnly, bool GetZs, bool SkipLineStringWithNonFlatVertical, bool bSpline = false)
        {
            PolySeg ps;
            return GetLinePolySeg(Entity, LinesOnly, GetZs, SkipLineStringWithNonFlatVertical, bSpline, true, out ps);
        }

        public static PolySeg GetLinePolySeg(ISnapIn Entity, bool LinesOnly, bool GetZs, bool SkipLineStringWithNonFlatVertical, bool bSpline, bool skip3D, out PolySeg vps)
        {
            vps = null;
            // ProfileView is rejected here even though IsLine accepts it.
            if (Entity is Brimeto.Vce.Alignment.ProfileView)
            {
                return null;
            }
            // With bSpline set, a Spline skips the LinesOnly filter and goes straight to the
            // IPolyseg cast.
            if (bSpline && Entity is Spline)
            {
                ;
            }
            else
            {
                if (!LinesOnly)
                {
                }
                else if (!IsLine(Entity))
                {
                    return null;
                }
            }

            IPolyseg s = Entity as IPolyseg;
            if (s == null)
            {
                // may be design linestring
                return null;
            }

            // vps is assigned before any of the checks below. The caller can therefore receive a
            // vertical polyseg even when the method returns null.
            vps = s.ComputeVerticalPolySeg();

            PolySeg ps = s.ComputePolySeg();

            Linestring ls = Entity as Linestring;
            if (ls != null)
            {
                // A linestring with vertical elements is rejected when its elevation range, taken
                // from the vertical polyseg's bounding box Y extent, exceeds the fixed threshold.
                // This check applies only when skip3D is set.
                if (skip3D && ls.VerticalElementCount > 0)
                {
                    if (vps != null && (vps.BoundingBox.ptMax.Y - vps.BoundingBox.ptMin.Y) > 1.39 / 1200) // Cannot have significant ups and downs
                    {
                        return null;
                    }
                }
                if (GetZs | SkipLineStringWithNonFlatVertical)
                {
                    if (vps != null)
                    {
                        if (SkipLineStringWithNonFlatVertical && (vps.BoundingBox.ptMax.Y - vps.BoundingBox.ptMin.Y) > 1.39 / 1200) // Cannot have significant ups and downs
                        {
                            return null;
                        }

                        // When Zs are requested, copy the polyseg and take the
                        // elevations of its 2D nodes from the vertical polyseg
                        if (GetZs)
                        {
                            // The polyseg is cloned so that writing Z values does not alter the
                            // one the entity computed. Stationing is computed on both polysegs
                            // before they are compared.
                            ps = ps.Clone() as PolySeg;
                            ps.ComputeStationing();
                            vps.ComputeStationing();
                            for (Node n = ps.FirstNode; n != null; n = n.Next)
                            {
                                Point3D tmpPt = n.Point;

                                if (!tmpPt.Is3D)
                                {
                                    // The vertical polyseg is searched with the node's station as
                                    // X, and the Y of the located point becomes the node's Z.
                                    // Nodes that are already 3D keep their Z. A node whose station
                                    // falls outside the vertical polyseg stays 2D.
                                    if (vps.LocateX(new Point3D(n.Station, 0), out Segment targetSeg, out Point3D targetPt, out bool atVertex3D))
                                    {
                                        tmpPt = n.Point;
                                        tmpPt.Z = targetPt.Y;
                                        n.Point = tmpPt;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return ps;
        }

        public static int Reduce(Brimeto.Vce.Geometry.PolySeg.PolySeg pIn, double Delta)
        {
            int nNodesDeleted = 0;

            // Check for minimum delta
            if (Delta < 0.0)
            {
                // A negative Delta becomes 0, and with the strict test below, zero removes nothing
                // on distance.
                Delta = 0.0; // any value <= 0 means collinearity test
            }

            // Squaring Delta lets distances be compared without square roots. For example, Delta
            // 0.02 becomes 0.0004.
            Delta *= Delta; // use delta^2 to test delta

            // Get first node
            Node FirstNode = pIn.FirstNode;
            if (FirstNode == null)
            {
                return 0;
            }

            // Leave if only one node
            if (FirstNode.Next == null)
            {
                return 0;	// No interior nodes, so leave
            }

            // Passes repeat until one pass deletes nothing. Each removal can make the next triple
            // collinear.
            int MoreNodes = 1;

            while (MoreNodes != 0)
            {
                MoreNodes = 0;
                Node JustVisited = FirstNode.Next;
                Node ToBeChecked = null;

                if (JustVisited != null)
                {
                    ToBeChecked = JustVisited.Next;
                }

                Node CurrentNode = FirstNode;

                while ((JustVisited != null) && (ToBeChecked != null))
                {
                    Point3D p12 = new Point3D(), p32 = new Point3D();
                    double MinDistSq;
                    double tCrs;

                    // A triple is tested only when all three points share the same 2D or 3D state.
                    if (CurrentNode.Point.Is2D == JustVisited.Point.Is2D && CurrentNode.Point.Is2D == ToBeChecked.Point.Is2D)
                    {
                        p12.X = JustVisited.Point.X - CurrentNode.Point.X;
                        p12.Y = JustVisited.Point.Y - CurrentNode.Point.Y;
                        p12.Z = JustVisited.Point.Z - CurrentNode.Point.Z;
                        p32.X = ToBeChecked.Point.X - CurrentNode.Point.X;
                        p32.Y = ToBeChecked.Point.Y - CurrentNode.Point.Y;
                        p32.Z = ToBeChecked.Point.Z - CurrentNode.Point.Z;

                        // Delta squared is test variable 
                        if (JustVisited.Point.Is2D || CurrentNode.Point.Is2D || ToBeChecked.Point.Is2D)
                        {
                            tCrs = p12.X * p32.X + p12.Y * p32.Y;
                            MinDistSq = p32.X * p32.X + p32.Y * p32.Y;
                        }
                        else
                        {
                            tCrs = p12.X * p32.X + p12.Y * p32.Y + p12.Z * p32.Z;
                            MinDistSq = p32.X * p32.X + p32.Y * p32.Y + p32.Z * p32.Z;
                        }

                        // if MinDistSq > 0 then we should continue to test.
                        if (MinDistSq > 0.0)
                        {
                            // The middle point is projected onto the chord, and tCrs becomes its
                            // squared perpendicular distance. For example, with points (0,0),
                            // (1,0.01) and (2,0): tCrs = 2/4 = 0.5, the projection is (1,0), and
                            // the distance² is 0.0001. That is below 0.0004, so the middle node
                            // goes.
                            tCrs /= MinDistSq;

                            p32.X *= tCrs;
                            p32.Y *= tCrs;
                            p32.Z *= tCrs;
                            p12.X -= p32.X;
                            p12.Y -= p32.Y;
                            p12.Z -= p32.Z;

                            if (JustVisited.Point.Is2D || CurrentNode.Point.Is2D || ToBeChecked.Point.Is2D)
                            {
                                tCrs = p12.X * p12.X + p12.Y * p12.Y;
                            }
                            else
                            {
                                tCrs = p12.X * p12.X + p12.Y * p12.Y + p12.Z * p12.Z;
                            }

                            if (tCrs < Delta)
                            {
                                // Toss middle node in line only the end nodes need to be validated
                                if ((JustVisited.Type == Node.NodeType.kPoint) && (CurrentNode.Type == Node.NodeType.kPoint))
                                {
                                    ++nNodesDeleted;
                                    pIn.UnlinkNode(JustVisited);
                                    JustVisited = ToBeChecked;
                                    ToBeChecked = ToBeChecked.Next;
                                    ++MoreNodes;
                                }
                                else
                                {
                                    // When the collinear node cannot be dropped, it is still
                                    // removed if it lies within kDistTol of CurrentNode and is
                                    // itself a kPoint.
                                    p32.X = CurrentNode.Point.X - JustVisited.Point.X;
                                    p32.Y = CurrentNode.Point.Y - JustVisited.Point.Y;
                                    p32.Z = CurrentNode.Point.Z - JustVisited.Point.Z;

                                    if (JustVisited.Point.Is2D || CurrentNode.Point.Is2D || ToBeChecked.Point.Is2D)
                                    {
                                        tCrs = Math.Sqrt(p32.X * p32.X + p32.Y * p32.Y);
                                    }
                                    else
                                    {
                                        tCrs = Math.Sqrt(p32.X * p32.X + p32.Y * p32.Y + p32.Z * p32.Z);
                                    }

                                    if (tCrs < MapDimensionUtilities.kDistTol && JustVisited.Type == Node.NodeType.kPoint)
                                    {
                                        // Toss just visited node if too closed
                                        pIn.UnlinkNode(JustVisited);
                                        ++nNodesDeleted;
                                        JustVisited = ToBeChecked;
                                        ToBeChecked = ToBeChecked.Next;
                                        ++MoreNodes;
                                    }
                                }
                            }
                        }
                    }

                    // The window of three nodes moves on by one node each step, including right
                    // after a deletion.
                    if (ToBeChecked != null)
                    {
                        ToBeChecked = ToBeChecked.Next;
                    }

                    if (JustVisited != null)
                    {
                        JustVisited = JustVisited.Next;
                    }

                    if (CurrentNode != null)
                    {
                        CurrentNode = CurrentNode.Next;
                    }
                }
            }
            return nNodesDeleted;
        }
    }
}
