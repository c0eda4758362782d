// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a site on a zone: grid = translation + scale and rotation (about the origin) of the zone's grid, elevation = height + vertical offset; it keeps its calibration point pairs.
using System;
using System.Collections.Generic;

namespace Brimeto.Core.CSD
{
    public class ZoneBasedSiteRecordClass : RecordBase, IZoneBasedSiteRecord2, IPointPairCollection
    {
        public ZoneBasedSiteRecordClass() : base(csdRecordTypes.csdZoneBasedSiteRecord) { GroundCoordScalar = 1; }

        public IZoneRecord Zone { get { return ZoneRef as IZoneRecord; } set { ZoneRef = value as RecordBase; } }

        public IDatumRecord Datum { get { return DatumRef as IDatumRecord; } set { DatumRef = value as RecordBase; } }

        public IGeoidRecord Geoid { get { return GeoidRef as IGeoidRecord; } set { GeoidRef = value as RecordBase; } }

        public double GroundCoordScalar { get; set; }

        public bool IsComputedGroundCoordScalar { get; set; }

        public bool HasLocation { get; set; }

        public double FalseNorthingOffset { get; set; }

        public double FalseEastingOffset { get; set; }

        public readonly List<PointPair> PointPairs = new List<PointPair>();

        public int Count { get { return PointPairs.Count; } }

        public void Empty() { PointPairs.Clear(); }

        public override IRecord Clone()
        {
            ZoneBasedSiteRecordClass c = (ZoneBasedSiteRecordClass)base.Clone();
            return c;
        }

        private double P(string name, double fallback) { return Parameters.GetDouble(name, fallback); }

        /// <summary>Zone grid to site grid.</summary>
        public void ToSite(double n, double e, out double sn, out double se)
        {
            double n0 = P("OriginNorth", 0), e0 = P("OriginEast", 0), k = P("Scale", 1), r = P("Rotation", 0);
            double dn = n - n0, de = e - e0;
            sn = n0 + P("ShiftNorth", 0) + k * (dn * Math.Cos(r) - de * Math.Sin(r));
            se = e0 + P("ShiftEast", 0) + k * (dn * Math.Sin(r) + de * Math.Cos(r));
        }

        /// <summary>Site grid back to zone grid.</summary>
        public void FromSite(double sn, double se, out double n, out double e)
        {
            double n0 = P("OriginNorth", 0), e0 = P("OriginEast", 0), k = P("Scale", 1), r = P("Rotation", 0);
            double dn = (sn - n0 - P("ShiftNorth", 0)) / k, de = (se - e0 - P("ShiftEast", 0)) / k;
            n = n0 + dn * Math.Cos(r) + de * Math.Sin(r);
            e = e0 - dn * Math.Sin(r) + de * Math.Cos(r);
        }

        public double VerticalOffset { get { return P("VerticalOffset", 0); } }
    }
}
