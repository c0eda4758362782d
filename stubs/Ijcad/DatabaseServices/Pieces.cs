// Part of the CAD-system stand-in (not a type of the real API): the straight pieces and circular arcs
// an entity is made of, and where two of them meet in the XY plane. Entity.IntersectWith uses it.
using System;
using System.Collections.Generic;
using Itjp.Ijcad.Geometry;

namespace Itjp.Ijcad.DatabaseServices
{
    internal static class Pieces
    {
        internal sealed class Piece
        {
            public bool IsLine;
            public Point3d A, B;        // line
            public bool Infinite;
            public Point3d Center;      // circle or arc
            public double Radius, Start, End;
            public bool FullCircle;
        }

        public static IEnumerable<Piece> Of(Entity e, bool extend)
        {
            switch (e)
            {
                case Line l:
                    yield return new Piece { IsLine = true, A = l.StartPoint, B = l.EndPoint, Infinite = extend };
                    break;
                case Xline x:
                    yield return new Piece { IsLine = true, A = x.BasePoint, B = x.SecondPoint, Infinite = true };
                    break;
                case Polyline pl:
                    int n = pl.NumberOfVertices;
                    for (int i = 0; i + 1 < n || (pl.Closed && i < n && n > 2); i++)
                        yield return new Piece { IsLine = true, A = pl.GetPoint3dAt(i), B = pl.GetPoint3dAt((i + 1) % n) };
                    break;
                case Arc a:
                    yield return new Piece { Center = a.Center, Radius = a.Radius, Start = a.StartAngle, End = a.EndAngle, FullCircle = extend };
                    break;
                case Circle c:
                    yield return new Piece { Center = c.Center, Radius = c.Radius, FullCircle = true };
                    break;
            }
        }

        public static IEnumerable<Point3d> Intersect(Piece a, Piece b)
        {
            if (a.IsLine && b.IsLine) return LineLine(a, b);
            if (a.IsLine) return LineCircle(a, b);
            if (b.IsLine) return LineCircle(b, a);
            return new Point3d[0];
        }

        private static IEnumerable<Point3d> LineLine(Piece a, Piece b)
        {
            double d1x = a.B.X - a.A.X, d1y = a.B.Y - a.A.Y, d2x = b.B.X - b.A.X, d2y = b.B.Y - b.A.Y;
            double den = d1x * d2y - d1y * d2x;
            if (Math.Abs(den) < 1e-12) yield break;
            double t = ((b.A.X - a.A.X) * d2y - (b.A.Y - a.A.Y) * d2x) / den;
            double u = ((b.A.X - a.A.X) * d1y - (b.A.Y - a.A.Y) * d1x) / den;
            const double eps = 1e-9;
            if ((a.Infinite || (t >= -eps && t <= 1 + eps)) && (b.Infinite || (u >= -eps && u <= 1 + eps)))
                yield return new Point3d(a.A.X + t * d1x, a.A.Y + t * d1y, a.A.Z);
        }

        private static IEnumerable<Point3d> LineCircle(Piece l, Piece c)
        {
            double dx = l.B.X - l.A.X, dy = l.B.Y - l.A.Y;
            double fx = l.A.X - c.Center.X, fy = l.A.Y - c.Center.Y;
            double qa = dx * dx + dy * dy, qb = 2 * (fx * dx + fy * dy), qc = fx * fx + fy * fy - c.Radius * c.Radius;
            double disc = qb * qb - 4 * qa * qc;
            if (qa < 1e-24 || disc < -1e-12) yield break;
            disc = Math.Sqrt(Math.Max(0, disc));
            foreach (var t in disc < 1e-12 ? new[] { -qb / (2 * qa) } : new[] { (-qb - disc) / (2 * qa), (-qb + disc) / (2 * qa) })
            {
                if (!l.Infinite && (t < -1e-9 || t > 1 + 1e-9)) continue;
                var p = new Point3d(l.A.X + t * dx, l.A.Y + t * dy, l.A.Z);
                if (c.FullCircle || OnArc(c, p)) yield return p;
            }
        }

        private static bool OnArc(Piece c, Point3d p)
        {
            double ang = Math.Atan2(p.Y - c.Center.Y, p.X - c.Center.X);
            if (ang < 0) ang += 2 * Math.PI;
            double span = c.End - c.Start; if (span <= 0) span += 2 * Math.PI;
            double off = ang - c.Start; if (off < 0) off += 2 * Math.PI;
            return off <= span + 1e-9;
        }
    }
}
