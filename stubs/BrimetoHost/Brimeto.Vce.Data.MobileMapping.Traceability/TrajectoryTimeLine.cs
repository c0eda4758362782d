// Stand-in for the host SDK's time line of a trajectory (Brimeto.Vce.Data.MobileMapping.Traceability): the trajectory's
// positions in time order.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Data.MobileMapping.Time;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Data.MobileMapping.Traceability
{
    public class TrajectoryTimeLine
    {
        private readonly SortedList<TimeStamp, Point3D> positions = new SortedList<TimeStamp, Point3D>();

        public void Add(TimeStamp time, Point3D position) => positions[time] = position;

        /// <summary>The positions around the time: the last one at or before it, then the first one after it (one where the
        /// time is at an end of the line or on a position, none where the line is empty).</summary>
        public IEnumerable<KeyValuePair<TimeStamp, Point3D>> ExtractAroundTime2P(TimeStamp time)
        {
            var before = positions.LastOrDefault(p => p.Key.CompareTo(time) <= 0);
            var after = positions.FirstOrDefault(p => p.Key.CompareTo(time) > 0);
            if (before.Key != null)
                yield return before;
            if (after.Key != null && (before.Key == null || before.Key.CompareTo(time) < 0))
                yield return after;
        }
    
        /// <summary>The position at the time, interpolated between its neighbours (the nearest end outside the line).</summary>
        public Point3D PositionAt(TimeStamp time)
        {
            var around = ExtractAroundTime2P(time).ToList();
            if (around.Count == 0)
                return Point3D.Undefined;
            if (around.Count == 1)
                return around[0].Value;
            var f = (time.GpsSeconds - around[0].Key.GpsSeconds) / (around[1].Key.GpsSeconds - around[0].Key.GpsSeconds);
            var a = around[0].Value;
            var b = around[1].Value;
            return new Point3D(a.X + (b.X - a.X) * f, a.Y + (b.Y - a.Y) * f, a.Z + (b.Z - a.Z) * f);
        }

        /// <summary>The length of the line between the two times.</summary>
        public double DistanceBetween(TimeStamp from, TimeStamp to)
        {
            if (positions.Count == 0)
                return 0;
            if (from.CompareTo(to) > 0)
                return DistanceBetween(to, from);
            var points = new List<Point3D> { PositionAt(from) };
            points.AddRange(positions.Where(p => p.Key.CompareTo(from) > 0 && p.Key.CompareTo(to) < 0).Select(p => p.Value));
            points.Add(PositionAt(to));
            double length = 0;
            for (int i = 1; i < points.Count; i++)
                length += Point3D.Distance(points[i - 1], points[i]);
            return length;
        }

        /// <summary>The positions in time order.</summary>
        public IEnumerable<KeyValuePair<TimeStamp, Point3D>> Positions => positions;

        /// <summary>The point of the line nearest the given one in plan (its height and time interpolated along the line),
        /// with its time; none where the line is empty.</summary>
        public KeyValuePair<TimeStamp, Point3D>? NearestInPlan(Point3D point)
        {
            if (positions.Count == 0)
                return null;
            KeyValuePair<TimeStamp, Point3D>? best = null;
            double bestDistance = double.PositiveInfinity;
            for (int i = 0; i < positions.Count; i++)
            {
                var a = positions.Values[i];
                var b = i + 1 < positions.Count ? positions.Values[i + 1] : a;
                double dx = b.X - a.X, dy = b.Y - a.Y, length2 = dx * dx + dy * dy;
                double f = length2 > 0 ? System.Math.Max(0, System.Math.Min(1, ((point.X - a.X) * dx + (point.Y - a.Y) * dy) / length2)) : 0;
                var on = new Point3D(a.X + dx * f, a.Y + dy * f, a.Z + (b.Z - a.Z) * f);
                double distance = System.Math.Sqrt((on.X - point.X) * (on.X - point.X) + (on.Y - point.Y) * (on.Y - point.Y));
                if (distance >= bestDistance)
                    continue;
                bestDistance = distance;
                double t0 = positions.Keys[i].GpsSeconds, t1 = i + 1 < positions.Count ? positions.Keys[i + 1].GpsSeconds : t0;
                best = new KeyValuePair<TimeStamp, Point3D>(new TimeStamp(t0 + (t1 - t0) * f), on);
            }
            return best;
        }

        /// <summary>Drops the positions after the time.</summary>
        public void RemoveAfter(TimeStamp time)
        {
            while (positions.Count > 0 && positions.Keys[positions.Count - 1].CompareTo(time) > 0)
                positions.RemoveAt(positions.Count - 1);
        }
    }
}
