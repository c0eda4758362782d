// Stand-in for the host's Vis SDK: polyline helpers. DouglasPeuckerReduction keeps the end points and, recursively, the
// point farthest from the chord while it lies farther than the tolerance.
using System;
using System.Collections.Generic;
using System.Windows;

namespace Brimeto.Vis.UI.Core
{
    public static class CPolyline
    {
        public static List<Point> DouglasPeuckerReduction(List<Point> oPoints, double dTolerance)
        {
            if (oPoints == null || oPoints.Count < 3)
                return oPoints == null ? new List<Point>() : new List<Point>(oPoints);
            var abKeep = new bool[oPoints.Count];
            abKeep[0] = abKeep[oPoints.Count - 1] = true;
            _Reduce(oPoints, 0, oPoints.Count - 1, dTolerance, abKeep);
            var oResult = new List<Point>();
            for (int i = 0; i < oPoints.Count; i++)
                if (abKeep[i])
                    oResult.Add(oPoints[i]);
            return oResult;
        }

        private static void _Reduce(List<Point> oPoints, int nFirst, int nLast, double dTolerance, bool[] abKeep)
        {
            double dMax = 0;
            int nFarthest = -1;
            for (int i = nFirst + 1; i < nLast; i++)
            {
                double d = _Distance(oPoints[i], oPoints[nFirst], oPoints[nLast]);
                if (d > dMax)
                {
                    dMax = d;
                    nFarthest = i;
                }
            }
            if (nFarthest < 0 || dMax <= dTolerance)
                return;
            abKeep[nFarthest] = true;
            _Reduce(oPoints, nFirst, nFarthest, dTolerance, abKeep);
            _Reduce(oPoints, nFarthest, nLast, dTolerance, abKeep);
        }

        private static double _Distance(Point p, Point a, Point b)
        {
            Vector ab = b - a;
            double nLength = ab.Length;
            if (nLength == 0)
                return (p - a).Length;
            return Math.Abs(Vector.CrossProduct(ab, p - a)) / nLength;
        }
    }
}
