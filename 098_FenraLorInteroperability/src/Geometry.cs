using System;
using System.Collections.Generic;
using System.Linq;

namespace FenraLor.Interoperability
{
    internal class GeometryUtils
    {
        // Determines whether a line segment intersects with a line
        public static bool IsLineIntersectingLine(double x0, double y0, double x1, double y1, double x2, double y2, double x3, double y3)
        {
            // A return of -1 means the points lie on opposite sides, and 0 means collinear and
            // overlapping. The segments intersect only when each segment's ends are not strictly
            // on one side of the other.
            int s1 = SameSide(x0, y0, x1, y1, x2, y2, x3, y3);
            int s2 = SameSide(x2, y2, x3, y3, x0, y0, x1, y1);

            return s1 <= 0 && s2 <= 0;
        }


        // Determines whether a point is inside a rectangle
        public static bool IsPointInsideRectangle(double x, double y, double x0, double y0, double x1, double y1)
        {
            return (x >= x0 && x <= x1 && y >= y0 && y <= y1);
        }

        // Determines whether a point is inside a polygon
        public static bool IsPointInsidePolygon(double[] x, double[] y, double pointX, double pointY)
        {
            bool ret = false;


            // Expects x and y to have equal length. The last vertex is joined back to the first,
            // so the ring need not be closed explicitly.
            int vertexCount = x.Length;

            // create an ordered list of the polygon vertices 
            // and check if the line intersect.
            int j = 0;

            for (int i = 0; i < vertexCount; i++)
            {
                j++;
                if (j == vertexCount)
                {
                    j = 0;
                }
                // Half-open test, so a vertex exactly at pointY is counted once. An edge is
                // skipped when both of its ends are on the same side of the ray.
                if ((((y[i] < pointY) && (y[j] >= pointY)) ||
                    ((y[j] < pointY) && (y[i] >= pointY))))
                {
                    // The X where the edge crosses pointY. A crossing left of the point toggles
                    // the result, which is the even-odd rule. Example: a square from 0 to 2 with
                    // point (1,1) has one crossing left of it, so the point is inside.
                    if ((x[i] + (pointY - y[i]) / (y[j] - y[i]) *
                        (x[j] - x[i]) < pointX))
                    {
                        ret = !ret;
                    }
                }
            }
            return ret;
        }

        // Determines whether a line segment intersects with a rectangle
        public static bool IsLineIntersectingRectangle(double lx0, double ly0, double lx1, double ly1, double x0, double y0, double x1, double y1)
        {
            // Assumes x0<=x1 and y0<=y1. Only the bottom, left and top edges are tested. A segment
            // that crosses only the right edge has an endpoint inside or also crosses another
            // edge.
            if (IsPointInsideRectangle(lx0, ly0, x0, y0, x1, y1) || IsPointInsideRectangle(lx1, ly1, x0, y0, x1, y1))
                return true;

            if (IsLineIntersectingLine(lx0, ly0, lx1, ly1, x0, y0, x1, y0))
                return true;

            if (IsLineIntersectingLine(lx0, ly0, lx1, ly1, x0, y0, x0, y1))
                return true;

            if (IsLineIntersectingLine(lx0, ly0, lx1, ly1, x0, y1, x1, y1))
                return true;

            return false;

        }

        // Determines whether a polyline intersects with a rectangle
        public static bool IsPolylineIntersectingRectangle(double[] x, double[] y, double x0, double y0, double x1, double y1)
        {
            if (x.Length == 0)
                return false;

            // Check if point is inside the rect.
            if (IsPointInsideRectangle(x[0], y[0], x0, y0, x1, y1))
                return true;

            // A single vertex that lies outside the rectangle cannot intersect it.
            if (x.Length == 1)
                return false;

            for (int i = 1; i < x.Length; i++)
            {
                // If the two vertices are the same, then skip this segment.
                if (x[i - 1] == x[i] && y[i - 1] == y[i])
                    continue;

                // Test against each segment.
                if (IsLineIntersectingRectangle(x[i - 1], y[i - 1], x[i], y[i], x0, y0, x1, y1))
                    return true;
            }

            return false;
        }

        // Determines whether a polygon intersects with a rectangle.
        public static bool IsPolygonIntersectingRectangle(double[] x, double[] y, double x0, double y0, double x1, double y1)
        {
            int vertexCount = x.Length;
            if (vertexCount == 0)
                return false;

            if (vertexCount == 1)
                return IsPointInsideRectangle(x[0], y[0], x0, y0, x1, y1);

            // Test the polyline parts first.
            if (IsPolylineIntersectingRectangle(x, y, x0, y0, x1, y1))
                return true;

            // Test the closing line segment.
            if (IsLineIntersectingRectangle(x[vertexCount - 1], y[vertexCount - 1], x[0], y[0], x0, y0, x1, y1))
                return true;


            // Test if a point of the rectangle is inside the polygon,
            // or if the polygon intersects the rectangle.
            if (IsPointInsidePolygon(x, y, x0, y0) || IsPointInsideRectangle(x0, y0, x1, y1, x[0], y[0]))
                return true;

            return false;
        }

        static private bool IsBetween(double a, double b, double c)
        {
            if (b > a)
                return (c >= a && c <= b);
            else
                return (c >= b && c <= a);
        }


        // Determine wheter points p0 and p1 are located on the same side
        // of a line defined by points p10 and p11.
        // Return
        //  0 if it is undefined
        //  otherwise 1 or -1
        static private int SameSide(double x0, double y0, double x1, double y1, double px0, double py0, double px1, double py1)
        {

            // The second area is measured from (x1,y1), not (x0,y0). This gives the same result
            // only because both cross products share the line direction.
            int ret = 0;

            double xdiff = x1 - x0;
            double ydiff = y1 - y0;

            double p0xdiff = px0 - x0;
            double p0ydiff = py0 - y0;

            double p1xdiff = px1 - x1;
            double p1ydiff = py1 - y1;

            double p0area = xdiff * p0ydiff - ydiff * p0xdiff;
            double p1area = xdiff * p1ydiff - ydiff * p1xdiff;

            // When exactly one area is zero and the line is not axis-aligned, the result is 0, so
            // touching counts as intersecting.
            if (p0area != 0 && p1area != 0)
            {
                ret = (p0area < 0.0) != (p1area < 0.0) ? -1 : 1;
            }
            else if (xdiff == 0.0 && p0xdiff == 0 && p1xdiff == 0)
            {
                // A vertical collinear case gives 0 only when one of the points falls within the
                // line's Y span.
                ret = IsBetween(y0, y1, py0) || IsBetween(y0, y1, py1) ? 0 : 1;
            }
            else if (ydiff == 0.0 && p0ydiff == 0 && p1ydiff == 0)
            {
                ret = IsBetween(x0, x1, px0) || IsBetween(x0, x1, px1) ? 0 : 1;
            }
            return ret;
        }

    }

    /// <summary>
    /// An object model geometry type.
    /// </summary>
    public abstract class Geometry
    {
        /// <summary>
        /// The type of this geometry.
        /// </summary>
        public abstract GeometryType GeometryType { get; }

        /// <summary>
        /// The bounding box of this geometry. Note that all geometry will
        /// have bounding box except a null geometry, where this is null.
        /// </summary>
        public abstract WorldRectangle BoundingBox { get; }

        /// <summary>
        /// Indicates whether the geometry has a Z component.
        /// </summary>
        public abstract bool HasZ { get; }

        /// <summary>
        /// Indicates whether the geometry is valid or not. An invalid geometry
        /// will be a NULL geometry.
        /// </summary>
        public abstract bool IsValid { get; }
        
        /// <summary>
        /// Determines whether the bounding box intersects with a rectangle.
        /// </summary>
        /// <param name="rect">Rectangle to test against.</param>
        /// <returns>Whether the bounding box of the geometry intersects with rect.</returns>
        public abstract bool IntersectsWith(WorldRectangle rect);


        /// <summary>
        /// Create a geometry object based on a given type.
        /// </summary>
        /// <param name="geometryType">The type of the new geometry object.</param>
        /// <returns>A geometry object of the given type.</returns>
        /// <exception cref="DataInteroperabilityException">Thrown if geometryType provided is not a valid type.</exception>
        public static Geometry Create(GeometryType geometryType)
        {
            // Only these four types can be created. Every other GeometryType throws.
            switch (geometryType)
            {
                case GeometryType.Point:
                    return new PointGeometry();
                case GeometryType.Polyline:
                    return new PolylineGeometry();
                case GeometryType.Polygon:
                    return new PolygonGeometry();
                case GeometryType.MultiPoint:
                    return new MultiPointGeometry();
                default:
                    throw new DataInteroperabilityException("Unknown or invalid geometry type.");
            }
        }

        /// <summary>
        /// Get the minimal number of vertex of a given geometry type.
        /// </summary>
        /// <param name="geometryType">Geometry type.</param>
        /// <returns>The lowest amount of points required to describe the given geometry type.</returns>
        /// <exception cref="DataInteroperabilityException">Thrown if geometryType provided is not a valid type.</exception>
        public static int MinimalNumberOfCoordinates(GeometryType geometryType)
        {
            switch (geometryType)
            {
                case GeometryType.Point:
                    return 1;
                case GeometryType.Polyline:
                    return 2;
                case GeometryType.Polygon:
                    return 3;
                case GeometryType.MultiPoint:
                    return 1;
                default:
                    throw new DataInteroperabilityException("Unknown or invalid geometry type.");
            }
        }
    }

    /// <summary>
    /// A geometry representing a set of unconnected parts.
    /// </summary>
    abstract public class MultiPartGeometry : Geometry
    {
        /// <summary>
        /// The bounding box grows with each added part. Replacing a part through the indexer does
        /// not shrink or update it.
        /// </summary>
        List<Part> _parts;
        WorldRectangle _boundingBox;

        /// <summary>
        /// The bounding box of the geometry, containing all parts in this geometry.
        /// </summary>
        public override WorldRectangle BoundingBox { get { return _boundingBox; } }

        /// <summary>
        /// Créate a new multipart geometry object.
        /// </summary>
        public MultiPartGeometry()
        {
            _parts = new List<Part>();
            _boundingBox = new WorldRectangle();
        }

        /// <summary>
        /// Get the parts as an array.
        /// </summary>
        /// <returns>An array of parts that make up this geometry.</returns>
        public Part[] GetParts()
        {
            return _parts.ToArray();
        }

        /// <summary>
        /// The number of parts in this geometry.
        /// </summary>
        public int PartCount
        {
            get { return _parts.Count; }
        }

        /// <summary>
        /// Returns the part for the given index.
        /// </summary>
        /// <param name="index">The index of the part.</param>
        /// <returns>The part referenced at the index.</returns>
        /// <exception cref="System.Exception">Thrown when the index is out of range.</exception>
        public Part this[int index]
        {
            get 
            {
                // Throws a plain Exception, not DataInteroperabilityException, so
                // DataInteroperabilityException handlers will not catch it.
                if (_parts.Count == 0 || index < 0 || index >= _parts.Count)
                    throw new Exception("invalid geometry");
                return _parts[index]; 
            }
            set 
            {
                if (_parts.Count == 0 || index < 0 || index >= _parts.Count)
                    throw new Exception("invalid geometry");
                _parts[index] = value; 
            }
        }

        /// <summary>
        /// This method adds the part at the end of the part list.
        /// </summary>
        /// <param name="part">The part to add.</param>
        public int AddPart(Part part)
        {
            _parts.Add(part);
            // Part.BoundingBox is recomputed by walking all segments, so adding a part costs time
            // proportional to its size.
            _boundingBox.Union(part.BoundingBox);
            return _parts.Count - 1;
        }
        /// <summary>
        /// The geometry type of this object.
        /// </summary>
        public override GeometryType GeometryType
        {
            get
            {
                // Refers to itself, so a subclass that does not override GeometryType recurses
                // until a StackOverflowException.
                return this.GeometryType;
            }
        }

        /// <summary>
        /// Indicates whether this object has a valid z component.
        /// </summary>
        public override bool HasZ
        {
            get 
            {
                // IsValid is checked first so that indexing part 0 and segment 0 cannot throw on
                // an empty geometry. Only the first segment decides Z for the whole geometry.
                return IsValid && this[0][0].HasZ;
            }
        }
        /// <summary>
        /// Indicates whether this object has a valid geometry.
        /// </summary>
        public override bool IsValid { get { return PartCount > 0 && this[0].Count>0; } }

        /// <summary>
        /// Whether the bounding box of the geometry intersects with rect.
        /// </summary>
        public override bool IntersectsWith(WorldRectangle rect)
        {
            return BoundingBox.IntersectsWith(rect);
        }

    }
}
