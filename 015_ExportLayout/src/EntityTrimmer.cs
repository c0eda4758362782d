/*
 * Clips drawing entities to an axis-aligned rectangle given by two corner points, so that only
 * geometry inside it remains. Trim picks a branch by entity type: lines, arcs and circles are cut
 * where they cross the four rectangle edges, polylines are cut by curve parameter, solids and
 * solid hatches are clipped as polygons, and pattern hatches are exploded and their pieces sent
 * back through Trim. Every helper reads the same rectangle and corner points, fixed once in the
 * constructor. New pieces go into the given block record and transaction, and the entity is edited
 * in place or erased.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace ExportLayout
{
    /// <summary>
    /// Holds one clip rectangle and trims entities against it one at a time; it keeps no per-entity
    /// state, so one instance can be reused for many entities.
    /// </summary>
    public class EntityTrimmer
    {
        /// <summary>
        /// Lower-left and upper-right corners of the clip rectangle. The range tests in IsInside
        /// treat them as the lower and upper bound on each axis, so min must not exceed max on
        /// either axis.
        /// </summary>
        private Point2d _minPoint;
        private Point2d _maxPoint;

        /// <summary>
        /// Corners derived from the two bounds, used as the endpoints of the four rectangle edges
        /// that every intersection helper tests against.
        /// </summary>
        private Point2d _topLeftPoint;
        private Point2d _topRightPoint;
        private Point2d _bottomLeftPoint;
        private Point2d _bottomRightPoint;

        private ViewportModel _viewport;

        /// <summary>
        /// The corner points are computed once here, so changing the bounds later would need these
        /// four fields rebuilt as well.
        /// </summary>
        public EntityTrimmer(Point2d minPoint, Point2d maxPoint, ViewportModel vpm)
        {
            _minPoint = minPoint;
            _maxPoint = maxPoint;

            // Each corner mixes one coordinate from each bound: with min (0,0) and max (10,5),
            // top-left is (0,5), top-right (10,5), bottom-left (0,0) and bottom-right (10,0).
            _topLeftPoint = new Point2d(minPoint.X, maxPoint.Y);
            _topRightPoint = new Point2d(maxPoint.X, maxPoint.Y);
            _bottomLeftPoint = new Point2d(minPoint.X, minPoint.Y);
            _bottomRightPoint = new Point2d(maxPoint.X, minPoint.Y);

            _viewport = vpm;
        }

        /// <summary>
        /// Dispatches on the runtime type of the entity. Line, Xline, Ray, Circle and Arc are
        /// tested before the general Curve branch because they are curves as well and need their
        /// own handling. Branches that change the entity call UpgradeOpen first and DowngradeOpen
        /// afterwards, so the entity must already be open in the caller's transaction. Types not
        /// matched by any branch are left unchanged.
        /// </summary>
        public void Trim(Entity entity, Transaction trans, BlockTableRecord btr)
        {
            // Points and single-line text are returned from at once and stay in the drawing as
            // they are, whether inside the rectangle or not.
            if (entity is DBPoint || entity is DBText)
            {
                // not supported
                return;
            }

            // A line is shortened in place rather than replaced, so its handle and properties are
            // kept.
            if (entity is Line)
            {
                var crv = entity as Line;
                using (var pts = new Point3dCollection())
                {
                    // Crossings are collected only where the line and an edge meet strictly inside
                    // both segments, so a line ending exactly on the boundary adds no point there.
                    if (Intersects(crv, pts))
                    {
                        crv.UpgradeOpen();
                        // One crossing means one endpoint is inside (boundary included) and the
                        // other is not; the outside endpoint is moved onto the crossing. If
                        // neither test matches, the line is left as it was.
                        if (pts.Count == 1)
                        {
                            bool startIsInside = IsInside(crv.StartPoint);
                            bool endIsInside = IsInside(crv.EndPoint);

                            // Example with rectangle 0..10 by 0..5: line (2,2) to (14,2) crosses
                            // the right edge at (10,2); the start is inside and the end is not, so
                            // the end becomes (10,2).
                            if (startIsInside && !endIsInside)
                            {
                                crv.EndPoint = pts[0];
                            }
                            else if (!startIsInside & endIsInside)
                            {
                                crv.StartPoint = pts[0];
                            }
                        }
                        else if (pts.Count == 2)
                        {
                            // Two crossings mean the line passes through the rectangle, and it
                            // becomes the chord between them. The points come in the order the
                            // edges were tested (top, bottom, left, right), so the line's
                            // direction can change.
                            crv.StartPoint = pts[0];
                            crv.EndPoint = pts[1];
                        }
                        crv.DowngradeOpen();
                    }
                    else if (!IsInside(crv.StartPoint) || !IsInside(crv.EndPoint))
                    {
                        // With no crossing, an endpoint outside is taken to mean the segment never
                        // enters the rectangle, so the line is erased; a line with both endpoints
                        // inside is kept unchanged.
                        crv.UpgradeOpen();
                        crv.Erase(true);
                        crv.DowngradeOpen();
                    }
                }
            }
            else if (entity is Xline)
            {
                // An infinite construction line cannot be shortened, so it is replaced by a new
                // Line covering its part inside the rectangle, built from its 2D projection.
                var crv = entity as Xline;
                var fromPoint = new Point2d(crv.BasePoint.X, crv.BasePoint.Y);
                var toPoint = new Point2d(crv.SecondPoint.X, crv.SecondPoint.Y);
                using (var line2d = new Line2d(fromPoint, toPoint))
                {
                    // The crossing points of the unbounded 2D line with the rectangle come from
                    // GeometryUtil, and the collection it returns is disposed here.
                    using (var pts = GeometryUtil.GetIntersections(line2d, _minPoint, _maxPoint))
                    {
                        // Only a result with exactly two points produces a replacement; any other
                        // count means no replacement line is made.
                        if (pts.Count == 2)
                        {
                            var startPoint = pts[0];
                            var endPoint = pts[1];
                            using (var newLine = new Line())
                            {
                                newLine.StartPoint = new Point3d(startPoint.X, startPoint.Y, 0);
                                newLine.EndPoint = new Point3d(endPoint.X, endPoint.Y, 0);

                                // Display properties are copied from the source so the replacement
                                // looks the same on the plot.
                                newLine.Color = crv.Color;
                                newLine.LinetypeId = crv.LinetypeId;
                                newLine.LinetypeScale = crv.LinetypeScale;
                                newLine.LayerId = crv.LayerId;
                                newLine.LineWeight = crv.LineWeight;
                                newLine.Transparency = crv.Transparency;

                                // The new line is added to the block record and then registered
                                // with the transaction, so it is committed or rolled back together
                                // with the rest of the trim.
                                btr.AppendEntity(newLine);
                                trans.AddNewlyCreatedDBObject(newLine, true);
                            }
                        }

                        // The construction line is erased in every case, including when no
                        // replacement was made because it misses the rectangle.
                        crv.UpgradeOpen();
                        crv.Erase(true);
                        crv.DowngradeOpen();
                    }
                }
            }
            else if (entity is Ray)
            {
                // A ray is replaced by a bounded Line the same way as a construction line, except
                // that a single crossing is still usable.
                var crv = entity as Ray;
                var fromPoint = new Point2d(crv.BasePoint.X, crv.BasePoint.Y);
                var toPoint = new Point2d(crv.SecondPoint.X, crv.SecondPoint.Y);
                using (var ray2d = new Ray2d(fromPoint, toPoint))
                {
                    using (var pts = GeometryUtil.GetIntersections(ray2d, _minPoint, _maxPoint))
                    {
                        // At least one crossing is needed; with none, no replacement is made and
                        // the ray is only erased below.
                        if (pts.Count > 0)
                        {
                            var startPoint = pts[0];
                            // With only one crossing, the replacement runs from that crossing back
                            // to the ray's base point, which covers the case of a ray that starts
                            // inside the rectangle and leaves it once.
                            var endPoint = crv.BasePoint;
                            if (pts.Count > 1)
                            {
                                endPoint = pts[1];
                            }

                            using (var newLine = new Line())
                            {
                                newLine.StartPoint = new Point3d(startPoint.X, startPoint.Y, 0);
                                newLine.EndPoint = new Point3d(endPoint.X, endPoint.Y, 0);

                                newLine.Color = crv.Color;
                                newLine.LinetypeId = crv.LinetypeId;
                                newLine.LinetypeScale = crv.LinetypeScale;
                                newLine.LayerId = crv.LayerId;
                                newLine.LineWeight = crv.LineWeight;
                                newLine.Transparency = crv.Transparency;

                                btr.AppendEntity(newLine);
                                trans.AddNewlyCreatedDBObject(newLine, true);
                            }
                        }

                        // The ray is erased whether or not a replacement was made.
                        crv.UpgradeOpen();
                        crv.Erase(true);
                        crv.DowngradeOpen();
                    }
                }
            }
            else if (entity is Circle)
            {
                // A circle cut by the rectangle is replaced by one arc per inside stretch, since a
                // circle itself cannot be partly erased.
                var crv = entity as Circle;
                using (var pts = new Point3dCollection())
                {
                    // The full angular range 0 to 2π is tested, so every crossing with any edge is
                    // collected; a circle can give up to eight points.
                    if (Intersects(crv.Center, crv.Radius, 0, 2 * Math.PI, pts))
                    {
                        if (pts.Count > 1)
                        {
                            // Crossing angles go into a sorted set so they come out in ascending
                            // order, and angles the comparer reports as equal (for example a point
                            // reported by two edges at a corner) collapse into one.
                            var angles = new SortedSet<double>(new DoubleComparer());
                            foreach (Point3d pt in pts)
                            {
                                var vector = new Vector3d(pt.X - crv.Center.X, pt.Y - crv.Center.Y, 0);
                                // The angle is measured counterclockwise from the X axis about Z,
                                // giving values in [0, 2π), which matches the arc angle
                                // convention.
                                var angle = Vector3d.XAxis.GetAngleTo(vector, Vector3d.ZAxis);
                                angles.Add(angle);
                            }

                            if (angles.Count > 1)
                            {
                                var l = angles.ToList();

                                // checking which arc is inside the viewport
                                var midAngle = (l[0] + l[1]) / 2;
                                // Tests whether the stretch between the first two crossings lies
                                // inside. Example with rectangle 0..10 by 0..5: circle centred
                                // (10,2.5), radius 2, crosses the right edge at angles π/2 and
                                // 3π/2; the midpoint at π is (8,2.5), inside, so the arcs start at
                                // the first angle.
                                var midPt = crv.Center + crv.Radius * Vector3d.XAxis.RotateBy(midAngle, Vector3d.ZAxis);
                                if (!IsInside(midPt))
                                {
                                    // If the first stretch is outside, the list is rotated so the
                                    // first angle moves to the end, raised by 2π. For a circle
                                    // centred (0,2.5), radius 2, the list [π/2, 3π/2] becomes
                                    // [3π/2, 5π/2], the right half.
                                    var first = l[0];
                                    l.RemoveAt(0);
                                    l.Add(first + 2 * Math.PI);
                                }

                                // Consecutive pairs of angles mark alternating inside stretches,
                                // so every second gap becomes an arc; an unpaired last angle is
                                // dropped by the break.
                                for (int i = 0; i < l.Count; i += 2)
                                {
                                    if (i + 1 >= l.Count)
                                    {
                                        break;
                                    }

                                    using (var newArc = new Arc())
                                    {
                                        newArc.Center = crv.Center;
                                        newArc.Radius = crv.Radius;
                                        newArc.StartAngle = l[i];
                                        newArc.EndAngle = l[i + 1];

                                        newArc.Color = crv.Color;
                                        newArc.LinetypeId = crv.LinetypeId;
                                        newArc.LinetypeScale = crv.LinetypeScale;
                                        newArc.LayerId = crv.LayerId;
                                        newArc.LineWeight = crv.LineWeight;
                                        newArc.Thickness = crv.Thickness;
                                        newArc.Transparency = crv.Transparency;

                                        btr.AppendEntity(newArc);
                                        trans.AddNewlyCreatedDBObject(newArc, true);
                                    }
                                }
                                // The source circle is erased only after all arcs are added, and
                                // the method returns so no later check runs. With one crossing, or
                                // one distinct angle, the circle is left unchanged.
                                crv.UpgradeOpen();
                                crv.Erase();
                                crv.DowngradeOpen();
                                return;
                            }
                        }
                    }
                    else if (!IsInside(crv.Center + crv.Radius * Vector3d.XAxis))
                    {
                        // With no crossings the circle is wholly inside, wholly outside, or
                        // encloses the rectangle; its rightmost point tells them apart, and the
                        // circle is erased unless that point is inside.
                        crv.UpgradeOpen();
                        crv.Erase();
                        crv.DowngradeOpen();
                    }
                }
            }
            else if (entity is Arc)
            {
                // An arc is replaced by arcs covering its inside parts, using the same angle
                // pairing as circles, plus its own endpoints when they lie inside.
                var crv = entity as Arc;
                using (var pts = new Point3dCollection())
                {
                    double startAngle = crv.StartAngle;
                    double endAngle = crv.EndAngle;

                    // Arcs run counterclockwise from start to end angle; raising the end by 2π
                    // when it is the smaller one gives a range that only increases. Start 3π/2 and
                    // end π/2 become 3π/2 to 5π/2.
                    if (startAngle > endAngle)
                    {
                        endAngle += 2 * Math.PI;
                    }

                    if (Intersects(crv.Center, crv.Radius, startAngle, endAngle, pts))
                    {
                        if (pts.Count > 1)
                        {
                            var angles = new SortedSet<double>(new DoubleComparer());
                            foreach (Point3d pt in pts)
                            {
                                var vector = new Vector3d(pt.X - crv.Center.X, pt.Y - crv.Center.Y, 0);
                                var angle = Vector3d.XAxis.GetAngleTo(vector, Vector3d.ZAxis);
                                // Crossing angles below the start are raised by 2π so they fall
                                // inside the widened range and sort in the order the arc is
                                // traced.
                                if (angle < startAngle)
                                {
                                    angle += 2 * Math.PI;
                                }

                                angles.Add(angle);
                            }

                            if (angles.Count > 1)
                            {
                                // Endpoints inside the rectangle (boundary included) are added as
                                // extra bounds so the stretch from an inside endpoint to the first
                                // crossing, or from the last crossing to an inside endpoint, forms
                                // a pair.
                                if (IsInside(crv.StartPoint))
                                {
                                    angles.Add(startAngle);
                                }

                                if (IsInside(crv.EndPoint))
                                {
                                    angles.Add(endAngle);
                                }

                                // Example with rectangle 0..10 by 0..5: an arc centred (5,2.5),
                                // radius 3, from 0 to π crosses the top edge at about 0.985 and
                                // 2.156 rad. Both endpoints are inside, so the list is [0, 0.985,
                                // 2.156, π], giving arcs 0 to 0.985 and 2.156 to π.
                                var l = angles.ToList();
                                for (int i = 0; i < l.Count; i += 2)
                                {
                                    if (i + 1 >= l.Count)
                                    {
                                        break;
                                    }

                                    using (var newArc = new Arc())
                                    {
                                        newArc.Center = crv.Center;
                                        newArc.Radius = crv.Radius;
                                        newArc.StartAngle = l[i];
                                        newArc.EndAngle = l[i + 1];

                                        newArc.Color = crv.Color;
                                        newArc.LinetypeId = crv.LinetypeId;
                                        newArc.LinetypeScale = crv.LinetypeScale;
                                        newArc.LayerId = crv.LayerId;
                                        newArc.LineWeight = crv.LineWeight;
                                        newArc.Thickness = crv.Thickness;
                                        newArc.Transparency = crv.Transparency;

                                        btr.AppendEntity(newArc);
                                        trans.AddNewlyCreatedDBObject(newArc, true);
                                    }
                                }
                                crv.UpgradeOpen();
                                crv.Erase();
                                crv.DowngradeOpen();
                                return;
                            }
                        }
                        else if (pts.Count == 1)
                        {
                            // One crossing means the arc leaves the rectangle once; the crossing
                            // becomes the new end or the new start, depending on which side is
                            // inside.
                            var pt = pts[0];
                            var vector = new Vector3d(pt.X - crv.Center.X, pt.Y - crv.Center.Y, 0);
                            var angle = Vector3d.XAxis.GetAngleTo(vector, Vector3d.ZAxis);

                            // The start point is tested strictly inside. Example: an arc centred
                            // (9,2.5), radius 2, from π/2 to 2π crosses x=10 at 5π/3; its start
                            // (9,4.5) is inside, so the new arc runs π/2 to 5π/3.
                            if (IsInside(crv.StartPoint, false))
                            {
                                endAngle = angle;
                            }
                            else
                            {
                                startAngle = angle;
                            }

                            using (var newArc = new Arc())
                            {
                                newArc.Center = crv.Center;
                                newArc.Radius = crv.Radius;
                                newArc.StartAngle = startAngle;
                                newArc.EndAngle = endAngle;

                                newArc.Color = crv.Color;
                                newArc.LinetypeId = crv.LinetypeId;
                                newArc.LinetypeScale = crv.LinetypeScale;
                                newArc.LayerId = crv.LayerId;
                                newArc.LineWeight = crv.LineWeight;
                                newArc.Thickness = crv.Thickness;
                                newArc.Transparency = crv.Transparency;

                                btr.AppendEntity(newArc);
                                trans.AddNewlyCreatedDBObject(newArc, true);
                            }
                            crv.UpgradeOpen();
                            crv.Erase();
                            crv.DowngradeOpen();
                            return;
                        }
                    }
                    else
                    {
                        // With no crossing, the arc is erased only when both endpoints are
                        // strictly outside; an arc lying inside, or with an endpoint on the
                        // boundary, is kept.
                        if (!IsInside(crv.StartPoint, false) && !IsInside(crv.EndPoint, false))
                        {
                            crv.UpgradeOpen();
                            crv.Erase();
                            crv.DowngradeOpen();
                        }
                    }
                }
            }
            else if (entity is Curve)
            {
                // Polylines are cut by curve parameter in the private Trim overload; one whose
                // vertices are all inside is kept as it is.
                if (entity is Polyline)
                {
                    var crv = entity as Polyline;
                    // Only vertices are tested, so a bulged segment that bows past the rectangle
                    // still counts as inside.
                    if (IsInside(crv))
                    {
                        return;
                    }

                    Trim(trans, btr, crv);
                }
                else if (entity is Polyline2d)
                {
                    // An old-style 2D polyline is converted to a lightweight Polyline and the
                    // result is trimmed, unless all its vertices are already inside.
                    var crv = entity as Polyline2d;
                    if (IsInside(crv, trans))
                    {
                        return;
                    }
                    using (var poly = new Polyline())
                    {
                        crv.UpgradeOpen();
                        try
                        {
                            // The source is opened for write first because the conversion is
                            // called with its transfer flag set, and the converted polyline is
                            // then cut and erased by Trim.
                            poly.ConvertFrom(crv, true);
                            Trim(trans, btr, poly);
                            return;
                        }
                        catch (Exception e)
                        {
                            // A failed conversion is only traced; the source polyline stays in the
                            // drawing untrimmed.
                            System.Diagnostics.Trace.WriteLine("failed to convert polyline 2d: " + e.Message);
                        }
                    }
                }
                else if (entity is Polyline3d)
                {
                    // A 3D polyline is projected onto XY as a new lightweight Polyline, trimmed,
                    // and then erased along with the new polyline Trim produced from it.
                    var crv = entity as Polyline3d;
                    if (IsInside(crv, trans))
                    {
                        return;
                    }
                    using (var poly = new Polyline())
                    {
                        crv.UpgradeOpen();
                        try
                        {
                            int idx = 0;
                            foreach (ObjectId id in crv)
                            {
                                var pv = trans.GetObject(id, OpenMode.ForRead, false) as PolylineVertex3d;
                                if (pv != null)
                                {
                                    // Each vertex keeps only X and Y, with zero bulge and widths,
                                    // so height information is dropped from the trimmed pieces.
                                    poly.AddVertexAt(idx, new Point2d(pv.Position.X, pv.Position.Y), 0, 0, 0);
                                    idx++;
                                }
                            }

                            poly.Color = crv.Color;
                            poly.LinetypeId = crv.LinetypeId;
                            poly.LinetypeScale = crv.LinetypeScale;
                            poly.LayerId = crv.LayerId;
                            poly.LineWeight = crv.LineWeight;
                            poly.Transparency = crv.Transparency;

                            // The projected polyline is added to the database before trimming
                            // because Trim upgrades and erases it once the pieces are made.
                            btr.AppendEntity(poly);
                            trans.AddNewlyCreatedDBObject(poly, true);

                            Trim(trans, btr, poly);
                            // The source is erased only after trimming succeeded; an exception
                            // skips this line and leaves the original in place.
                            crv.Erase();
                            return;
                        }
                        catch (Exception e)
                        {
                            System.Diagnostics.Trace.WriteLine("failed to convert polyline 3d: " + e.Message);
                        }
                        finally
                        {
                            // Runs on success and on failure, so the source is returned to read
                            // mode after the UpgradeOpen above.
                            crv.DowngradeOpen();
                        }
                    }
                }
            }
            else if (entity is Hatch)
            {
                var hatch = entity as Hatch;
                // Solid fills are clipped as polygons and keep their fill; other patterns are
                // exploded into line work and trimmed piece by piece.
                if (hatch.PatternName.IsEqualTo("SOLID"))
                {
                    TrimSolidHatch(hatch, btr, trans);
                }
                else
                {
                    TrimHatch(hatch, btr, trans);
                }
            }
            else if (entity is Solid)
            {
                // A 2D solid (up to four corners) is clipped in place to the rectangle, and extra
                // solids are added when the clipped outline has more than four points.
                var solid = entity as Solid;
                bool updated = false;
                using (var ptsCandidate = new Point3dCollection())
                {
                    using (var pts = new Point3dCollection())
                    {
                        try
                        {
                            for (short i = 0; i < 4; i++)
                            {
                                // Corners are stored in the order 0, 1, 3, 2 around the perimeter.
                                var p = solid.GetPointAt((short)(i < 2 ? i : 5 - i));
                                // AddPoint skips a point equal to the previous one, so a triangle
                                // stored with its last two corners equal yields three perimeter
                                // points.
                                AddPoint(ptsCandidate, p);
                            }

                            // Fewer than three distinct corners give no area; the edge walk is
                            // skipped and the solid is erased below.
                            if (ptsCandidate.Count > 2)
                            {
                                ptsCandidate.Add(ptsCandidate[0]); // to close the polygon
                                // Walks each perimeter edge and builds the clipped polygon in
                                // perimeter order: inside points are kept and crossings are
                                // inserted where an edge enters or leaves the rectangle.
                                for (int i = 0; i < ptsCandidate.Count - 1; i++)
                                {
                                    var ptStart = ptsCandidate[i];
                                    var ptEnd = ptsCandidate[i + 1];
                                    // Corners are tested strictly inside, so a corner on the
                                    // boundary is treated as outside and its place is taken by
                                    // crossings. Crossings from AddIntersections come ordered from
                                    // start to end of the edge, which keeps the polygon in order.
                                    if (IsInside(ptStart, false))
                                    {
                                        AddPoint(pts, ptStart);
                                        if (IsInside(ptEnd, false))
                                        {
                                            AddPoint(pts, ptEnd);
                                        }
                                        else if (AddIntersections(pts, ptStart, ptEnd))
                                        {
                                            updated = true;
                                        }
                                    }
                                    else if (IsInside(ptEnd, false))
                                    {
                                        if (AddIntersections(pts, ptStart, ptEnd))
                                        {
                                            updated = true;
                                        }
                                        AddPoint(pts, ptEnd);
                                    }
                                    else if (AddIntersections(pts, ptStart, ptEnd))
                                    {
                                        updated = true;
                                    }
                                }
                            }

                            // Three or more points mean something remains; if no crossing was
                            // added, the solid did not cross the boundary and is kept unchanged.
                            if (pts.Count > 2)
                            {
                                if (updated)
                                {
                                    // The walk ends where it started, so a last point repeating
                                    // the first is dropped; it is kept when only three points
                                    // exist.
                                    if (pts.Count > 3 && pts[pts.Count - 1].IsEqualTo(pts[0]))
                                    {
                                        pts.RemoveAt(pts.Count - 1);
                                    }
                                    solid.UpgradeOpen();
                                    // Points go back in storage order: the third and fourth
                                    // perimeter points are swapped into slots 3 and 2, matching
                                    // the 0, 1, 3, 2 read order above.
                                    solid.SetPointAt(0, pts[0]);
                                    solid.SetPointAt(1, pts[1]);
                                    if (pts.Count > 3)
                                    {
                                        solid.SetPointAt(2, pts[3]);
                                        solid.SetPointAt(3, pts[2]);
                                    }
                                    else
                                    {
                                        // A triangle stores its third point in both remaining
                                        // slots.
                                        solid.SetPointAt(2, pts[2]);
                                        solid.SetPointAt(3, pts[2]);
                                    }
                                    solid.DowngradeOpen();

                                    // Points beyond the fourth go into further solids fanned from
                                    // the first point.
                                    for (int k = 3; k < pts.Count - 1; k += 2)
                                    {
                                        // Each extra solid takes pts[0], pts[k], pts[k+1] and
                                        // pts[k+2] around the perimeter, repeating pts[k+1] when
                                        // pts[k+2] does not exist. With five points, the main
                                        // solid gets P0 to P3 and one extra triangle P0, P3, P4;
                                        // with six, the extra solid is P0, P3, P4, P5.
                                        var p3 = k + 2 < pts.Count ? pts[k + 2] : pts[k + 1];
                                        using (var newSolid = new Solid(pts[0], pts[k], p3, pts[k + 1]))
                                        {
                                            newSolid.Normal = solid.Normal;
                                            newSolid.Thickness = solid.Thickness;
                                            newSolid.Color = solid.Color;
                                            newSolid.LinetypeId = solid.LinetypeId;
                                            newSolid.LinetypeScale = solid.LinetypeScale;
                                            newSolid.LayerId = solid.LayerId;
                                            newSolid.LineWeight = solid.LineWeight;
                                            newSolid.Transparency = solid.Transparency;

                                            btr.AppendEntity(newSolid);
                                            trans.AddNewlyCreatedDBObject(newSolid, true);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Two or fewer points mean no part of the solid is inside, so it
                                // is erased.
                                solid.UpgradeOpen();
                                solid.Erase();
                                solid.DowngradeOpen();
                            }
                        }
                        catch (Exception e)
                        {
                            // Any failure is traced and the solid is left in whatever state it
                            // reached.
                            System.Diagnostics.Trace.WriteLine("solid: " + e.Message);
                        }
                    }
                }
            }
            else if (entity is BlockReference)
            {
                var blockRef = entity as BlockReference;
                TrimBlockReference(blockRef, btr, trans);
            }
        }

        #region helper functions

        /// <summary>
        /// Appends a point unless it coincides with the last one in the collection; returns whether
        /// it was appended, which callers use to learn whether anything new was added. The first
        /// point is always appended.
        /// </summary>
        private bool AddPoint(Point3dCollection points, Point3d point)
        {
            bool updated = false;
            if (points.Count > 0)
            {
                var lastPoint = points[points.Count - 1];
                if (point.DistanceTo(lastPoint).IsGreaterThan(0))
                {
                    points.Add(point);
                    updated = true;
                }
            }
            else
            {
                points.Add(point);
                updated = true;
            }
            return updated;
        }

        /// <summary>
        /// Adds the rectangle crossings of one edge, ordered from ptStart towards ptEnd, through
        /// AddPoint so a crossing equal to the last point is not repeated. Returns true only if at
        /// least one point was actually appended.
        /// </summary>
        private bool AddIntersections(Point3dCollection points, Point3d ptStart, Point3d ptEnd)
        {
            bool updated = false;
            var pt1 = new Point2d(ptStart.X, ptStart.Y);
            var pt2 = new Point2d(ptEnd.X, ptEnd.Y);
            using (var pts = new Point3dCollection())
            {
                if (Intersects(pt1, pt2, pts))
                {
                    foreach (Point3d pt in pts)
                    {
                        if (AddPoint(points, pt))
                        {
                            updated = true;
                        }
                    }
                }
            }
            return updated;
        }

        /// <summary>
        /// Compares each coordinate against the rectangle's range on that axis; includeBoundary is
        /// passed through to decide whether points on an edge count as inside. Most callers use the
        /// default, while the arc endpoint and solid tests pass false.
        /// </summary>
        private bool IsInside(Point3d point, bool includeBoundary = true)
        {
            return point.X.IsBetween(_minPoint.X, _maxPoint.X, includeBoundary) && point.Y.IsBetween(_minPoint.Y, _maxPoint.Y, includeBoundary);
        }

        private bool IsInside(Point2d point, bool includeBoundary = true)
        {
            return point.X.IsBetween(_minPoint.X, _maxPoint.X, includeBoundary) && point.Y.IsBetween(_minPoint.Y, _maxPoint.Y, includeBoundary);
        }

        /// <summary>
        /// Appends crossings of the line with the edges in the order top, bottom, left, right, and
        /// stops once two are collected. Returns true when at least one crossing was found; the
        /// points are not sorted along the line.
        /// </summary>
        private bool Intersects(Line line, Point3dCollection points)
        {
            if (Intersects(line.StartPoint, line.EndPoint, _topLeftPoint, _topRightPoint, points) && points.Count > 1)
            {
                return true;
            }

            if (Intersects(line.StartPoint, line.EndPoint, _bottomLeftPoint, _bottomRightPoint, points) && points.Count > 1)
            {
                return true;
            }

            if (Intersects(line.StartPoint, line.EndPoint, _bottomLeftPoint, _topLeftPoint, points) && points.Count > 1)
            {
                return true;
            }

            if (Intersects(line.StartPoint, line.EndPoint, _bottomRightPoint, _topRightPoint, points) && points.Count > 1)
            {
                return true;
            }

            if (points.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Fills points with up to two edge crossings, skipping further edges once two are present
        /// (points already in the collection count towards that), then orders the first two along
        /// the segment direction.
        /// </summary>
        private bool Intersects(Point2d ptLineStart, Point2d ptLineEnd, Point3dCollection points)
        {
            if (points.Count < 2)
            {
                Intersects(ptLineStart, ptLineEnd, _topLeftPoint, _topRightPoint, points);
            }

            if (points.Count < 2)
            {
                Intersects(ptLineStart, ptLineEnd, _bottomLeftPoint, _bottomRightPoint, points);
            }

            if (points.Count < 2)
            {
                Intersects(ptLineStart, ptLineEnd, _bottomLeftPoint, _topLeftPoint, points);
            }

            if (points.Count < 2)
            {
                Intersects(ptLineStart, ptLineEnd, _bottomRightPoint, _topRightPoint, points);
            }

            if (points.Count > 0)
            {
                if (points.Count > 1)
                {
                    // Each crossing is placed on the segment as a ratio, 0 at the start and 1 at
                    // the end, along X, or along Y when the segment is vertical so the X
                    // difference would divide by zero.
                    var ratios = new double[2];

                    var vec1 = ptLineStart.GetVectorTo(ptLineEnd);
                    for (int i = 0; i < 2; i++)
                    {
                        var pp = points[i];
                        var vec2 = ptLineStart.GetVectorTo(new Point2d(pp.X, pp.Y));
                        if (vec1.X.IsEqualTo(0))
                        {
                            ratios[i] = vec2.Y / vec1.Y;
                        }
                        else
                        {
                            ratios[i] = vec2.X / vec1.X;
                        }
                    }

                    // Example with rectangle 0..10 by 0..5: segment (15,2) to (-5,2) finds (0,2)
                    // on the left edge, then (10,2) on the right, with ratios 0.75 and 0.25; they
                    // are swapped so (10,2) comes first.
                    if (ratios[0].IsGreaterThan(ratios[1]))
                    {
                        var p0 = points[0];
                        var p1 = points[1];

                        points.Clear();

                        points.Add(p1);
                        points.Add(p0);
                    }
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Projects the 3D line endpoints onto XY and delegates to the 2D segment intersection.
        /// </summary>
        private bool Intersects(Point3d ptLineStart, Point3d ptLineEnd, Point2d ptStart, Point2d ptEnd, Point3dCollection points)
        {
            return Intersects(new Point2d(ptLineStart.X, ptLineStart.Y), new Point2d(ptLineEnd.X, ptLineEnd.Y),
                              ptStart, ptEnd, points);
        }

        /// <summary>
        /// Solves ptLineStart + s·line1Vector = ptStart + t·line2Vector for s and t, and adds the
        /// meeting point when both lie strictly between 0 and 1.
        /// </summary>
        private bool Intersects(Point2d ptLineStart, Point2d ptLineEnd, Point2d ptStart, Point2d ptEnd, Point3dCollection points)
        {
            var line1Vector = ptLineStart.GetVectorTo(ptLineEnd);
            var line2Vector = ptStart.GetVectorTo(ptEnd);
            var line2PositionVector = new Vector2d(ptStart.X - ptLineStart.X, ptStart.Y - ptLineStart.Y);
            // The 2×2 system s·line1 − t·line2 = ptStart − ptLineStart is packed into the
            // upper-left of a 3×3 matrix; the unit bottom row keeps it invertible without
            // affecting the vector transform.
            var matrix = new Matrix2d(new[]
            {
                line1Vector.X, -line2Vector.X, 0,
                line1Vector.Y, -line2Vector.Y, 0,
                0, 0, 1,
            });

            // A zero determinant means the segments are parallel or collinear, and no point is
            // reported even if they overlap.
            if (!matrix.GetDeterminant().IsEqualTo(0))
            {
                var ratioVector = line2PositionVector.TransformBy(matrix.Inverse());
                // Example: line (-5,2) to (5,2) against the left edge (0,0) to (0,5) gives s =
                // 0.5, t = 0.4. Because both ends are excluded, crossings exactly at a segment end
                // or a rectangle corner are not reported.
                if (ratioVector.X.IsBetween(0, 1, false) && ratioVector.Y.IsBetween(0, 1, false))
                {
                    // The point is rebuilt on the edge, from t, and gets Z = 0.
                    var pt = ptStart + ratioVector.Y * line2Vector;
                    points.Add(new Point3d(pt.X, pt.Y, 0));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds a counterclockwise 2D arc over the given angle range and adds its crossings with
        /// all four edges; nothing stops after a few points, so a full circle can add up to eight.
        /// Returns true when any point was added.
        /// </summary>
        private bool Intersects(Point3d center, double radius, double startAngle, double endAngle, Point3dCollection points)
        {
            using (var arc = new CircularArc2d(new Point2d(center.X, center.Y), radius,
                                               startAngle, endAngle, Vector2d.XAxis, false))
            {
                Intersects(arc, _topLeftPoint, _topRightPoint, points);
                Intersects(arc, _bottomLeftPoint, _bottomRightPoint, points);
                Intersects(arc, _bottomLeftPoint, _topLeftPoint, points);
                Intersects(arc, _bottomRightPoint, _topRightPoint, points);
            }
            return (points.Count > 0);
        }

        private bool Intersects(CircularArc2d arc, Point2d ptStart, Point2d ptEnd, Point3dCollection points)
        {
            using (var segment = new LineSegment2d(ptStart, ptEnd))
            {
                // A null result means the arc's circle and the edge do not meet, and nothing is
                // added.
                var ipts = arc.IntersectWith(segment);
                if (ipts == null)
                {
                    return false;
                }

                foreach (Point2d pt in ipts)
                {
                    // Points on the full circle that fall outside the arc's angle range are
                    // filtered out here.
                    if (arc.IsOn(pt))
                    {
                        points.Add(new Point3d(pt.X, pt.Y, 0));
                    }
                }

                // The return value reflects points on the circle, before the arc filter, so it can
                // be true when nothing was added; the caller above uses the collection count
                // instead.
                return (ipts.Length > 0);
            }
        }

        /// <summary>
        /// True when every vertex is inside, boundary included; bulges are not considered, and a
        /// polyline with no vertices counts as inside.
        /// </summary>
        private bool IsInside(Polyline poly)
        {
            for (int i = 0; i < poly.NumberOfVertices; i++)
            {
                var point = poly.GetPoint3dAt(i);
                if (!IsInside(point))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Opens each vertex read-only through the transaction; entries that are not 2D vertices
        /// are skipped, and the polyline counts as inside only if every vertex is.
        /// </summary>
        private bool IsInside(Polyline2d poly, Transaction trans)
        {
            foreach (ObjectId id in poly)
            {
                var vtx = trans.GetObject(id, OpenMode.ForRead, false) as Vertex2d;
                if (vtx != null)
                {
                    if (!IsInside(vtx.Position))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Same vertex-by-vertex test for 3D polylines, using each vertex position and ignoring
        /// objects that are not 3D polyline vertices.
        /// </summary>
        private bool IsInside(Polyline3d poly, Transaction trans)
        {
            foreach (ObjectId id in poly)
            {
                var vtx = trans.GetObject(id, OpenMode.ForRead, false) as PolylineVertex3d;
                if (vtx != null)
                {
                    if (!IsInside(vtx.Position))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Collects the curve parameters where the polyline crosses the rectangle edges, in
        /// ascending order. The sorted set merges a crossing reported by two adjacent segments at a
        /// shared vertex, or by two edges at a corner.
        /// </summary>
        private List<double> Intersects(Polyline poly)
        {
            var parameters = new SortedSet<double>(new DoubleComparer());
            for (int i = 0; i < poly.NumberOfVertices - 1; i++)
            {
                foreach (var param in FindIntersectParams(poly, i, i + 1))
                {
                    parameters.Add(param);
                }
            }
            // A closed polyline also has a segment from the last vertex back to the first, so its
            // crossings are added too.
            if (poly.Closed)
            {
                foreach (var param in FindIntersectParams(poly, poly.NumberOfVertices - 1, 0))
                {
                    parameters.Add(param);
                }
            }
            return parameters.ToList();
        }

        /// <summary>
        /// Intersects the straight chord between two vertices with the rectangle, then maps each
        /// crossing back to a polyline parameter.
        /// </summary>
        private List<double> FindIntersectParams(Polyline poly, int startIndex, int endIndex)
        {
            var parameters = new List<double>();
            var pt1 = poly.GetPoint3dAt(startIndex);
            var pt2 = poly.GetPoint3dAt(endIndex);

            var candidatePts = Intersects(pt1, pt2);
            foreach (Point3d pt in candidatePts)
            {
                try
                {
                    // A polyline parameter is the vertex index plus the fraction along the
                    // following segment, so a crossing two thirds along segment 0 gives 0.667. A
                    // point the polyline rejects (for example on a bulged segment, where the chord
                    // differs from the curve) raises an exception, which is traced, and the point
                    // is skipped.
                    var param = poly.GetParameterAtPoint(pt);
                    parameters.Add(param);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine($"{e.Message}\r\n{e.StackTrace}");
                }
            }

            return parameters;
        }

        /// <summary>
        /// Returns a new collection with the crossings of the segment against the top, bottom, left
        /// and right edges, in that order, unsorted and with Z = 0.
        /// </summary>
        private Point3dCollection Intersects(Point3d ptStart, Point3d ptEnd)
        {
            var pt1 = new Point2d(ptStart.X, ptStart.Y);
            var pt2 = new Point2d(ptEnd.X, ptEnd.Y);
            using (var segment = new LineSegment2d(pt1, pt2))
            {
                using (var topSegment = new LineSegment2d(_topLeftPoint, _topRightPoint))
                {
                    using (var bottomSegment = new LineSegment2d(_bottomLeftPoint, _bottomRightPoint))
                    {
                        using (var leftSegment = new LineSegment2d(_bottomLeftPoint, _topLeftPoint))
                        {
                            using (var rightSegment = new LineSegment2d(_bottomRightPoint, _topRightPoint))
                            {
                                // The collection is created outside any using block because the
                                // caller receives and owns it.
                                var pts = new Point3dCollection();

                                using (var pts1 = Intersects(segment, topSegment))
                                {
                                    foreach (Point3d pt in pts1)
                                    {
                                        pts.Add(pt);
                                    }
                                }

                                using (var pts1 = Intersects(segment, bottomSegment))
                                {
                                    foreach (Point3d pt in pts1)
                                    {
                                        pts.Add(pt);
                                    }
                                }

                                using (var pts1 = Intersects(segment, leftSegment))
                                {
                                    foreach (Point3d pt in pts1)
                                    {
                                        pts.Add(pt);
                                    }
                                }

                                using (var pts1 = Intersects(segment, rightSegment))
                                {
                                    foreach (Point3d pt in pts1)
                                    {
                                        pts.Add(pt);
                                    }
                                }

                                return pts;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Converts the 2D intersection points of two segments to 3D with Z = 0; a null result
        /// gives an empty collection.
        /// </summary>
        private Point3dCollection Intersects(LineSegment2d segment, LineSegment2d targetSegment)
        {
            var pts = new Point3dCollection();
            var pts2d = segment.IntersectWith(targetSegment);
            if (pts2d != null)
            {
                foreach (Point2d pt2d in pts2d)
                {
                    pts.Add(new Point3d(pt2d.X, pt2d.Y, 0));
                }
            }
            return pts;
        }

        /// <summary>
        /// Rebuilds a polyline from its inside stretches between sorted crossing parameters, adds
        /// each stretch as a new straight-segment polyline, and erases the source.
        /// </summary>
        private void Trim(Transaction trans, BlockTableRecord btr, Polyline poly)
        {
            using (var pts = new Point3dCollection())
            {
                // Vertices are copied into pts so that a whole-number parameter indexes its vertex
                // directly; a closed polyline repeats vertex 0 at the end so the closing segment
                // has an end index.
                for (int i = 0; i < poly.NumberOfVertices; i++)
                {
                    pts.Add(poly.GetPoint3dAt(i));
                }
                if (poly.Closed)
                {
                    pts.Add(poly.GetPoint3dAt(0));
                }

                var parameters = Intersects(poly);
                if (parameters.Count > 0)
                {
                    var pt = pts[0];
                    var startIndex = 0;
                    // If the first vertex is inside, the first piece starts at parameter 0 instead
                    // of at a crossing, so the loop starts one slot earlier at -1.
                    var inside = IsInside(pt);
                    if (inside)
                    {
                        startIndex = -1;
                    }

                    for (int i = startIndex; i < parameters.Count; i += 2)
                    {
                        var startPara = 0.0;
                        if (i >= 0)
                        {
                            startPara = parameters[i];
                        }
                        // A start crossing with no matching end crossing runs to the last index of
                        // pts, the end of the curve.
                        var endPara = pts.Count - 1.0;
                        if (i + 1 < parameters.Count)
                        {
                            endPara = parameters[i + 1];
                        }
                        // Example with rectangle 0..10 by 0..5: open polyline (2,2), (14,2),
                        // (14,4), (2,4) crosses at 0.667 and 2.333. The first piece runs 0 to
                        // 0.667, giving (2,2) and (10,2); the second runs 2.333 to 3, giving
                        // (10,4) and (2,4).
                        var iStart = (int)Math.Ceiling(startPara);
                        var iEnd = (int)Math.Floor(endPara);
                        using (var pts1 = new Point3dCollection())
                        {
                            if (startPara.IsLessThan(iStart))
                            {
                                pts1.Add(poly.GetPointAtParameter(startPara));
                            }

                            if (iStart <= iEnd)
                            {
                                for (int j = iStart; j <= iEnd; j++)
                                {
                                    pts1.Add(pts[j]);
                                }
                            }

                            if (endPara.IsGreaterThan(iEnd))
                            {
                                pts1.Add(poly.GetPointAtParameter(endPara));
                            }

                            // A stretch with a single point has no length and is skipped. For a
                            // closed polyline the stretch before the first crossing and the one
                            // after the last are made as separate pieces, both ending at vertex 0.
                            if (pts1.Count > 1)
                            {
                                using (var newPoly = new Polyline())
                                {
                                    for (int j = 0; j < pts1.Count; j++)
                                    {
                                        var ptCandidate = pts1[j];
                                        newPoly.AddVertexAt(j, new Point2d(ptCandidate.X, ptCandidate.Y), 0, 0, 0);
                                    }

                                    newPoly.Color = poly.Color;
                                    newPoly.LinetypeId = poly.LinetypeId;
                                    newPoly.LinetypeScale = poly.LinetypeScale;
                                    newPoly.LayerId = poly.LayerId;
                                    newPoly.LineWeight = poly.LineWeight;
                                    newPoly.Thickness = poly.Thickness;
                                    newPoly.Transparency = poly.Transparency;

                                    btr.AppendEntity(newPoly);
                                    trans.AddNewlyCreatedDBObject(newPoly, true);
                                }
                            }
                        }
                    }
                }

                // The source is erased even when no crossing was found; callers only reach here
                // after the all-inside check failed.
                poly.UpgradeOpen();
                poly.Erase();
                poly.DowngradeOpen();
            }
        }

        /// <summary>
        /// Clips each external hatch loop as a polygon against the rectangle and adds one new solid
        /// hatch per resulting polygon. The source hatch is erased afterwards whatever the outcome.
        /// </summary>
        private void TrimSolidHatch(Hatch hatch, BlockTableRecord btr, Transaction trans)
        {
            bool trimmed = false;
            // The rectangle as a counterclockwise polygon, disposed by hand once all loops are
            // done.
            Point2dCollection polygon = new Point2dCollection(new Point2d[]
            {
                _minPoint,
                new Point2d(_maxPoint.X, _minPoint.Y),
                _maxPoint,
                new Point2d(_minPoint.X, _maxPoint.Y)
            });
            for (int i = 0; i < hatch.NumberOfLoops; i++)
            {
                var loop = hatch.GetLoopAt(i);
                // Only outer loops are clipped; other loops are skipped, so holes are not carried
                // into the new hatches.
                if (!loop.LoopType.HasFlag(HatchLoopTypes.External))
                {
                    System.Diagnostics.Trace.WriteLine("skipped trimming non-external loop on hatch");
                    continue;
                }

                if (loop.Curves != null)
                {
                    using (var hatchPolygon = new Point2dCollection())
                    {
                        // Each edge contributes only its start point, so curved edges become
                        // straight chords in the clipped outline.
                        foreach (Curve2d crv in loop.Curves)
                        {
                            hatchPolygon.Add(crv.StartPoint);
                        }
                        // The clipper may return several polygons for one loop, and each one is
                        // disposed in the finally block after use.
                        var croppedPolygons = PolygonClipperAdapter.Clip(hatchPolygon, polygon);
                        foreach (var cropped in croppedPolygons)
                        {
                            try
                            {
                                var bvc = new BulgeVertexCollection();
                                foreach (Point2d pt in cropped)
                                {
                                    AddBulgeVertex(bvc, new BulgeVertex(pt, 0), false);
                                }
                                // Polygons with two or fewer vertices enclose no area and produce
                                // no hatch.
                                if (bvc.Count <= 2)
                                {
                                    continue;
                                }

                                using (var newHatch = new Hatch())
                                {
                                    using (var pts = new Point2dCollection())
                                    {
                                        var bulges = new DoubleCollection();
                                        foreach (BulgeVertex bv in bvc)
                                        {
                                            pts.Add(bv.Vertex);
                                            bulges.Add(bv.Bulge);
                                        }
                                        // The new hatch is added to the block record and
                                        // transaction first, and only then given its pattern and
                                        // boundary loop.
                                        btr.AppendEntity(newHatch);
                                        trans.AddNewlyCreatedDBObject(newHatch, true);
                                        newHatch.Normal = hatch.Normal;
                                        newHatch.Elevation = hatch.Elevation;
                                        newHatch.PatternScale = hatch.PatternScale;
                                        newHatch.SetHatchPattern(hatch.PatternType, hatch.PatternName);

                                        newHatch.ColorIndex = hatch.ColorIndex;
                                        newHatch.Color = hatch.Color;
                                        newHatch.Layer = hatch.Layer;
                                        newHatch.Transparency = hatch.Transparency;

                                        // The loop type of the source is reused and all bulges are
                                        // zero, so the boundary is straight-edged.
                                        newHatch.AppendLoop(loop.LoopType, pts, bulges);
                                        newHatch.EvaluateHatch(true);

                                        trimmed = true;
                                    }
                                }
                            }
                            finally
                            {
                                cropped.Dispose();
                            }
                        }
                    }
                }

                // Polyline-type loops are clipped from their vertex list, ignoring their bulges; a
                // loop passes through this block or the curve block above depending on its form.
                if (loop.IsPolyline)
                {
                    using (var pts = new Point2dCollection())
                    {
                        for (int j = 0; j < loop.Polyline.Count; j++)
                        {
                            pts.Add(loop.Polyline[j].Vertex);
                        }
                        var croppedPolygons = PolygonClipperAdapter.Clip(pts, polygon);
                        foreach (var cropped in croppedPolygons)
                        {
                            try
                            {
                                var bvc = new BulgeVertexCollection();
                                foreach (Point2d pt in cropped)
                                {
                                    AddBulgeVertex(bvc, new BulgeVertex(pt, 0), false);
                                }
                                if (bvc.Count <= 2)
                                {
                                    continue;
                                }

                                using (var newHatch = new Hatch())
                                {
                                    using (var pts1 = new Point2dCollection())
                                    {
                                        var bulges = new DoubleCollection();
                                        foreach (BulgeVertex bv in bvc)
                                        {
                                            pts1.Add(bv.Vertex);
                                            bulges.Add(bv.Bulge);
                                        }
                                        btr.AppendEntity(newHatch);
                                        trans.AddNewlyCreatedDBObject(newHatch, true);
                                        newHatch.Normal = hatch.Normal;
                                        newHatch.Elevation = hatch.Elevation;
                                        newHatch.PatternScale = hatch.PatternScale;
                                        newHatch.SetHatchPattern(hatch.PatternType, hatch.PatternName);

                                        newHatch.ColorIndex = hatch.ColorIndex;
                                        newHatch.Color = hatch.Color;
                                        newHatch.Layer = hatch.Layer;
                                        newHatch.Transparency = hatch.Transparency;

                                        newHatch.AppendLoop(loop.LoopType, pts1, bulges);
                                        newHatch.EvaluateHatch(true);

                                        trimmed = true;
                                    }
                                }
                            }
                            finally
                            {
                                cropped.Dispose();
                            }
                        }
                    }
                }
            }
            polygon.Dispose();

            // The source hatch is erased even when no clipped polygon was produced, for example
            // when it lies fully outside.
            hatch.UpgradeOpen();
            hatch.Erase();
            hatch.DowngradeOpen();

            // The warning flags hatches that disappeared without any replacement being made.
            if (!trimmed)
            {
                System.Diagnostics.Trace.WriteLine("[WARNING] solid hatch was erased without trimming");
            }
        }

        /// <summary>
        /// Explodes a patterned hatch into separate entities, keeps those that overlap the
        /// rectangle, and trims the ones that are only partly inside through Trim. The source hatch
        /// is erased afterwards.
        /// </summary>
        private void TrimHatch(Hatch hatch, BlockTableRecord btr, Transaction trans)
        {
            using (var objs = new DBObjectCollection())
            {
                try
                {
                    // The exploded entities are new objects in objs, not yet in the database, and
                    // they keep the hatch's geometry.
                    hatch.Explode(objs);
                    foreach (var obj in objs)
                    {
                        if (obj is Entity)
                        {
                            bool insEntity = false;
                            bool inpEntity = false;
                            var entity = obj as Entity;
                            using (var pts = GeometryUtil.GetBoundingPoints(trans, entity))
                            {
                                // An entity without bounding points cannot be placed, so it is
                                // skipped and never added to the drawing.
                                if (pts == null || pts.Count < 1)
                                {
                                    continue;
                                }

                                var edge = GeometryUtil.GetEdgeCoordinates(pts);
                                if (edge != null)
                                {
                                    insEntity = GeometryUtil.Intersects(edge, _minPoint, _maxPoint);
                                    if (insEntity)
                                    {
                                        // The comparison reads the edge tuple as lower-left X, Y
                                        // and upper-right X, Y; the entity is fully inside when
                                        // that box lies within the rectangle, boundary included.
                                        inpEntity = _minPoint.X.IsLessThanOrEqualTo(edge.Item1) && _minPoint.Y.IsLessThanOrEqualTo(edge.Item2)
                                                 && _maxPoint.X.IsGreaterThanOrEqualTo(edge.Item3) && _maxPoint.Y.IsGreaterThanOrEqualTo(edge.Item4);
                                    }
                                }
                            }

                            // Only overlapping pieces are added; the others are left out of the
                            // drawing. Each added piece takes the hatch's display properties.
                            if (insEntity)
                            {
                                entity.Color = hatch.Color;
                                entity.LinetypeId = hatch.LinetypeId;
                                entity.LinetypeScale = hatch.LinetypeScale;
                                entity.LayerId = hatch.LayerId;
                                entity.LineWeight = hatch.LineWeight;
                                entity.Transparency = hatch.Transparency;

                                // The piece is added to the database before any trimming, because
                                // Trim may upgrade or erase it.
                                btr.AppendEntity(entity);
                                trans.AddNewlyCreatedDBObject(entity, true);
                                // Pieces that are only partly inside go back through the main Trim
                                // dispatch, for example a pattern line crossing the boundary.
                                if (!inpEntity)
                                {
                                    Trim(entity, trans, btr);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine($"could not explode hatch {hatch.PatternName}: {e.Message}");
                }
                finally
                {
                    // The hatch is erased in the finally block, so it goes even when exploding
                    // fails and nothing replaced it.
                    hatch.UpgradeOpen();
                    hatch.Erase();
                    hatch.DowngradeOpen();

                    // Each exploded object is disposed once the loop ends.
                    foreach (var o in objs)
                    {
                        (o as DBObject)?.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Appends a 2D vertex with zero bulge from the XY of a 3D point. With checkRedundancy set,
        /// a point at zero distance from the last vertex is skipped.
        /// </summary>
        private void AddBulgeVertex(BulgeVertexCollection bvc, Point3d p, bool checkRedundancy)
        {
            var newPt = new Point2d(p.X, p.Y);
            if (checkRedundancy)
            {
                if (bvc.Count > 0)
                {
                    if (!bvc[bvc.Count - 1].Vertex.GetDistanceTo(newPt).IsEqualTo(0))
                    {
                        bvc.Add(new BulgeVertex(newPt, 0));
                    }
                }
                else
                {
                    bvc.Add(new BulgeVertex(newPt, 0));
                }
            }
            else
            {
                bvc.Add(new BulgeVertex(newPt, 0));
            }
        }

        /// <summary>
        /// Appends the given bulge vertex as it is; with checkRedundancy set, it is skipped when
        /// its position equals the last vertex, which prevents zero-length boundary edges.
        /// </summary>
        private void AddBulgeVertex(BulgeVertexCollection bvc, BulgeVertex bv, bool checkRedundancy)
        {
            if (checkRedundancy)
            {
                if (bvc.Count > 0)
                {
                    if (!bvc[bvc.Count - 1].Vertex.GetDistanceTo(bv.Vertex).IsEqualTo(0))
                    {
                        bvc.Add(bv);
                    }
                }
                else
                {
                    bvc.Add(bv);
                }
            }
            else
            {
                bvc.Add(bv);
            }
        }

        private void TrimBlockReference(BlockReference blockRef, BlockTableRecord btr, Transaction trans)
        {

        }

        #endregion
    }
}
