// Stand-in for Brimeto.Vce.Geometry.PolySeg.PolySeg of the host application's SDK (breaking and trimming): a plain in-memory version with only the members the parts call.
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Geometry.PolySeg
{
    public partial class PolySeg
    {
        private readonly List<int> breaks = new List<int>();

        /// <summary>Breaks the line at the station (a node is put there unless one is): gives the segment that ends
        /// there and the point; false where the station is off the line.</summary>
        public bool Break(double station, out Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment, out Point3D point)
        {
            segment = null;
            if (!FindPointFromStation(station, out point))
                return false;
            int index = Enumerable.Range(0, Points.Count).FirstOrDefault(i => System.Math.Abs(StationAt(i) - station) < 1e-9);
            if (System.Math.Abs(StationAt(index) - station) >= 1e-9)
            {
                index = Enumerable.Range(1, Points.Count - 1).First(i => StationAt(i) > station);
                ShiftSegmentKinds(index);
                Points.Insert(index, point);
                stations = null;
                for (int b = 0; b < breaks.Count; b++)
                    if (breaks[b] >= index) breaks[b]++;
                var hidden = HiddenNodes.Select(h => h >= index ? h + 1 : h).ToList();
                HiddenNodes.Clear();
                foreach (var h in hidden) HiddenNodes.Add(h);
            }
            breaks.Add(index);
            segment = index > 0 ? new Brimeto.Vce.Geometry.PolySeg.Segment.Segment(this, index - 1) : null;
            return true;
        }

        /// <summary>Keeps only the part between the first and last breaks.</summary>
        public void TrimAtBreaks()
        {
            if (breaks.Count < 2)
                return;
            int first = breaks.Min(), last = breaks.Max();
            var kept = Points.GetRange(first, last - first + 1);
            Points.Clear();
            Points.AddRange(kept);
            breaks.Clear();
            HiddenNodes.Clear();
            stations = null;
        }

        /// <summary>Removes the nodes that are not drawn.</summary>
        public void Trim()
        {
            var kept = Points.Where((p, i) => !HiddenNodes.Contains(i)).ToList();
            Points.Clear();
            Points.AddRange(kept);
            HiddenNodes.Clear();
            breaks.Clear();
            stations = null;
        }

        /// <summary>Replaces spirals by chords within the tolerance: this line is made of straight segments, so it has none.</summary>
        public void LinearizeSpirals(double tolerance) { }
    }
}
