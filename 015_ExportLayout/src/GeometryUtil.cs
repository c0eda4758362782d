/*
 * Computes 2D extents and rectangle tests for drawing entities, using X and Y only.
 * GetBoundingPoints is the core: it turns an entity into sample points according to its type, such
 * as endpoints, sampled curve points, text corners, extents corners and hatch loop points. It
 * recurses through Explode for other types and also collects points of block attributes read
 * through the caller's transaction. IsInside tests those points against a rectangle, while
 * GetEdgeCoordinates reduces a point set to a min/max tuple that Intersects compares against a
 * rectangle. GetIntersections clips a 2D line against the same kind of rectangle.
 */
using System;
using System.Diagnostics;
using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace ExportLayout
{
    public static class GeometryUtil
    {
        /// <summary>
        /// Returns (minX, minY, maxX, maxY) of the points, ignoring Z, or null for a null or empty
        /// collection; e.g. (1,5,0) and (3,2,7) give (1,2,3,5). Seeding with the first point avoids
        /// needing sentinel values.
        /// </summary>
        public static Tuple<double, double, double, double> GetEdgeCoordinates(Point3dCollection points)
        {
            if (points == null)
            {
                return null;
            }
            if (points.Count < 1)
            {
                return null;
            }
            var minX = points[0].X;
            var minY = points[0].Y;
            var maxX = points[0].X;
            var maxY = points[0].Y;
            foreach (Point3d p in points)
            {
                minX = Math.Min(minX, p.X);
                minY = Math.Min(minY, p.Y);
                maxX = Math.Max(maxX, p.X);
                maxY = Math.Max(maxY, p.Y);
            }
            return Tuple.Create(minX, minY, maxX, maxY);
        }

        /// <summary>
        /// 直線の交点座標を返します。
        /// </summary>
        /// <param name="linearEnt">交点座標を求める直線</param>
        /// <param name="minPoint">矩形領域の最小点</param>
        /// <param name="maxPoint">矩形領域の最大点</param>
        /// <returns>交点座標</returns>
        public static Point3dCollection GetIntersections(LinearEntity2d linearEnt, Point2d minPoint, Point2d maxPoint)
        {
            Point3dCollection intersects = new Point3dCollection();
            // Corners of the rectangle: p1 top-left, p2 top-right, p3 bottom-left, p4
            // bottom-right, built from the two given points, which are expected to be the minimum
            // and maximum corners.
            Point2d p1 = new Point2d(minPoint.X, maxPoint.Y);
            Point2d p2 = new Point2d(maxPoint.X, maxPoint.Y);
            Point2d p3 = new Point2d(minPoint.X, minPoint.Y);
            Point2d p4 = new Point2d(maxPoint.X, minPoint.Y);

            using (LineSegment2d horzline1 = new LineSegment2d(p1, p2))
            using (LineSegment2d horzline2 = new LineSegment2d(p3, p4))
            using (LineSegment2d vertiline1 = new LineSegment2d(p1, p3))
            using (LineSegment2d vertiline2 = new LineSegment2d(p2, p4))
            using (Point2dCollection intersects2d = new Point2dCollection())
            {
                // 矩形領域と直線の交点を求める
                var allInterPoints = new Point2d[][] {
                    linearEnt.IntersectWith(horzline1),
                    linearEnt.IntersectWith(horzline2),
                    linearEnt.IntersectWith(vertiline1),
                    linearEnt.IntersectWith(vertiline2)
                };
                // IntersectWith can return null when there is no intersection, so each result is
                // treated as empty in that case. A line through a corner hits both a horizontal
                // and a vertical edge, so points already collected (by Point2d equality) are
                // skipped, leaving each corner once.
                foreach (var interPoints in allInterPoints)
                {
                    foreach (Point2d interPoint in interPoints ?? new Point2d[0])
                    {
                        int overlaped = -1;
                        for (int i = 0; i < intersects2d.Count; i++)
                        {
                            if (intersects2d[i] == interPoint)
                            {
                                overlaped = i;
                                break;
                            }
                        }
                        if (overlaped < 0)
                        {
                            intersects2d.Add(interPoint);
                        }
                    }
                }
                // Converted to 3D at Z = 0, in edge order top, bottom, left, right.
                foreach (Point2d p in intersects2d)
                {
                    intersects.Add(new Point3d(p.X, p.Y, 0.0));
                }
            }
            return intersects;
        }

        /// <summary>
        /// Expects entityExt in the (minX, minY, maxX, maxY) order produced by GetEdgeCoordinates
        /// and reports whether it overlaps the rectangle on both axes.
        /// </summary>
        public static bool Intersects(Tuple<double, double, double, double> entityExt, Point2d minPoint, Point2d maxPoint)
        {
            double minX = entityExt.Item1;
            double minY = entityExt.Item2;
            double maxX = entityExt.Item3;
            double maxY = entityExt.Item4;

            // Uses IsGreaterThan and IsLessThan, unlike the boundary-inclusive IsBetween in
            // IsInside, so how touching edges count depends on those comparisons.
            bool xOverlaps = maxX.IsGreaterThan(minPoint.X) && minX.IsLessThan(maxPoint.X);
            bool yOverlaps = maxY.IsGreaterThan(minPoint.Y) && minY.IsLessThan(maxPoint.Y);

            return xOverlaps && yOverlaps;
        }

        /// <summary>
        /// True only when every bounding point lies within the rectangle, edges included. Infinite
        /// Xline and Ray entities, entities with no bounding points and any exception all give
        /// false, with the exception traced.
        /// </summary>
        public static bool IsInside(Transaction trans, Entity entity, Point2d minPoint, Point2d maxPoint)
        {
            Point3dCollection bouningPoints = null;
            try
            {
                if (entity is Xline || entity is Ray)
                {
                    return false;
                }

                bouningPoints = GetBoundingPoints(trans, entity);
                if (bouningPoints.Count < 1)
                {
                    return false;
                }
                foreach (Point3d p in bouningPoints)
                {
                    if (!p.X.IsBetween(minPoint.X, maxPoint.X, includeBoundary: true) || !p.Y.IsBetween(minPoint.Y, maxPoint.Y, includeBoundary: true))
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
                return false;
            }
            finally
            {
                if (bouningPoints != null)
                {
                    // The collection from GetBoundingPoints is emptied on every exit path,
                    // including the early returns and the exception path.
                    bouningPoints.Clear();
                }
            }
            return true;
        }

        /// <summary>
        /// エンティティの境界座標を返します。
        /// </summary>
        /// <param name="trans"></param>
        /// <param name="entity">エンティティ</param>
        /// <returns>境界座標</returns>
        public static Point3dCollection GetBoundingPoints(Transaction trans, Entity entity)
        {
            // Points from block attributes and from the entity's own geometry accumulate here, and
            // duplicates are kept.
            var boudingPoints = new Point3dCollection();

            // 属性
            var blkref = entity as BlockReference;
            if (blkref != null)
            {
                try
                {
                    // The attribute collection may yield either open AttributeReference objects or
                    // ObjectIds, so both are handled; ids are opened for read through the caller's
                    // transaction, which must therefore be active. AttributeReference derives from
                    // DBText, so it goes through the same text corner logic.
                    foreach (var attribute in blkref.AttributeCollection)
                    {
                        AttributeReference attRef = null;
                        if (attribute is AttributeReference)
                        {
                            attRef = attribute as AttributeReference;
                        }
                        else if (attribute is ObjectId)
                        {
                            var attributeId = (ObjectId)attribute;
                            // A null id is skipped rather than opened.
                            if (attributeId != ObjectId.Null)
                            {
                                attRef = trans.GetObject(attributeId, OpenMode.ForRead) as AttributeReference;
                            }
                        }
                        if (attRef != null)
                        {
                            ExtractBounds(attRef, boudingPoints);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure while reading attributes is traced and the geometry below is still
                    // collected.
                    Trace.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
                }
            }

            // Xline and Ray are infinite, so they contribute no geometry points.
            if (!(entity is Xline) && !(entity is Ray))
            {
                if (entity is Line)
                {
                    var line = entity as Line;
                    boudingPoints.Add(line.StartPoint);
                    boudingPoints.Add(line.EndPoint);
                }
                else if (entity is Curve && !(entity is Polyline) && !(entity is Polyline2d) && !(entity is Polyline3d))
                {
                    var curve = entity as Curve;
                    // Samples 20 points evenly over the parameter range, dividing by 19 so both
                    // ends are included; e.g. StartParam 0 and EndParam 19 give parameters 0, 1,
                    // ..., 19. Polylines are excluded here and reach the explode branch instead,
                    // which yields their segments.
                    int divideCount = 20;
                    double paramDiff = curve.EndParam - curve.StartParam;
                    for (int i = 0; i < divideCount; i++)
                    {
                        try
                        {
                            Point3d p = curve.GetPointAtParameter(curve.StartParam + (paramDiff * i) / (divideCount - 1));
                            boudingPoints.Add(p);
                        }
                        catch (Exception ex)
                        {
                            // A failed sample is traced and skipped, so the curve may contribute
                            // fewer than 20 points.
                            Trace.WriteLine(entity.GetType().FullName + "\r\n" + ex.Message + "\r\n" + ex.StackTrace);
                        }
                    }
                }
                else if (entity is DBPoint)
                {
                    var point = entity as DBPoint;
                    boudingPoints.Add(point.Position);
                }
                else if (entity is DBText)
                {
                    ExtractBounds(entity as DBText, boudingPoints);
                }
                else if (entity is MText)
                {
                    var mtext = entity as MText;
                    var points = mtext.GetBoundingPoints();
                    foreach (Point3d p in points)
                    {
                        boudingPoints.Add(p);
                    }
                }
                else if (entity is Face)
                {
                    var face = entity as Face;
                    try
                    {
                        // Takes the four corner vertices; if reading one throws, the earlier ones
                        // are kept and the error traced.
                        for (short i = 0; i < 4; i++)
                        {
                            boudingPoints.Add(face.GetVertexAt(i));
                        }
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
                    }
                }
                else if (entity is Solid)
                {
                    var solid = entity as Solid;
                    try
                    {
                        // Solid corners are read as four points by index; a failure keeps those
                        // already added.
                        for (short i = 0; i < 4; i++)
                        {
                            boudingPoints.Add(solid.GetPointAt(i));
                        }
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
                    }
                }
                else if (entity is Hatch)
                {
                    var hatch = entity as Hatch;
                    // Each loop contributes the start and end points of its boundary curves and,
                    // for polyline loops, its vertices; these 2D values are placed at Z = 0.
                    for (int i = 0; i < hatch.NumberOfLoops; i++)
                    {
                        var hatchLoop = hatch.GetLoopAt(i);

                        if (hatchLoop.Curves != null)
                        {
                            foreach (Curve2d curve in hatchLoop.Curves)
                            {
                                boudingPoints.Add(new Point3d(curve.StartPoint.X, curve.StartPoint.Y, 0.0));
                                boudingPoints.Add(new Point3d(curve.EndPoint.X, curve.EndPoint.Y, 0.0));
                            }
                        }

                        if (hatchLoop.IsPolyline)
                        {
                            foreach (BulgeVertex v in hatchLoop.Polyline)
                            {
                                boudingPoints.Add(new Point3d(v.Vertex.X, v.Vertex.Y, 0.0));
                            }
                        }
                    }
                }
                else if (entity is UnderlayReference)
                {
                    var underlayRef = entity as UnderlayReference;
                    // Logs the underlay's type and path for diagnostics before using its extents.
                    Trace.WriteLine($"UnderlayReference: {underlayRef.GetType()} {underlayRef.Path}");
                    if (underlayRef.Bounds.HasValue)
                    {
                        var ext = underlayRef.Bounds.Value;
                        boudingPoints.Add(new Point3d(ext.MinPoint.ToArray()));
                        boudingPoints.Add(new Point3d(ext.MaxPoint.ToArray()));
                    }
                }
                else if (entity is BlockReference)
                {
                    var blkReference = entity as BlockReference;
                    // ブロック参照の境界を取得 (ブロック定義内のエンティティを含むため )
                    if (blkReference.Bounds.HasValue)
                    {
                        // Extents of a block reference cover the block definition's contents, so
                        // only the two extents corners are added, on top of any attribute points
                        // collected above.
                        var ext = blkReference.Bounds.Value;
                        boudingPoints.Add(new Point3d(ext.MinPoint.ToArray()));
                        boudingPoints.Add(new Point3d(ext.MaxPoint.ToArray()));
                    }
                }
                else if (entity is RasterImage)
                {
                    var rasterImage = entity as RasterImage;
                    if (rasterImage.Bounds.HasValue)
                    {
                        var ext = rasterImage.Bounds.Value;
                        boudingPoints.Add(new Point3d(ext.MinPoint.ToArray()));
                        boudingPoints.Add(new Point3d(ext.MaxPoint.ToArray()));
                    }
                }
                else if (entity is Viewport)
                {
                    var viewport = entity as Viewport;
                    if (viewport.Bounds.HasValue)
                    {
                        var ext = viewport.Bounds.Value;
                        boudingPoints.Add(new Point3d(ext.MinPoint.ToArray()));
                        boudingPoints.Add(new Point3d(ext.MaxPoint.ToArray()));
                    }
                }
                else
                {
                    // エンティティを分解して、子要素の境界ボックスを取得
                    var dbObjColl = new DBObjectCollection();
                    try
                    {
                        // Explode produces new objects for other entity types, such as polylines;
                        // each visible entity among them is measured recursively, which may
                        // explode again for nested types.
                        entity.Explode(dbObjColl);

                        if (dbObjColl.Count > 0)
                        {
                            foreach (DBObject dbObj in dbObjColl)
                            {
                                var subEnt = dbObj as Entity;
                                if (subEnt != null && subEnt.Visible)
                                {
                                    var subEntBoundingPoints = GetBoundingPoints(trans, subEnt);
                                    foreach (Point3d subEntBoundingPoint in subEntBoundingPoints)
                                    {
                                        boudingPoints.Add(subEntBoundingPoint);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
                    }
                    finally
                    {
                        // The exploded objects belong to this method and are disposed whether or
                        // not measuring succeeded.
                        foreach (DBObject dbObj in dbObjColl)
                        {
                            dbObj.Dispose();
                        }
                    }
                }
            }
            return boudingPoints;
        }

        /// <summary>
        /// Adds the four corners of a text entity's box, rotated and placed like the original;
        /// invisible text or text without extents adds nothing.
        /// </summary>
        private static void ExtractBounds(DBText text, Point3dCollection points)
        {
            if (!text.Bounds.HasValue || !text.Visible)
            {
                return;
            }

            // A temporary copy at the origin with a Z normal and no rotation measures the text's
            // unrotated size from its extents; it is disposed at the end of the using block.
            using (DBText textCopy = new DBText())
            {
                textCopy.Normal = Vector3d.ZAxis;
                textCopy.Position = Point3d.Origin;
                textCopy.TextString = text.TextString;
                textCopy.TextStyleId = text.TextStyleId;
                textCopy.LineWeight = text.LineWeight;
                textCopy.Thickness = text.Thickness;
                textCopy.HorizontalMode = text.HorizontalMode;
                textCopy.VerticalMode = text.VerticalMode;
                textCopy.WidthFactor = text.WidthFactor;
                textCopy.Height = text.Height;
                textCopy.IsMirroredInX = text.IsMirroredInX;
                textCopy.IsMirroredInY = text.IsMirroredInY;
                textCopy.Oblique = text.Oblique;
                if (textCopy.Bounds.HasValue)
                {
                    Point3d maxP = textCopy.Bounds.Value.MaxPoint;
                    // The box runs from the origin to the copy's maximum extents point; e.g. a
                    // maximum of (10, 2.5) gives corners (0,0), (0,2.5), (10,2.5) and (10,0).
                    var rectPoints = new Point2d[] { Point2d.Origin,
                        new Point2d(0, maxP.Y),
                        new Point2d(maxP.X, maxP.Y),
                        new Point2d(maxP.X, 0) };

                    using (var plane = new Plane(text.Position, text.Normal))
                    {
                        foreach (var rectPoint in rectPoints)
                        {
                            // Each corner is rotated about the origin by the text's rotation and
                            // then evaluated on a plane through the text position with the text
                            // normal; e.g. with rotation π/2 the corner (10,0) becomes (0,10)
                            // before placement.
                            Point2d rotatedRectPoint = rectPoint.RotateBy(text.Rotation, Point2d.Origin);
                            points.Add(plane.EvaluatePoint(rotatedRectPoint));
                        }
                    }
                }
            }
        }
    }
}
