/*
 * Collects DeviceShapeRecord rows in insertion order. Add builds each record through the full
 * constructor and appends it.
 */
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using System.Collections.Generic;

namespace EVNETO.Report
{
    public class DeviceShapeTable
    {
        /// <summary>
        /// The setter is public, so callers can replace the list, or set it to null, after
        /// construction.
        /// </summary>
        public List<DeviceShapeRecord> Records { get; set; }

        public DeviceShapeTable()
        {
            this.Records = new List<DeviceShapeRecord>();
        }

        public void Add(long seqNumber, string category, string maker, string catalogNo,
            double w, double h, double d, double e, string front, string right, string left, string top, string circuit)
        {
            this.Records.Add(new DeviceShapeRecord(seqNumber, category, maker, catalogNo,
                w, h, d, e, front, right, left, top, circuit));
        }

    }

}
