/*
 * Collects the connection points of circuit symbols as (point, handle, index) entries, then finds
 * which symbol connection each end of a wire touches. AddCircuitSymbolConnectionPoints gathers the
 * entries and Sort orders them by X. Search then scans them and relies on that order to stop
 * early, so Sort must run after the last add and before any search.
 */
using Itjp.Ijcad.Geometry;
using System;
using System.Collections.Generic;

namespace EVNETO.PageObject
{
    class ConnectedPointSearcher
    {
        private readonly double tolerance;
        /// <summary>
        /// Each entry holds the absolute point, the owning symbol's handle and the connection point
        /// index it came from.
        /// </summary>
        List<Tuple<Point3d, string, int>> connectionPoints;

        public ConnectedPointSearcher(double tolerance)
        {
            this.tolerance = tolerance;
            connectionPoints = new List<Tuple<Point3d, string, int>>();
        }

        public void AddCircuitSymbolConnectionPoints(CircuitSymbol circuitSymbol)
        {
            if (circuitSymbol == null) return;

            string handle = circuitSymbol.Handle;
            foreach (int i in circuitSymbol.GetConnectionPointIndexes())
            {
                var connectionPoints = circuitSymbol.GetConnectionPoints(i).Values;
                var basePoint = circuitSymbol.GetPosition();
                foreach (var p in connectionPoints)
                {
                    var point = p.GetPoint(basePoint);
                    // The local list shadows the field, so the field is reached through this.
                    this.connectionPoints.Add(new Tuple<Point3d, string, int>(point, handle, i));
                }
            }
        }

        public void Sort()
        {
            connectionPoints.Sort(
                delegate (Tuple<Point3d, string, int> src, Tuple<Point3d, string, int> dst)
                {
                    // Entries with equal X compare as equal, so their order after sorting is not
                    // fixed and Search may report either one first.
                    if (src.Item1.X == dst.Item1.X) return 0;
                    if (src.Item1.X < dst.Item1.X) return -1;
                    else return 1;
                }
            );
        }

        public void Search(Point3d fromPt, Point3d toPt, out string fromHandle, out int? fromIndex, out string toHandle, out int? toIndex)
        {
            fromHandle = null;
            toHandle = null;
            fromIndex = null;
            toIndex = null;

            // The window widens both ends by the tolerance: with from X 10, to X 20 and tolerance
            // 0.5, only points with X from 9.5 to 20.5 are tested.
            double minX = Math.Min(fromPt.X, toPt.X) - tolerance;
            double maxX = Math.Max(fromPt.X, toPt.X) + tolerance;

            foreach (var cp in connectionPoints)
            {
                var point = cp.Item1;
                if (point.X < minX) continue;
                // Breaking here is correct only because the list is sorted by X.
                if (maxX < point.X) break;

                double left = point.X - tolerance;
                double right = point.X + tolerance;
                double bottom = point.Y - tolerance;
                double top = point.Y + tolerance;
                // The box is open, so a point exactly one tolerance away does not match; the first
                // matching entry wins for each end.
                if ((fromHandle == null) && (left < fromPt.X && fromPt.X < right && bottom < fromPt.Y && fromPt.Y < top))
                {
                    fromHandle = cp.Item2;
                    fromIndex = cp.Item3;
                }
                if ((toHandle == null) && (left < toPt.X && toPt.X < right && bottom < toPt.Y && toPt.Y < top))
                {
                    toHandle = cp.Item2;
                    toIndex = cp.Item3;
                }

                if ((fromHandle != null) && (toHandle != null)) break;
            }
        }
    }
}
