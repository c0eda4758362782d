/*
 * Collects point records in insertion order, together with free-form naming, layer and road
 * descriptor strings. Points can be added, removed or copied out as an array. The two Has…
 * properties scan the list for any spiral or arc record.
 */
using System.Collections.Generic;

namespace Brimeto.Vce.Data.MIVATIX
{
    public class PointContainer
    {
        private readonly List<KofPoint> kofPoints = new List<KofPoint>();

        public string Name { get; set; }

        public string Prefix { get; set; }

        public string LayerName { get; set; }

        public string RoadCountyMunic { get; set; }

        public string RoadCategory { get; set; }

        public string RoadStatus { get; set; }

        public string RoadNumber { get; set; }

        public string RoadParsel { get; set; }

        public string RoadFromMeter { get; set; }

        public string RoadToMeter { get; set; }

        internal void Add(KofPoint point)
        {
            kofPoints.Add(point);
        }

        internal KofPoint[] GetArray()
        {
            // Returns a new array, so changing it does not change the container's list, although
            // the point objects themselves are shared.
            return kofPoints.ToArray();
        }

        public bool HasSpiralInformation
        {
            get
            {
                // Linear scan that stops at the first spiral; an empty container returns false.
                foreach (var point in kofPoints)
                {
                    if (point is KofSpiral)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public bool HasArcInformation
        {
            get
            {
                foreach (var point in kofPoints)
                {
                    if (point is KofArc)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException on an empty container, because the index becomes -1.
        /// </summary>
        internal KofPoint LastPoint => kofPoints[kofPoints.Count - 1];

        internal void DeletePoint(KofPoint point)
        {
            // Removes only the first match; KofPoint does not override Equals, so matching is by
            // reference, and an absent point leaves the list unchanged.
            kofPoints.Remove(point);
        }
    }
}
