using System;
using System.Collections.Generic;

namespace Brimeto.Rw.Core.VectorMath
{
    public static class PointFilterExtensions
    {
        /// <summary>
        /// Keeps the first point and every point at least minDistance from the last point kept.
        /// </summary>
        public static IEnumerable<Point3D> FilterMinDistance( this IEnumerable<Point3D> points, double minDistance ) {
            return FilterMinDistance( points, p => p, minDistance );
        }

        /// <summary>
        /// Keeps the first item and every item whose position is at least minDistance from the
        /// position of the last item kept.
        /// </summary>
        public static IEnumerable<T> FilterMinDistance<T>( this IEnumerable<T> items, Func<T, Point3D> position, double minDistance ) {
            bool first = true;
            Point3D last = Point3D.Undefined;
            foreach ( T item in items ) {
                Point3D p = position( item );
                if ( first || Point3D.Distance( last, p ) >= minDistance ) {
                    first = false;
                    last = p;
                    yield return item;
                }
            }
        }
    }
}
